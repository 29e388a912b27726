// Example for 006: opens a form with the library's main controls filled with sample data: a
// toolbar and menu (ToolbarsManager), a work-flow menu whose step states come from an IChain
// handler, a tab control whose shared page holds a grid filtered by the selected tab, an
// assignment list of two trees, and editors watched by validators.
//   ControlsExample.exe [seconds]
// With a number of seconds the form closes by itself after that time. On closing it prints what
// the controls hold.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Zallenix.WinformsControls;
using DateTimePicker = Zallenix.WinformsControls.DateTimePicker;
using GroupBox = Zallenix.WinformsControls.GroupBox;
using SplitContainer = Zallenix.WinformsControls.SplitContainer;
using TabControl = Zallenix.WinformsControls.TabControl;
using TableLayoutPanel = Zallenix.WinformsControls.TableLayoutPanel;
using TextBox = Zallenix.WinformsControls.TextBox;

static class Program
{
    /// <summary>Step B is complete, step C is not yet reachable; the rest are incomplete.</summary>
    class SampleStatus : IChain
    {
        /// <summary>
        /// Keys B and E map to Complete and C to Disabled. Any other key, such as A or A1, falls to
        /// Incomplete.
        /// </summary>
        public WorkFlowMenu.WorkFlowStatusTypes Process(UltraTreeNode node, DataSet workflowParams)
        {
            switch (node.Key)
            {
                case "B": case "E": return WorkFlowMenu.WorkFlowStatusTypes.Complete;
                case "C": return WorkFlowMenu.WorkFlowStatusTypes.Disabled;
                default: return WorkFlowMenu.WorkFlowStatusTypes.Incomplete;
            }
        }
    }

    /// <summary>
    /// Every column is untyped and so holds strings. Each row repeats ITM_ID as ITM_KEY_TXT and
    /// SELECT_KEY, with type PAGE and an empty status. For example, { "A1", "A", "Roster" } becomes
    /// A1, A, Roster, PAGE, A1, A1, "". PRNT_ID holds G1 or G2, matching the group IDs used below,
    /// except A1, whose parent is step A.
    /// </summary>
    static DataSet Steps()
    {
        DataSet ds = new DataSet();
        DataTable t = ds.Tables.Add("steps");
        foreach (string c in new[] { "ITM_ID", "PRNT_ID", "ITM_TXT", "ITM_TYPE_TXT", "ITM_KEY_TXT", "SELECT_KEY", "STUS_TXT" }) t.Columns.Add(c);
        string[,] rows = { { "A", "G1", "Entrance" }, { "A1", "A", "Roster" }, { "B", "G1", "Sample" }, { "C", "G1", "Exit" },
                           { "D", "G2", "Findings" }, { "E", "G2", "Review" } };
        for (int i = 0; i < rows.GetLength(0); i++) t.Rows.Add(rows[i, 0], rows[i, 1], rows[i, 2], "PAGE", rows[i, 0], rows[i, 0], "");
        return ds;
    }

    /// <summary>
    /// Builds one TEAM row and one RESIDENT row per argument. Teams("U", "Unassigned", "101",
    /// "102", "103") gives team U with residents 101 to 103, named "Resident 101" and so on.
    /// </summary>
    static DataSet Teams(string id, string name, params string[] residents)
    {
        DataSet ds = new DataSet();
        DataTable teams = ds.Tables.Add("TEAM");
        teams.Columns.Add("TEAM_ID"); teams.Columns.Add("TEAM_NM");
        DataTable res = ds.Tables.Add("RESIDENT");
        res.Columns.Add("TEAM_ID"); res.Columns.Add("RES_ID"); res.Columns.Add("RES_NM");
        // The relation also creates a unique constraint on TEAM.TEAM_ID and a foreign key on
        // RESIDENT.TEAM_ID. A resident row whose TEAM_ID has no team row throws when added.
        ds.Relations.Add(teams.Columns["TEAM_ID"], res.Columns["TEAM_ID"]);
        teams.Rows.Add(id, name);
        foreach (string r in residents) res.Rows.Add(id, r, "Resident " + r);
        return ds;
    }

    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread for things such as the
    /// clipboard and drag and drop.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        Form form = new Form { Text = "Zallenix controls example", Width = 1180, Height = 720 };

        // Grid on the tab control's shared page, filtered by the selected tab.
        DataTable items = new DataTable("items");
        items.Columns.Add("SECTION"); items.Columns.Add("ITEM"); items.Columns.Add("VALUE", typeof(int)); items.Columns.Add("DONE", typeof(bool));
        items.Rows.Add("A", "A0100 Admission", 1, true); items.Rows.Add("A", "A1500 Screening", 0, false);
        items.Rows.Add("B", "B0100 Coma", 0, true); items.Rows.Add("B", "B0200 Hearing", 2, false); items.Rows.Add("C", "C0100 Interview", 1, true);
        Grid grid = new Grid { Dock = DockStyle.Fill };
        // VALUE is typed int and every sample row sets it, so the cast holds. B0200 Hearing, with
        // value 2, shows its value in red, while value 0 keeps the default colour.
        grid.InitializeRow += (s, e) => { if ((int)e.Row.Cells["VALUE"].Value > 0) e.Row.Cells["VALUE"].Appearance.ForeColor = Color.Red; };
        TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        // One grid instance lives on the shared page and is listed in SharedControls, so every tab
        // shows that same grid instead of a copy.
        Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage shared = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
        shared.Controls.Add(grid);
        tabs.Controls.Add(shared);
        tabs.SharedControls.AddRange(new Control[] { grid });
        tabs.SharedControlsPage = shared;
        Action showSection = () =>
        {
            // The filter comes from the selected tab's key. Tab B gives "SECTION = 'B'", sorted by
            // ITEM, which shows B0100 Coma and B0200 Hearing.
            grid.DataSource = new DataView(items, "SECTION = '" + tabs.SelectedTab.Key + "'", "ITEM", DataViewRowState.CurrentRows);
            // A new DataSource rebuilds the band's columns, so hiding SECTION and setting the
            // caption and width must be repeated after every bind.
            grid.DisplayLayout.Bands[0].Columns["SECTION"].Hidden = true;
            grid.DisplayLayout.Bands[0].Columns["ITEM"].Header.Caption = "Item";
            grid.DisplayLayout.Bands[0].Columns["ITEM"].Width = 200;
        };
        tabs.SelectedTabChanged += (s, e) => showSection();
        foreach (string sec in new[] { "A", "B", "C" }) tabs.Tabs.Add(sec, "Section " + sec);
        // Binds once directly, so the grid shows the selected section without waiting for a
        // SelectedTabChanged.
        showSection();

        // Work-flow menu: two groups of steps whose states come from the handler.
        WorkFlowMenu menu = new WorkFlowMenu { Dock = DockStyle.Left, Width = 220, AccessibleSet = true, _mb_DependOff = true };
        menu.AddTopDown(new SampleStatus());
        DataSet steps = Steps();
        // Both groups receive the same steps DataSet; their GroupIDs G1 and G2 match the PRNT_ID
        // values of the step rows.
        foreach (string[] g in new[] { new[] { "G1", "Survey" }, new[] { "G2", "Report" } })
        {
            WorkFlowMenuGroup group = new WorkFlowMenuGroup { GroupID = g[0], Text = g[1] };
            group.GroupData = steps;
            menu.Groups.Add(group);
        }

        // Assignment list of residents to teams.
        AssignmentListLevel[] levels = { new AssignmentListLevel { Key = "TEAM_ID", Text = "TEAM_NM" }, new AssignmentListLevel { Key = "RES_ID", Text = "RES_NM" } };
        // Source and destination share one pair of levels: teams keyed by TEAM_ID and shown by
        // TEAM_NM, then residents keyed by RES_ID and shown by RES_NM.
        AssignmentList assign = new AssignmentList { Dock = DockStyle.Fill, SourceLevels = levels, DestinationLevels = levels, SourceOptionHeader = "Residents", DestinationOptionHeader = "Teams" };
        DataSet source = Teams("U", "Unassigned", "101", "102", "103");
        DataSet destination = Teams("T1", "Team 1", "104");
        assign.CreateTree(TargetTypes.Source, source.Tables["TEAM"]);
        assign.CreateTree(TargetTypes.Destination, destination.Tables["TEAM"]);
        assign.ExpandNode(TargetTypes.Source, "U", true);
        assign.ExpandNode(TargetTypes.Destination, "T1", true);
        // An empty destination key means no team is chosen, and nothing moves. Otherwise each
        // selected resident is copied into the chosen team and removed from the source. For
        // example, moving 101 to T1 adds (T1, 101, Resident 101) to the destination.
        assign.AssignButtonClickEvent += (s, e) =>
        {
            string team = assign.GetDestinationKey();
            if (team == "") return;
            foreach (DataRow sel in assign.GetSourceSelectedRows().Rows)
            {
                // Select returns current rows only, and index 0 assumes the selected key exists
                // there.
                DataRow row = source.Tables["RESIDENT"].Select("RES_ID = '" + sel["Key"] + "'")[0];
                destination.Tables["RESIDENT"].Rows.Add(team, row["RES_ID"], row["RES_NM"]);
                // Rows added through Rows.Add are never accepted, so Delete detaches them at once
                // instead of marking them Deleted.
                row.Delete();
            }
            // Both trees are rebuilt from their TEAM tables so that they show the moved rows.
            assign.CreateTree(TargetTypes.Source, source.Tables["TEAM"]);
            assign.CreateTree(TargetTypes.Destination, destination.Tables["TEAM"]);
        };

        // Editors with validators.
        GroupBox editors = new GroupBox { Text = "Resident", Dock = DockStyle.Right, Width = 370 };
        Zallenix.WinformsControls.Panel fields = new Zallenix.WinformsControls.Panel { Dock = DockStyle.Fill };
        TextBox name = new TextBox { Width = 115 };
        // The starting value 130 lies outside the range 0 to 120, so the age validator rejects it
        // on the first validation.
        TextBox age = new TextBox { Width = 115, Text = "130" };
        DateTimePicker admitted = new DateTimePicker { Width = 115 };
        RadioButtonList gender = new RadioButtonList { Height = 50, Width = 115 };
        gender.Items.Add("F", "Female"); gender.Items.Add("M", "Male"); gender.CheckedIndex = 0;
        Zallenix.WinformsControls.CheckBox active = new Zallenix.WinformsControls.CheckBox { Text = "Active", Checked = true };
        RequiredValidator nameRequired = new RequiredValidator { ControlToValidate = name };
        NumberRangeValidator ageRange = new NumberRangeValidator { ControlToValidate = age, Min = 0, Max = 120 };
        // Each row holds a label, an editor and an optional validator in the third column; a null
        // cell is skipped.
        Control[,] rowsOfFields = { { new Zallenix.WinformsControls.Label { Text = "Name" }, name, nameRequired },
                                    { new Zallenix.WinformsControls.Label { Text = "Age" }, age, ageRange },
                                    { new Zallenix.WinformsControls.Label { Text = "Admitted" }, admitted, null },
                                    { new Zallenix.WinformsControls.Label { Text = "Gender" }, gender, null },
                                    { new Zallenix.WinformsControls.Label { Text = "" }, active, null } };
        int[] left = { 8, 80, 205 };
        for (int r = 0; r < rowsOfFields.GetLength(0); r++)
            for (int c = 0; c < 3; c++)
                if (rowsOfFields[r, c] != null)
                {
                    // Row y is 24 + r * 30, plus 25 after row 3 for the 50-pixel gender list. Row
                    // 3 sits at 114 and row 4 at 24 + 120 + 25 = 169.
                    rowsOfFields[r, c].Location = new Point(left[c], 24 + r * 30 + (r > 3 ? 25 : 0));
                    if (c == 0) rowsOfFields[r, c].AutoSize = true;
                    fields.Controls.Add(rowsOfFields[r, c]);
                }
        // The button at y 229 sits one step below the checkbox. ValidationConstraints.None
        // validates every child control.
        Zallenix.WinformsControls.Button check = new Zallenix.WinformsControls.Button(Zallenix.WinformsControls.Button.ButtonsTypes.OK) { Text = "Check" };
        check.Click += (s, e) => form.ValidateChildren(ValidationConstraints.None);
        check.Location = new Point(80, 24 + 6 * 30 + 25);
        fields.Controls.Add(check);
        editors.Controls.Add(fields);

        // Toolbar and menu.
        ToolbarsManager toolbars = new ToolbarsManager();
        toolbars.BeginInit();
        toolbars.DockWithinContainer = form;
        UltraToolbar main = new UltraToolbar("Main");
        ButtonTool next = new ButtonTool("Next"); next.SharedProps.Caption = "Next step";
        ButtonTool prev = new ButtonTool("Prev"); prev.SharedProps.Caption = "Previous step";
        StateButtonTool ro = new StateButtonTool("ReadOnly", ""); ro.SharedProps.Caption = "Read only";
        PopupMenuTool file = new PopupMenuTool("File"); file.SharedProps.Caption = "&File";
        ButtonTool exit = new ButtonTool("Exit"); exit.SharedProps.Caption = "E&xit";
        // The menu and toolbar receive new tool instances carrying the same keys as the tools in
        // toolbars.Tools, and ToolClick matches on those keys. Exit appears only in the File menu.
        toolbars.Tools.AddRange(new ToolBase[] { file, prev, next, ro, exit });
        file.Tools.AddRange(new ToolBase[] { new ButtonTool("Exit") });
        main.NonInheritedTools.AddRange(new ToolBase[] { new PopupMenuTool("File"), new ButtonTool("Prev"), new ButtonTool("Next"), new StateButtonTool("ReadOnly", "") });
        toolbars.Toolbars.AddRange(new UltraToolbar[] { main });
        toolbars.ToolClick += (s, e) =>
        {
            switch (e.Tool.Key)
            {
                case "Next": menu.MoveNext(); break;
                case "Prev": menu.MovePrev(); break;
                case "Exit": form.Close(); break;
                // The checked state drives SetROstate. Validators are skipped as subclasses of
                // ValidatorBase, and false keeps the editors' text. The group box itself goes
                // through the same test as its children.
                case "ReadOnly": Utility.SetROstate(((StateButtonTool)e.Tool).Checked, editors, null, false, typeof(ValidatorBase)); break;
            }
        };

        SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        split.Panel1.Controls.Add(tabs);
        split.Panel2.Controls.Add(assign);
        // Docking is laid out from the last added control back to the first, so the Fill split is
        // added before the right and left panes and takes the space they leave.
        form.Controls.Add(split);
        form.Controls.Add(editors);
        form.Controls.Add(menu);
        toolbars.EndInit();

        form.Shown += (s, e) =>
        {
            // The splitter distance is set once the form is shown, when the split container has
            // its real height.
            split.SplitterDistance = 260;
            menu.Groups[0].Expanded = true;
            menu.Groups[1].Expanded = true;
            menu.MoveNext();
            age.Select();
            // Focus passes through age and ends on name before every child is validated, so both
            // validators show their state at start.
            name.Select();
            form.ValidateChildren(ValidationConstraints.None);
            if (args.Length > 0)
            {
                // The argument is in seconds, so "2.5" gives 2500 ms. Text that is not a number
                // throws during parsing, and a result below one millisecond makes the Interval
                // setter throw.
                Timer timer = new Timer { Interval = (int)(double.Parse(args[0]) * 1000) };
                // The timer stops before closing, so Close runs once.
                timer.Tick += delegate { timer.Stop(); form.Close(); };
                timer.Start();
            }
        };
        form.FormClosing += (s, e) =>
        {
            Console.WriteLine("Tab: " + tabs.SelectedTab.Text + ", grid rows: " + grid.Rows.Count);
            // Reads the first selected node of the first group, which relies on a step being
            // selected.
            Console.WriteLine("Work-flow step: " + ((WorkFlowMenuGroup)menu.Groups[0])._mUltraTree.SelectedNodes[0].Text);
            // Prints one line per destination team from the Value and WorkLoad columns.
            foreach (DataRow r in assign.GetDestinationWorkLoadRows().Rows) Console.WriteLine("Team " + r["Value"] + ": " + r["WorkLoad"]);
            Console.WriteLine("Name valid: " + !nameRequired.IsInvalid + ", age valid: " + !ageRange.IsInvalid);
            // The form closes even while its validators reject their editors' input.
            e.Cancel = false;
        };
        Application.Run(form);
    }
}
