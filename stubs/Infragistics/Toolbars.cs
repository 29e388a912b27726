// Stand-in for Infragistics.Win.UltraWinToolbars: a manager of keyed tools and toolbars that shows
// each toolbar as a ToolStrip in the dock areas of its container, builds popup menus and context
// menus from popup tools, and raises ToolClick / ToolValueChanged. Tools placed on toolbars or
// menus are instances that share their state (captions, enabled, checked, value) with the root
// tool of the same key in the manager's Tools. Written from the callers in this repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Keeps one root tool per key in the manager's Tools, while toolbars and popup menus hold
    /// separate tool objects that Link attaches to the root of the same key as their items are
    /// built; after that, a setter on either one refreshes every ToolStripItem of that key. Adding
    /// tools or toolbars, setting the container or assigning a context menu calls Rebuild. Rebuild
    /// builds each toolbar's items and the context menus, then Arrange places the toolbars in dock
    /// areas, creating an area when a position has toolbars but no area. BeginInit defers both
    /// until EndInit. Clicks and edits in the items reach the manager's ToolClick and
    /// ToolValueChanged events through the tool's owning manager.
    /// </summary>
    public enum DockedPosition { Top, Bottom, Left, Right, Floating }
    public enum DropDownArrowStyle { Default, None, Standard, Segmented }

    [Flags]
    public enum RuntimeCustomizationOptions
    {
        None = 0,
        AllowShowHide = 1,
        AllowIndividualHidingOfMenuButtons = 2,
        AllowCreateNewOnMenus = 4,
        AllowAppearanceCustomization = 8,
    }

    public partial class AppearanceHolder
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>Settings shared by every instance of a tool key.</summary>
    public partial class SharedProps
    {
        private readonly ToolBase _owner;
        private bool _enabled = true, _visible = true;
        private string _caption = "";
        private Shortcut _shortcut;
        private readonly AppearanceHolder _small = new AppearanceHolder(), _large = new AppearanceHolder();
        internal SharedProps(ToolBase owner) { _owner = owner; }
        public string Category { get; set; }
        public string ToolTipText { get; set; }
        public AppearanceHolder AppearancesSmall { get { return _small; } }
        public AppearanceHolder AppearancesLarge { get { return _large; } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; _owner.RefreshAll(); } }
        public bool Visible { get { return _visible; } set { _visible = value; _owner.RefreshAll(); } }
        public string Caption { get { return _caption; } set { _caption = value ?? ""; _owner.RefreshAll(); } }
        public Shortcut Shortcut { get { return _shortcut; } set { _shortcut = value; _owner.RefreshAll(); } }
    }

    /// <summary>Settings of one placed instance of a tool.</summary>
    public partial class InstanceProps
    {
        private readonly ToolBase _owner;
        private bool _first;
        private int _width;
        internal InstanceProps(ToolBase owner) { _owner = owner; }
        public bool IsFirstInGroup { get { return _first; } set { _first = value; _owner.Refresh(); } }
        public int Width { get { return _width; } set { _width = value; _owner.Refresh(); } }
        public string Caption { get; set; }
    }

    /// <summary>A keyed tool; on a toolbar or menu it is shown by a ToolStripItem.</summary>
    public abstract partial class ToolBase
    {
        private readonly SharedProps _shared;
        private readonly InstanceProps _instance;
        internal ToolBase RootTool;
        internal UltraToolbarsManager Manager;
        internal readonly List<ToolBase> Instances = new List<ToolBase>();
        internal ToolStripItem Item;
        internal ToolStripSeparator Separator;

        protected ToolBase(string key)
        {
            Key = key;
            _shared = new SharedProps(this);
            _instance = new InstanceProps(this);
        }

        public string Key { get; private set; }
        public object Tag { get; set; }
        public SharedProps SharedProps { get { return Root._shared; } }
        public InstanceProps InstanceProps { get { return _instance; } }

        /// <summary>The root tool of the key (this tool when it is the root or unattached).</summary>
        internal ToolBase Root { get { return RootTool ?? this; } }

        internal UltraToolbarsManager OwningManager { get { return Root.Manager ?? Manager; } }

        /// <summary>Makes the item that shows this instance, on a toolbar or in a menu.</summary>
        internal abstract ToolStripItem CreateItem(bool inMenu);

        internal ToolStripItem GetItem(bool inMenu)
        {
            if (Item == null) { Item = CreateItem(inMenu); Refresh(); }
            return Item;
        }

        /// <summary>Shows the shared and instance settings on every placed instance of the key.</summary>
        internal void RefreshAll()
        {
            ToolBase root = Root;
            root.Refresh();
            foreach (ToolBase t in root.Instances) t.Refresh();
        }

        internal virtual void Refresh()
        {
            if (Item == null) return;
            SharedProps sp = SharedProps;
            Item.Text = sp.Caption.Length > 0 ? sp.Caption : Key;
            Item.Enabled = sp.Enabled;
            Item.Visible = sp.Visible;
            Item.ToolTipText = sp.ToolTipText ?? Item.Text.Replace("&", "");
            Appearance app = sp.AppearancesSmall.Appearance ?? sp.AppearancesLarge.Appearance;
            Image img = app == null ? null : app.GetImage();
            if (img != null && !Shows(img)) img = null;
            if (img != null) Item.Image = img;
            ToolStripMenuItem mi = Item as ToolStripMenuItem;
            if (mi != null && sp.Shortcut != Shortcut.None) mi.ShortcutKeys = (Keys)sp.Shortcut;
            if (!(Item is ToolStripMenuItem) && Item is ToolStripButton)
                Item.DisplayStyle = img != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            if (Separator != null) Separator.Visible = InstanceProps.IsFirstInGroup && sp.Visible;
            if (InstanceProps.Width > 0 && !(Item is ToolStripMenuItem)) { Item.AutoSize = false; Item.Width = InstanceProps.Width; }
        }

        private static readonly Dictionary<Image, bool> _shows = new Dictionary<Image, bool>();

        /// <summary>Whether the image has a pixel that can be seen (a fully transparent one shows nothing).</summary>
        private static bool Shows(Image image)
        {
            bool shows;
            if (_shows.TryGetValue(image, out shows)) return shows;
            Bitmap bmp = image as Bitmap;
            shows = bmp == null;
            for (int x = 0; bmp != null && !shows && x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height && !shows; y++)
                    shows = bmp.GetPixel(x, y).A != 0;
            _shows[image] = shows;
            return shows;
        }

        protected void RaiseClick()
        {
            UltraToolbarsManager m = OwningManager;
            if (m != null) m.OnToolClick(this);
        }

        protected void RaiseValueChanged()
        {
            UltraToolbarsManager m = OwningManager;
            if (m != null) m.OnToolValueChanged(this);
        }
    }

    public partial class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += delegate { RaiseClick(); };
            return item;
        }
    }

    /// <summary>A button that stays pressed; tools of one option set are checked one at a time.</summary>
    public partial class StateButtonTool : ToolBase
    {
        private bool _checked;
        public StateButtonTool(string key) : this(key, "") { }
        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }
        public string OptionSetKey { get; set; }

        /// <summary>Shared by every instance of the key; a change raises the manager's ToolClick.</summary>
        public bool Checked
        {
            get { return ((StateButtonTool)Root)._checked; }
            set { SetChecked(value, true); }
        }

        private void SetChecked(bool value, bool raise)
        {
            StateButtonTool root = (StateButtonTool)Root;
            if (root._checked == value) return;
            root._checked = value;
            if (value) UncheckOthers();
            RefreshAll();
            if (raise) RaiseClick();
        }

        private void UncheckOthers()
        {
            UltraToolbarsManager m = OwningManager;
            string set = ((StateButtonTool)Root).OptionSetKey;
            if (m == null || string.IsNullOrEmpty(set)) return;
            foreach (ToolBase t in m.Tools)
            {
                StateButtonTool s = t as StateButtonTool;
                if (s != null && s != Root && s.OptionSetKey == set && s._checked) { s._checked = false; s.RefreshAll(); }
            }
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripItem item;
            if (inMenu) item = new ToolStripMenuItem();
            else item = new ToolStripButton();
            item.Click += delegate
            {
                SetChecked(!Checked, true);
            };
            return item;
        }

        internal override void Refresh()
        {
            base.Refresh();
            ToolStripButton b = Item as ToolStripButton;
            if (b != null) b.Checked = Checked;
            ToolStripMenuItem mi = Item as ToolStripMenuItem;
            if (mi != null) mi.Checked = Checked;
        }
    }

    /// <summary>A tool that holds text; the text is shared by every instance of the key.</summary>
    public partial class TextBoxTool : ToolBase
    {
        private string _text = "";
        internal bool Updating;
        public TextBoxTool(string key) : base(key) { }

        public string Text
        {
            get { return ((TextBoxTool)Root)._text; }
            set { ((TextBoxTool)Root)._text = value ?? ""; RefreshAll(); }
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripTextBox box = new ToolStripTextBox();
            box.TextChanged += delegate
            {
                if (Updating) return;
                ((TextBoxTool)Root)._text = box.Text;
                RaiseValueChanged();
            };
            return box;
        }

        internal override void Refresh()
        {
            if (Item == null) return;
            Updating = true;
            try
            {
                SharedProps sp = SharedProps;
                Item.Enabled = sp.Enabled;
                Item.Visible = sp.Visible;
                Item.ToolTipText = sp.Caption;
                if (Item.Text != Text) Item.Text = Text;
                if (InstanceProps.Width > 0) { Item.AutoSize = false; Item.Width = InstanceProps.Width; }
                if (Separator != null) Separator.Visible = InstanceProps.IsFirstInGroup && sp.Visible;
            }
            finally { Updating = false; }
        }
    }

    /// <summary>A drop-down list of a value list; Value is the chosen item's DataValue.</summary>
    public partial class ComboBoxTool : TextBoxTool
    {
        private ValueList _valueList = new ValueList();
        private ValueListItem _selected;
        public ComboBoxTool(string key) : base(key) { }

        public ValueList ValueList
        {
            get { return ((ComboBoxTool)Root)._valueList; }
            set { ((ComboBoxTool)Root)._valueList = value ?? new ValueList(); RefreshAll(); }
        }

        public ValueListItem SelectedItem
        {
            get { return ((ComboBoxTool)Root)._selected; }
            set { Select(value); }
        }

        /// <summary>The DataValue of the chosen item, else the text; setting it picks the item with that value or text.</summary>
        public object Value
        {
            get { ValueListItem s = SelectedItem; return s != null ? s.DataValue : Text; }
            set
            {
                foreach (ValueListItem i in ValueList.ValueListItems)
                    if (Equals(i.DataValue, value) || (value != null && i.DisplayText == value.ToString())) { Select(i); return; }
                ((ComboBoxTool)Root)._selected = null;
                Text = value == null ? "" : value.ToString();
            }
        }

        private void Select(ValueListItem item)
        {
            ComboBoxTool root = (ComboBoxTool)Root;
            root._selected = item;
            Text = item == null ? "" : item.DisplayText;
        }

        internal virtual IEnumerable<object> ListItems()
        {
            foreach (ValueListItem i in ValueList.ValueListItems) yield return i;
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripComboBox box = new ToolStripComboBox();
            box.SelectedIndexChanged += delegate
            {
                if (Updating) return;
                ValueListItem vi = box.SelectedItem as ValueListItem;
                ComboBoxTool root = (ComboBoxTool)Root;
                root._selected = vi;
                SetRootText(box.Text);
                RaiseValueChanged();
            };
            box.TextChanged += delegate
            {
                if (Updating || box.SelectedIndex >= 0) return;
                ((ComboBoxTool)Root)._selected = null;
                SetRootText(box.Text);
                RaiseValueChanged();
            };
            return box;
        }

        internal void SetRootText(string text)
        {
            ComboBoxTool root = (ComboBoxTool)Root;
            root.SetTextSilently(text);
        }

        internal override void Refresh()
        {
            base.Refresh();
            ToolStripComboBox box = Item as ToolStripComboBox;
            if (box == null) return;
            Updating = true;
            try
            {
                List<object> items = new List<object>(ListItems());
                if (box.Items.Count != items.Count) { box.Items.Clear(); box.Items.AddRange(items.ToArray()); }
                if (SelectedItem != null) box.SelectedItem = SelectedItem;
                else if (box.Text != Text) { box.SelectedIndex = -1; box.Text = Text; }
            }
            finally { Updating = false; }
        }
    }

    public partial class TextBoxTool
    {
        internal void SetTextSilently(string text)
        {
            _text = text ?? "";
            foreach (ToolBase t in Instances) t.Refresh();
        }
    }

    /// <summary>A combo listing the installed font names.</summary>
    public partial class FontListTool : ComboBoxTool
    {
        public FontListTool(string key) : base(key) { }
        internal override IEnumerable<object> ListItems()
        {
            foreach (FontFamily f in FontFamily.Families) yield return f.Name;
        }

        internal override void Refresh()
        {
            base.Refresh();
            ToolStripComboBox box = Item as ToolStripComboBox;
            if (box == null) return;
            Updating = true;
            try { if (box.Text != Text) box.Text = Text; }
            finally { Updating = false; }
        }
    }

    /// <summary>A menu of tools; on a toolbar a drop-down button, in a menu a sub-menu.</summary>
    public partial class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection _tools;
        public PopupMenuTool(string key) : base(key) { _tools = new ToolsCollection(null); }
        public ToolsCollection Tools { get { return ((PopupMenuTool)Root)._tools; } }
        /// <summary>
        /// In this stub, None hides the arrow on a toolbar drop-down button and every other value,
        /// Segmented included, shows the plain arrow; Infragistics draws Segmented as a separate
        /// arrow part of a split button.
        /// </summary>
        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            if (!inMenu) ((ToolStripDropDownButton)item).ShowDropDownArrow = DropDownArrowStyle != DropDownArrowStyle.None;
            item.DropDownOpening += delegate { FillMenu(item.DropDownItems); };
            FillMenu(item.DropDownItems);
            return item;
        }

        internal override void Refresh()
        {
            base.Refresh();
            ToolStripDropDownButton b = Item as ToolStripDropDownButton;
            if (b != null) b.DisplayStyle = ToolStripItemDisplayStyle.Text;
        }

        /// <summary>Puts the menu's tool instances, linked to their roots, into the items.</summary>
        internal void FillMenu(ToolStripItemCollection items)
        {
            UltraToolbarsManager m = OwningManager;
            items.Clear();
            foreach (ToolBase t in Tools)
            {
                if (m != null) m.Link(t);
                if (t.Separator == null) t.Separator = new ToolStripSeparator();
                items.Add(t.Separator);
                items.Add(t.GetItem(true));
                t.Refresh();
            }
        }
    }

    public partial class OptionSet
    {
        public OptionSet(string key) { Key = key; }
        public string Key { get; private set; }
    }

    public partial class OptionSetsCollection : IEnumerable
    {
        private readonly List<OptionSet> _sets = new List<OptionSet>();
        public int Count { get { return _sets.Count; } }
        public OptionSet this[string key]
        {
            get
            {
                foreach (OptionSet s in _sets) if (s.Key == key) return s;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public bool Exists(string key) { foreach (OptionSet s in _sets) if (s.Key == key) return true; return false; }
        public OptionSet Add(OptionSet set) { _sets.Add(set); return set; }
        public IEnumerator GetEnumerator() { return _sets.GetEnumerator(); }
    }

    /// <summary>Tools by position or key; a missing key throws.</summary>
    public partial class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> _tools = new List<ToolBase>();
        private readonly UltraToolbarsManager _manager;
        internal event EventHandler Changed;
        internal ToolsCollection(UltraToolbarsManager manager) { _manager = manager; }
        public int Count { get { return _tools.Count; } }
        public ToolBase this[int index] { get { return _tools[index]; } }
        public ToolBase this[string key]
        {
            get
            {
                foreach (ToolBase t in _tools) if (t.Key == key) return t;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public bool Exists(string key) { foreach (ToolBase t in _tools) if (t.Key == key) return true; return false; }

        public ToolBase Add(ToolBase tool)
        {
            if (_manager != null)
            {
                if (Exists(tool.Key)) throw new ArgumentException("Key already exists: " + tool.Key, "key");
                tool.Manager = _manager;
            }
            _tools.Add(tool);
            if (Changed != null) Changed(this, EventArgs.Empty);
            return tool;
        }

        public void AddRange(ToolBase[] tools) { foreach (ToolBase t in tools) Add(t); }
        public IEnumerator<ToolBase> GetEnumerator() { return _tools.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _tools.GetEnumerator(); }
    }

    /// <summary>A toolbar: a ToolStrip of tool instances, placed by docked position, row and column.</summary>
    public partial class UltraToolbar : ToolStrip
    {
        private readonly ToolsCollection _tools = new ToolsCollection(null);
        private bool _visible = true;
        private int _row, _column;
        private DockedPosition _position = DockedPosition.Top;
        internal UltraToolbarsManager Manager;

        public UltraToolbar(string key)
        {
            Key = key;
            Name = key;
            Text = key;
            // With the grip hidden, a toolbar here can only be moved by code through its docked
            // position, row and column, not dragged by the user as Infragistics toolbars can be.
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.None;
            AutoSize = true;
            _tools.Changed += delegate { if (Manager != null) Manager.Arrange(); };
        }

        public string Key { get; private set; }
        public ToolsCollection NonInheritedTools { get { return _tools; } }
        public ToolsCollection Tools { get { return _tools; } }
        public Size FloatingSize { get; set; }

        /// <summary>Whether the toolbar is shown; kept apart from the control's own visibility.</summary>
        public new bool Visible
        {
            get { return _visible; }
            set { _visible = value; base.Visible = value; if (Manager != null) Manager.Arrange(); }
        }

        public int DockedRow { get { return _row; } set { _row = value; if (Manager != null) Manager.Arrange(); } }
        public int DockedColumn { get { return _column; } set { _column = value; if (Manager != null) Manager.Arrange(); } }
        public DockedPosition DockedPosition { get { return _position; } set { _position = value; if (Manager != null) Manager.Arrange(); } }

        /// <summary>Fills the strip with its tool instances.</summary>
        internal void Build()
        {
            SuspendLayout();
            Items.Clear();
            bool first = true;
            foreach (ToolBase t in _tools)
            {
                Manager.Link(t);
                if (t.Separator == null) t.Separator = new ToolStripSeparator();
                if (!first) Items.Add(t.Separator);
                Items.Add(t.GetItem(false));
                t.Refresh();
                first = false;
            }
            ResumeLayout();
        }
    }

    public partial class UltraToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly List<UltraToolbar> _bars = new List<UltraToolbar>();
        private readonly UltraToolbarsManager _manager;
        internal UltraToolbarsCollection(UltraToolbarsManager manager) { _manager = manager; }
        public int Count { get { return _bars.Count; } }
        public UltraToolbar this[int index] { get { return _bars[index]; } }
        public UltraToolbar this[string key]
        {
            get
            {
                foreach (UltraToolbar b in _bars) if (b.Key == key) return b;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public bool Exists(string key) { foreach (UltraToolbar b in _bars) if (b.Key == key) return true; return false; }
        public UltraToolbar Add(string key) { UltraToolbar b = new UltraToolbar(key); AddRange(new UltraToolbar[] { b }); return b; }
        public void AddRange(UltraToolbar[] bars)
        {
            foreach (UltraToolbar b in bars)
            {
                if (Exists(b.Key)) throw new ArgumentException("Key already exists: " + b.Key, "key");
                b.Manager = _manager;
                _bars.Add(b);
            }
            _manager.Rebuild();
        }
        internal List<UltraToolbar> List { get { return _bars; } }
        public IEnumerator<UltraToolbar> GetEnumerator() { return _bars.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _bars.GetEnumerator(); }
    }

    public partial class ToolbarSettings
    {
        /// <summary>
        /// These settings are only stored and never read by this stub, so docking, floating, hiding
        /// and customizing are not limited or offered as they are in Infragistics.
        /// </summary>
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
    }

    /// <summary>An edge of the container where toolbars of that docked position are laid out in rows.</summary>
    public partial class UltraToolbarsDockArea : Panel
    {
        private DockedPosition _position;
        private UltraToolbarsManager _manager;
        public UltraToolbarsDockArea() { Dock = DockStyle.Top; }

        public DockedPosition DockedPosition
        {
            get { return _position; }
            set
            {
                _position = value;
                switch (value)
                {
                    case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
                    case DockedPosition.Left: Dock = DockStyle.Left; break;
                    case DockedPosition.Right: Dock = DockStyle.Right; break;
                    default: Dock = DockStyle.Top; break;
                }
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return _manager; }
            set { _manager = value; if (value != null) value.AddDockArea(this); }
        }

        /// <summary>Places the toolbars row by row and sizes the area to hold them.</summary>
        internal void Place(List<UltraToolbar> bars)
        {
            SuspendLayout();
            foreach (UltraToolbar b in bars) if (b.Parent != this) Controls.Add(b);
            bars.Sort(delegate (UltraToolbar a, UltraToolbar b)
            {
                int c = a.DockedRow.CompareTo(b.DockedRow);
                return c != 0 ? c : a.DockedColumn.CompareTo(b.DockedColumn);
            });
            bool vertical = _position == DockedPosition.Left || _position == DockedPosition.Right;
            int along = 0, across = 0, rowSize = 0, row = int.MinValue;
            foreach (UltraToolbar b in bars)
            {
                if (!b.Visible) { b.Hide(); continue; }
                b.Show();
                Size s = b.PreferredSize;
                if (b.DockedRow != row && row != int.MinValue) { across += rowSize; along = 0; rowSize = 0; }
                row = b.DockedRow;
                if (vertical) { b.SetBounds(across, along, s.Width, s.Height); along += s.Height; rowSize = Math.Max(rowSize, s.Width); }
                else { b.SetBounds(along, across, s.Width, s.Height); along += s.Width; rowSize = Math.Max(rowSize, s.Height); }
            }
            across += rowSize;
            if (vertical) Width = across; else Height = across;
            ResumeLayout();
        }
    }

    public partial class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    public partial class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    /// <summary>Holds the tools, toolbars and option sets, and shows the toolbars in its container.</summary>
    public partial class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly ToolsCollection _tools;
        private readonly UltraToolbarsCollection _toolbars;
        private readonly OptionSetsCollection _optionSets = new OptionSetsCollection();
        private readonly ToolbarSettings _settings = new ToolbarSettings();
        private readonly List<UltraToolbarsDockArea> _areas = new List<UltraToolbarsDockArea>();
        private readonly Dictionary<Control, string> _contextMenus = new Dictionary<Control, string>();
        private Control _container;
        private bool _initializing;

        public UltraToolbarsManager()
        {
            _tools = new ToolsCollection(this);
            _toolbars = new UltraToolbarsCollection(this);
            _tools.Changed += delegate { Rebuild(); };
        }

        public UltraToolbarsManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;

        public ToolsCollection Tools { get { return _tools; } }
        public UltraToolbarsCollection Toolbars { get { return _toolbars; } }
        public OptionSetsCollection OptionSets { get { return _optionSets; } }
        public ToolbarSettings ToolbarSettings { get { return _settings; } }
        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
        public int DesignerFlags { get; set; }
        /// <summary>
        /// Stored only in this stub, so tool images keep that color; Infragistics draws pixels of
        /// this color in tool images as transparent.
        /// </summary>
        public Color ImageTransparentColor { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int ShowFullMenusDelay { get; set; }

        public Control DockWithinContainer
        {
            get { return _container; }
            set { _container = value; Rebuild(); }
        }

        /// <summary>Gives the control a context menu built from the popup menu tool with the key.</summary>
        public void SetContextMenuUltra(Control control, string key)
        {
            _contextMenus[control] = key;
            Rebuild();
        }

        internal void AddDockArea(UltraToolbarsDockArea area)
        {
            if (!_areas.Contains(area)) _areas.Add(area);
            Rebuild();
        }

        /// <summary>Joins an instance to the root tool of its key, so they share their state.</summary>
        internal void Link(ToolBase instance)
        {
            instance.Manager = this;
            if (instance.RootTool != null || !_tools.Exists(instance.Key)) return;
            ToolBase root = _tools[instance.Key];
            if (root == instance) return;
            instance.RootTool = root;
            root.Instances.Add(instance);
        }

        internal void OnToolClick(ToolBase tool)
        {
            if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
        }

        internal void OnToolValueChanged(ToolBase tool)
        {
            if (ToolValueChanged != null) ToolValueChanged(this, new ToolEventArgs(tool));
        }

        /// <summary>Builds each toolbar's items and the context menus, then places the toolbars.</summary>
        internal void Rebuild()
        {
            if (_initializing) return;
            foreach (UltraToolbar b in _toolbars) b.Build();
            foreach (KeyValuePair<Control, string> p in _contextMenus)
            {
                if (!_tools.Exists(p.Value)) continue;
                PopupMenuTool popup = _tools[p.Value] as PopupMenuTool;
                if (popup == null) continue;
                ContextMenuStrip menu = p.Key.ContextMenuStrip ?? new ContextMenuStrip();
                ToolStripItemCollection items = menu.Items;
                PopupMenuTool captured = popup;
                menu.Opening -= MenuOpening;
                menu.Opening += MenuOpening;
                menu.Tag = captured;
                captured.FillMenu(items);
                p.Key.ContextMenuStrip = menu;
            }
            Arrange();
        }

        private void MenuOpening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            ((PopupMenuTool)menu.Tag).FillMenu(menu.Items);
        }

        /// <summary>Places every docked toolbar in the dock area of its position.</summary>
        internal void Arrange()
        {
            if (_initializing || _container == null) return;
            foreach (DockedPosition pos in new DockedPosition[] { DockedPosition.Top, DockedPosition.Bottom, DockedPosition.Left, DockedPosition.Right })
            {
                List<UltraToolbar> bars = new List<UltraToolbar>();
                foreach (UltraToolbar b in _toolbars) if (b.DockedPosition == pos) bars.Add(b);
                UltraToolbarsDockArea area = _areas.Find(delegate (UltraToolbarsDockArea a) { return a.DockedPosition == pos; });
                if (area == null)
                {
                    if (bars.Count == 0) continue;
                    area = new UltraToolbarsDockArea();
                    area.DockedPosition = pos;
                    _areas.Add(area);
                    area.ToolbarsManager = this;
                }
                if (area.Parent == null) _container.Controls.Add(area);
                area.Place(bars);
            }
            // Floating toolbars are simply hidden here and FloatingSize is never read, whereas
            // Infragistics shows a floating toolbar in its own window.
            foreach (UltraToolbar b in _toolbars) if (b.DockedPosition == DockedPosition.Floating) b.Hide();
        }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; Rebuild(); }
    }
}
