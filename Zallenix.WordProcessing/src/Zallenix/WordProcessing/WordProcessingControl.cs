/*
 * Wraps a TX Text Control editor, its ruler bars and status bar, and an Infragistics toolbars
 * manager whose toolbars, menus and context menu drive the editor. Text goes in and out through
 * GetText, SetText, InsertText and AppendText, which map TextFormats onto the editor's stream
 * types, and through saved RTF, plain-text and HTML copies taken when the handle is destroyed.
 * Tool clicks and value changes are routed by tool key to editor calls, while SynchToolbarsAndText
 * copies the selection's formatting back into the tools, with m_isSynching keeping the two
 * directions from feeding each other. Popup and full-screen views are new instances built by the
 * copy constructor, and only the full-screen copy's RTF is written back. An optional Windows Forms
 * timer saves the contents to a file as RTF, and the timer is rebuilt whenever a backup setting
 * changes.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Zallenix.Core.Extensions;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Sentry;
using TXTextControl;
using Wintertree;

#endregion

namespace Zallenix.WordProcessing
{
    /// <summary>
    ///   The <c>WordProcessingControl</c> provides a facade for a standard
    ///   word processing control based on a custom UserControl. The internal text handling
    ///   is provided by the <see cref = "TXTextControl" /> suite of controls.
    /// </summary>
    public class WordProcessingControl : UserControl
    {
        /// <summary>
        ///   The <c>EditModes</c> provides definition standard
        ///   edit modes for a standard word processing control.
        /// </summary>
        public enum EditModes
        {
            /// <summary>
            /// These values are also compared directly in RepositionToolbars and
            /// _alterDateTimeToolState, where any mode other than Edit counts as a read mode.
            /// </summary>
            Edit = 1, ReadAndSelect = 2, ReadOnly = 3,
            /// <summary>The name 005 uses for a read mode whose selection is read: ReadAndSelect.</summary>
            NoEdit = ReadAndSelect
        }

        /// <summary>
        ///   The <c>TextFormats</c> provides definition of supported
        ///   text input and output format types.
        /// </summary>
        public enum TextFormats
        {
            /// <summary>
            /// Each value is cast straight to StringStreamType in GetText, SetText, InsertText and
            /// AppendText, so it must equal the matching StringStreamType member's value.
            /// </summary>
            PlainText = 16,
            RTF = 8,
            HTML = 4,
            /// <summary>The name 005 uses for plain text.</summary>
            Text = PlainText
        }

        /// <summary>
        /// Raised through OnChanged each time the inner text control raises its own Changed event;
        /// the sender passed on is this control, not the inner editor.
        /// </summary>
        [Description("Event fired when contents of the word processing component changes.")]
        public event EventHandler Changed;

        /// <summary>
        /// Passed to SpellingCheckerEngine.SetKey at the start of every spell check.
        /// </summary>
        private const int SpellingCheckerLicenseKey = 0;
        /// <summary>
        /// Passed to ThesaurusEngine.SetKey at the start of every thesaurus lookup.
        /// </summary>
        private const long ThesaurusLicenseKey = 0L;

        /// <summary>
        /// Read only by RepositionToolbars, which disables every tool in the Formatting category
        /// while this is false.
        /// </summary>
        private bool m_allowFormatting = true;
        /// <summary>
        /// Kept apart from the inherited value; the setter copies it to the inner editor, and the
        /// popup and full-screen windows use it as their title.
        /// </summary>
        private string m_sAccessibleName = "";
        /// <summary>
        /// HandleAutoBackupSettingsChanged requires a non-empty name, so while this stays empty the
        /// backup timer is never started.
        /// </summary>
        private string m_sAutoBackupFileName = "";
        /// <summary>
        /// Converted to milliseconds for the timer interval; zero or a negative value keeps the
        /// timer from starting.
        /// </summary>
        private int m_iAutoBackupMinutes = 2;

        /// <summary>
        /// Set only while SynchToolbarsAndText pushes the selection's state into the tools.
        /// ToolbarsManager_ToolClick returns early while it is set, so setting a tool's Checked
        /// state does not re-apply formatting to the text.
        /// </summary>
        private bool m_isSynching;
        /// <summary>
        /// Starts as Edit, which matches the DefaultValue attribute on the EditMode property.
        /// </summary>
        private EditModes m_eEditMode = EditModes.Edit;
        /// <summary>
        /// Applied only when PopupDisplay creates the window, so a later change does not resize a
        /// popup that is already open.
        /// </summary>
        private Size m_popupSize = new Size(400, 300);

        /// <summary>
        /// The flag alone does not start backup: StartAutoBackup also needs a timer, and
        /// HandleAutoBackupSettingsChanged creates one only when the minutes and file name allow it
        /// too.
        /// </summary>
        private bool m_autoBackup;

        /// <summary>
        /// Read by _alterDateTimeToolState together with Enabled and the edit mode to decide
        /// whether the Date/Time tool is shown.
        /// </summary>
        private bool m_showDateTimeMenuOption = true;

        /// <summary>
        /// Created lazily by HandleAutoBackupSettingsChanged and set back to null when the handle
        /// is destroyed; while it is null, backup cannot run.
        /// </summary>
        private Timer m_autoBackupTimer;
        /// <summary>
        /// The three saved copies are taken in TextControl_HandleDestroyed. GetText returns them
        /// whenever textControl is not created, so they stay null until the handle has been
        /// destroyed at least once.
        /// </summary>
        private string m_savedRTF;
        private string m_savedText;
        private string m_savedHTML;
        /// <summary>
        /// The single popup window; PopupDisplay reuses it while it is still created, and Dispose
        /// disposes it.
        /// </summary>
        private Form m_popupForm;
        /// <summary>
        /// Container filled by InitializeComponent; the toolbars manager is created into it.
        /// </summary>
        private IContainer components;
        private TXTextControl.StatusBar statusBar;
        private RulerBar verticalRulerBar;
        private RulerBar horizontalRulerBar;
        /// <summary>
        /// The inner editor that every text operation and tool action in this class goes through.
        /// </summary>
        private TextControl textControl;
        /// <summary>
        /// Each of the four dock areas is bound to toolbarsManager in InitializeComponent and hosts
        /// the toolbars docked on its edge.
        /// </summary>
        private UltraToolbarsDockArea wordProcessingControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea wordProcessingControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea wordProcessingControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea wordProcessingControl_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Public field; the protected ToolbarsManager property returns this same instance, and the
        /// copy constructor reads the source's toolbars through that property.
        /// </summary>
        public Zallenix.WinformsControls.ToolbarsManager toolbarsManager;

        #region Class Methods

        /// <summary>
        /// Handles are created inside the constructor, so an instance is ready for text calls
        /// before it is placed on a form.
        /// </summary>
        public WordProcessingControl()
        {
            InitializeComponent();

            // Setup text control reference to the subordinate components.
            textControl.StatusBar = statusBar;
            // Linking the bars here lets the editor drive them, but they stay hidden until their
            // Visible properties are set.
            textControl.RulerBar = horizontalRulerBar;
            textControl.VerticalRulerBar = verticalRulerBar;

            // Creates the handles for this control and its children up front, so
            // textControl.Created is true before the copy constructor calls SetText on the new
            // instance.
            CreateControl();

            // Subscribed on this control itself rather than on textControl, so the snapshot of the
            // text is taken when the whole control loses its handle.
            HandleDestroyed += TextControl_HandleDestroyed;
            // Keeps the Date/Time tool in step with Enabled, including the change the copy
            // constructor makes when it copies Enabled.
            EnabledChanged += WordProcessingControl_EnabledChanged;

        }

        /// <summary>
        /// Builds a copy of another instance for the popup and full-screen views. Content moves as
        /// RTF, so formatting survives. Toolbars are matched by key, which works because both
        /// instances come from the same InitializeComponent.
        /// </summary>
        public WordProcessingControl(WordProcessingControl inControl) : this()
        {
            // Runs after this() has already called CreateControl, so SetText loads straight into a
            // created editor.
            SetText(inControl.GetText(TextFormats.RTF), TextFormats.RTF);
            // Goes through the EditMode setter, which also sets whether the copy's Popup Display
            // tool is enabled.
            EditMode = inControl.EditMode;
            Enabled = inControl.Enabled;
            AllowFormatting = inControl.AllowFormatting;
            AccessibleName = inControl.AccessibleName;
            AcceptsTab = inControl.AcceptsTab;
            // Only visibility is copied; docked rows and columns are left for RepositionToolbars
            // to work out when the copy loads.
            foreach (var t in inControl.ToolbarsManager.Toolbars)
            {
                ToolbarsManager.Toolbars[t.Key].Visible = t.Visible;
            }
            // Reads the source's private fields directly, which C# allows between instances of the
            // same class.
            HorizontalRulerBar.Visible = inControl.horizontalRulerBar.Visible;
            VerticalRulerBar.Visible = inControl.verticalRulerBar.Visible;
            StatusBar.Visible = inControl.statusBar.Visible;
            // Each of these three setters calls HandleAutoBackupSettingsChanged, so the copy's
            // timer is rebuilt up to three times and ends up running only when the source's
            // settings would start it. The copy gets the same file name, so its backups go to the
            // same file.
            AutoBackup = inControl.AutoBackup;
            AutoBackupFileName = inControl.AutoBackupFileName;
            AutoBackupMinutes = inControl.AutoBackupMinutes;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The popup form is created and owned by this control, so it is disposed along with
            // it.
            if (disposing)
            {
                toolbarsManager.Dispose();
                // Stays null until PopupDisplay has run at least once.
                if (m_popupForm != null)
                {
                    m_popupForm.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Utility Methods

        /// <summary>
        ///   Returns <c>true</c> if the underlying control contains no text, else <c>false</c>.
        /// </summary>
        /// <returns> </returns>
        public bool IsEmpty()
        {
            // When textControl is not created this reports empty, even if saved text exists.
            var isEmpty = true;
            var s = "";
            if (textControl.Created)
            {
                // Emptiness is measured on the plain-text export, so formatting alone does not
                // count; only characters that export do.
                textControl.Save(out s, StringStreamType.PlainText);
                isEmpty = s.Length == 0;
            }
            return isEmpty;
        }

        #endregion

        #region Getters & Setters

        #region Toolbar Getters

        /// <summary>
        /// Subclasses reach the toolbars through this property and the getters below. Each getter
        /// looks its toolbar up by key on every call, so the keys must match those given in
        /// InitializeComponent.
        /// </summary>
        protected Zallenix.WinformsControls.ToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
        }

        protected UltraToolbar MainMenu
        {
            get { return toolbarsManager.Toolbars["MainMenu"]; }
        }

        protected UltraToolbar FileToolbar
        {
            get { return toolbarsManager.Toolbars["File"]; }
        }

        protected UltraToolbar EditToolbar
        {
            get { return toolbarsManager.Toolbars["Edit"]; }
        }

        protected UltraToolbar FontsToolbar
        {
            get { return toolbarsManager.Toolbars["Fonts"]; }
        }

        protected UltraToolbar AlignmentToolbar
        {
            get { return toolbarsManager.Toolbars["Alignment"]; }
        }

        protected UltraToolbar BulletsToolbar
        {
            get { return toolbarsManager.Toolbars["Bullets"]; }
        }

        protected UltraToolbar MiscToolbar
        {
            get { return toolbarsManager.Toolbars["Misc"]; }
        }

        protected UltraToolbar ViewToolbar
        {
            get { return toolbarsManager.Toolbars["View"]; }
        }

        #endregion

        #region TXTextControl Component Getters

        protected RulerBar HorizontalRulerBar
        {
            get { return horizontalRulerBar; }
        }

        protected RulerBar VerticalRulerBar
        {
            get { return verticalRulerBar; }
        }

        protected TXTextControl.StatusBar StatusBar
        {
            get { return statusBar; }
        }

        #endregion

        #region Visible Properties

        /// <summary>
        /// This property and the other visibility properties below read and write the toolbar
        /// directly. All of them start hidden in InitializeComponent, which is what
        /// DefaultValue(false) reflects. A change does not rerun RepositionToolbars, so the layout
        /// catches up only at the next Load or Resize.
        /// </summary>
        [Description("Set visibility of the Main Menu for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool MainMenuVisible
        {
            get { return MainMenu.Visible; }
            set { MainMenu.Visible = value; }
        }

        [Description("Set visibility of the File toolbar for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool FileToolbarVisible
        {
            get { return FileToolbar.Visible; }
            set { FileToolbar.Visible = value; }
        }

        [Description("Set visibility of the Edit toolbar for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool EditToolbarVisible
        {
            get { return EditToolbar.Visible; }
            set { EditToolbar.Visible = value; }
        }

        [Description("Set visibility of the Fonts toolbar for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool FontsToolbarVisible
        {
            get { return FontsToolbar.Visible; }
            set { FontsToolbar.Visible = value; }
        }

        [Description("Set visibility of the Alignment toolbar for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool AlignmentToolbarVisible
        {
            get { return AlignmentToolbar.Visible; }
            set { AlignmentToolbar.Visible = value; }
        }

        [Description("Set visibility of the Bullets toolbar for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool BulletsToolbarVisible
        {
            get { return BulletsToolbar.Visible; }
            set { BulletsToolbar.Visible = value; }
        }

        [Description("Set visibility of the Miscellaneous toolbar for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool MiscToolbarVisible
        {
            get { return MiscToolbar.Visible; }
            set { MiscToolbar.Visible = value; }
        }

        [Description("Set visibility of the View toolbar for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool ViewToolbarVisible
        {
            get { return ViewToolbar.Visible; }
            set { ViewToolbar.Visible = value; }
        }

        /// <summary>
        /// The status and ruler bars are also hidden in InitializeComponent; the copy constructor
        /// copies their visibility from the source control.
        /// </summary>
        [Description("Set visibility of the status bar for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool StatusBarVisible
        {
            get { return StatusBar.Visible; }
            set { StatusBar.Visible = value; }
        }

        [Description("Set visibility of the horizontal ruler bar for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool HorizontalRulerBarVisible
        {
            get { return HorizontalRulerBar.Visible; }
            set { HorizontalRulerBar.Visible = value; }
        }

        [Description("Set visibility of the vertical ruler bar for the word processor."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool VerticalRulerBarVisible
        {
            get { return VerticalRulerBar.Visible; }
            set { VerticalRulerBar.Visible = value; }
        }

        #endregion

        [Description("Set edit mode."), DefaultValue(EditModes.Edit), Category("Zallenix Custom Properties")]
        public EditModes EditMode
        {
            get { return m_eEditMode; }
            set
            {
                // The mode is stored before the switch, so RepositionToolbars and
                // _alterDateTimeToolState read the new mode. Popup Display is enabled only outside
                // Edit mode.
                m_eEditMode = value;

                // A value outside the three named modes is still stored but leaves the inner
                // editor's mode as it was.
                switch (value)
                {
                    case EditModes.Edit:
                        textControl.EditMode = TXTextControl.EditMode.Edit;
                        break;
                    case EditModes.ReadAndSelect:
                        textControl.EditMode = TXTextControl.EditMode.ReadAndSelect;
                        break;
                    case EditModes.ReadOnly:
                        textControl.EditMode = TXTextControl.EditMode.ReadOnly;
                        break;
                }

                // SharedProps is shared by every instance of a tool key, so this one line covers
                // the Popup Display button on the View menu and on the context menu together.
                ToolbarsManager.Tools["Popup Display"].SharedProps.Enabled = value != EditModes.Edit;
            }
        }

        /// <summary>
        /// Only stored here; RepositionToolbars disables the formatting tools at the next Load or
        /// Resize, and setting this back to true does not re-enable them there.
        /// </summary>
        [Description("Allow formatting such as font, bold, italic."), DefaultValue(true), Category("Zallenix Custom Properties")]
        public bool AllowFormatting
        {
            get { return m_allowFormatting; }
            set { m_allowFormatting = value; }
        }

        /// <summary>
        /// Passes straight through to the inner editor, so the toolbars and bars keep their own
        /// colours.
        /// </summary>
        [Description("The background color of the internal editor control."), Category("Zallenix Custom Properties")]
        public Color EditorBackColor
        {
            get { return textControl.BackColor; }
            set { textControl.BackColor = value; }
        }

        /// <summary>
        /// Declared without override, so it hides the inherited member; the value is copied to the
        /// inner editor and is used as the title of the popup and full-screen windows.
        /// </summary>
        [Description("Sets the accessible name of control including the internal editor control."), Category("Zallenix Custom Properties")]
        public string AccessibleName
        {
            get { return m_sAccessibleName; }
            set
            {
                m_sAccessibleName = value;
                textControl.AccessibleName = value;
            }
        }

        /// <summary>
        /// While this is false and the mode is not Edit, textControl_KeyPress moves focus on Tab;
        /// the full-screen copy sets it to true.
        /// </summary>
        [Description("Sets the AcceptsTab property of the internal editor control."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool AcceptsTab
        {
            get { return textControl.AcceptsTab; }
            set { textControl.AcceptsTab = value; }
        }

        /// <summary>
        /// Turning this off stops the timer at once; turning it on starts the timer only if the
        /// minutes and file name allow it.
        /// </summary>
        [Description("Enables or disables automatic backup of the contents of control."), DefaultValue(false), Category("Zallenix Custom Properties")]
        public bool AutoBackup
        {
            get { return m_autoBackup; }
            set
            {
                m_autoBackup = value;
                HandleAutoBackupSettingsChanged();
            }
        }

        /// <summary>
        /// Each tick overwrites this one file in RTF; an empty name stops backup.
        /// </summary>
        [Description("The file name used to perform automatic backup."), Category("Zallenix Custom Properties")]
        public string AutoBackupFileName
        {
            get { return m_sAutoBackupFileName; }
            set
            {
                m_sAutoBackupFileName = value;
                HandleAutoBackupSettingsChanged();
            }
        }

        /// <summary>
        /// For example, 5 gives an interval of 300000 milliseconds; 0 or a negative value stops
        /// backup.
        /// </summary>
        [Description("Number of minutes between automatic backup."), DefaultValue(2), Category("Zallenix Custom Properties")]
        public int AutoBackupMinutes
        {
            get { return m_iAutoBackupMinutes; }
            set
            {
                m_iAutoBackupMinutes = value;
                HandleAutoBackupSettingsChanged();
            }
        }

        [Description("Size of popup window if user displays in popup mode."), Category("Zallenix Custom Properties")]
        public Size PopupSize
        {
            get { return m_popupSize; }
            set { m_popupSize = value; }
        }

        /// <summary>
        /// A change shows or hides the Date/Time tool only at the next Enter or EnabledChanged,
        /// when _alterDateTimeToolState runs.
        /// </summary>
        [Description("Show Date/Time popup menu option"), Category("Zallenix Custom Properties")]
        public bool DateTimeTool
        {
            get { return m_showDateTimeMenuOption; }
            set { m_showDateTimeMenuOption = value; }
        }

        #endregion

        /// <summary>
        /// When textControl is not created, the saved copy for the format is returned. That copy
        /// may be null. Unknown formats throw only on this path.
        /// </summary>
        public string GetText(TextFormats inFormat)
        {
            // Overwritten on both paths, either by Save or by the saved copy, and that copy may be
            // null.
            var s = "";
            if (textControl.Created)
            {
                textControl.Save(out s, (StringStreamType) inFormat);
            }
            else
            {
                switch (inFormat)
                {
                    case TextFormats.RTF:
                        s = m_savedRTF;
                        break;
                    case TextFormats.HTML:
                        s = m_savedHTML;
                        break;
                    case TextFormats.PlainText:
                        s = m_savedText;
                        break;
                    default:
                        throw new NotSupportedException("Unknown text format type.");
                }
            }
            return s;
        }

        public string GetSelectedText(TextFormats inFormat)
        {
            var s = "";
            // Returns an empty string when nothing is selected.
            if (textControl.Created && textControl.Selection.Length > 0)
            {
                // Saves only the selected range, in the format the caller asked for.
                textControl.Selection.Save(out s, (StringStreamType) inFormat);
            }
            return s;
        }

        /// <summary>
        /// With a selection, the selection is replaced by the text. With none, the text goes in at
        /// the input position. Both paths treat the text as plain text.
        /// </summary>
        public void SetSelectedText(string inText)
        {
            // Does nothing at all while the editor is not created.
            if (textControl.Created)
            {
                if (textControl.Selection.Length > 0)
                {
                    // Selection.Load replaces the selected characters with the new text.
                    textControl.Selection.Load(inText, StringStreamType.PlainText);
                }
                else
                {
                    // With no selection, InsertText loads into the empty selection at the caret,
                    // and it drops null or empty text.
                    InsertText(inText, TextFormats.PlainText);
                }
            }
        }

        /// <summary>
        /// The format is detected by checking RTF first, then HTML, and falling back to plain text.
        /// Null or empty input loads an empty plain-text document.
        /// </summary>
        public void SetText(string inText)
        {
            textControl.SelectAll();

            if (inText == null || inText.Length == 0)
            {
                textControl.Load("", StringStreamType.PlainText);
            }
            else
            {
                // RTF is tested before HTML, so text that passes both tests loads as RTF; each
                // branch returns after handing off to the two-argument overload.
                if (inText.IsRTF())
                {
                    SetText(inText, TextFormats.RTF);
                    return;
                }

                if (inText.IsHTML())
                {
                    SetText(inText, TextFormats.HTML);
                    return;
                }

                // Anything not recognised as RTF or HTML loads as plain text, so other markup
                // appears literally.
                SetText(inText, TextFormats.PlainText);
            }
        }

        /// <summary>
        /// Null or empty input always loads an empty plain-text document, whatever inFormat says.
        /// </summary>
        public void SetText(string inText, TextFormats inFormat)
        {
            textControl.SelectAll();

            if (inText == null || inText.Length == 0)
            {
                textControl.Load("", StringStreamType.PlainText);
            }
            else
            {
                textControl.Load(inText, (StringStreamType) inFormat);
            }
        }

        /// <summary>
        /// Null or empty text is ignored.
        /// </summary>
        public void InsertText(string inText, TextFormats inFormat)
        {
            // Loading into the selection replaces any selected text, or inserts at the caret when
            // nothing is selected.
            if (inText != null && inText.Length > 0)
                textControl.Selection.Load(inText, (StringStreamType) inFormat);
        }

        /// <summary>
        /// Uses the same detection order as SetText: RTF, then HTML, then plain text.
        /// </summary>
        public void AppendText(string inText)
        {
            // Unlike SetText, this overload runs the format tests with no null or empty check
            // first; the two-argument overload is where empty text is dropped.
            if (inText.IsRTF())
            {
                AppendText(inText, TextFormats.RTF);
                return;
            }

            if (inText.IsHTML())
            {
                AppendText(inText, TextFormats.HTML);
                return;
            }

            AppendText(inText, TextFormats.PlainText);
        }

        public void AppendText(string inText, TextFormats inFormat)
        {
            if (inText != null && inText.Length > 0)
            {
                // NoUndo keeps the appended text out of the undo history, so Undo cannot remove
                // it.
                textControl.Append(inText, (StringStreamType) inFormat, AppendSettings.NoUndo);
            }
        }

        /// <summary>
        /// Acts only on the first case-sensitive match, searching from the start of the document.
        /// Nothing happens when there is no match.
        /// </summary>
        public void bold(string inTxt, bool inMakeBold)
        {
            // Find returns -1 when there is no match, which is the case the check below skips.
            var index = textControl.Find(inTxt, 0, FindOptions.MatchCase);

            if (-1 != index)
            {
                // Selecting the match moves the user's selection to it, and the selection stays
                // there after the call.
                textControl.Select(index, inTxt.Length);
                var s = textControl.Selection;
                // Both sets and clears bold, depending on inMakeBold.
                s.Bold = inMakeBold;
            }
        }

        public void scrollToTextPosition(int inTextPosition)
        {
            var p = textControl.ScrollLocation;
            // When index inTextPosition + 1 is within the character count, the view scrolls to the
            // top of that character; otherwise it scrolls to the line at index Lines.Count. The
            // horizontal scroll is reset to 0 either way. For example, position 10 scrolls to the
            // top of character 11 when at least 11 characters exist.
            if (inTextPosition + 1 <= textControl.TextChars.Count)
            {
                p = new Point(0, textControl.TextChars[inTextPosition + 1].Bounds.Y);
            }
            else
            {
                p = new Point(0, textControl.Lines[textControl.Lines.Count].TextBounds.Y);
            }
            textControl.ScrollLocation = p;
        }

        /// <summary>
        /// Layout runs first, then the tools pick up the current selection. The backup timer starts
        /// only if HandleAutoBackupSettingsChanged already created it.
        /// </summary>
        private void WordProcessingControl_Load(object sender, EventArgs e)
        {
            RepositionToolbars();
            SynchToolbarsAndText();
            StartAutoBackup();
        }

        /// <summary>
        /// Keeps the main menu on row 0 and flows the other visible, docked toolbars left to right
        /// from row 1. A toolbar moves to a new row when it would push the row past the control's
        /// width. For example, at a width of 531, toolbars of 200, 200 and 200 give row 1 at 400,
        /// and the third would reach 600, so it starts row 2. A toolbar wider than the control
        /// never forces a wrap by itself.
        /// </summary>
        private void RepositionToolbars()
        {
            // Row 0 is kept for the main menu, so the other toolbars start at row 1.
            const short startingRowPosition = 1;
            const short startingColumnPosition = 0;
            short currentRowPosition = startingRowPosition;
            short currentColumnPosition = startingColumnPosition;
            // Running total of the widths placed on the current row, compared with this control's
            // Width rather than with the dock area's width.
            var width = 0;

            UltraToolbar toolbar = null;

            // Force the main menu to row 0, column 0.
            var allToolbars = toolbarsManager.Toolbars;

            allToolbars["MainMenu"].DockedRow = 0;
            allToolbars["MainMenu"].DockedColumn = 0;

            // MainMenu is not in this list, so the tool pass below never disables its tools.
            string[] toolbars =
                {
                    "File", "Edit", "Fonts", "Alignment",
                    "Bullets", "View", "Misc"
                };

            // The order of this array is the order the toolbars appear in.
            foreach (string s in toolbars)
            {
                // Get pointer to toolbar.
                toolbar = toolbarsManager.Toolbars[s];

                // Peform formatting for visible toolbars.
                if (toolbar.Visible && DockedPosition.Floating != toolbar.DockedPosition)
                {
                    // Check if we need to move to the next row.
                    if (toolbar.Width < Width && width + toolbar.Width > Width)
                    {
                        // Starting a new row resets both the column and the running width.
                        currentRowPosition++;
                        currentColumnPosition = startingColumnPosition;
                        width = 0;
                    }

                    toolbar.DockedRow = currentRowPosition;
                    // Columns count up within a row, 0, 1, 2, and go back to 0 after a wrap.
                    toolbar.DockedColumn = currentColumnPosition++;

                    // A toolbar wider than the control still adds its width here, so the next
                    // visible toolbar wraps. The tool pass below runs for every toolbar in the
                    // list, whether visible, hidden or floating.
                    width = width + toolbar.Width;
                }

                // Set or re-set disabled status for tools based on current control properites... AllowFormatting property.
                foreach (ToolBase tool in toolbar.Tools)
                {
                    // If allow formatting dis-allowed or not edit mode then disable selected controls.
                    // View toolbar is always enabled.
                    if ((((m_eEditMode != EditModes.Edit)) && ((tool.SharedProps.Category != "View"))) || ((!(AllowFormatting)) && ((tool.SharedProps.Category == "Formatting"))))

                    {
                        // This pass only disables tools. Enabling is left to the EditMode setter,
                        // SynchToolbarsAndText and the display methods.
                        tool.SharedProps.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Each resize reflows the toolbars and repeats the tool-disabling pass.
        /// </summary>
        private void WordProcessingControl_Resize(object sender, EventArgs e)
        {
            RepositionToolbars();
        }

        #region Toolbar Event Handlers

        /// <summary>
        /// Focus is returned to the control before acting, so the text control's selection is the
        /// one being changed.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Protect against reentrancy.
            if (m_isSynching)
                return;

            // Set focus back to actual control.
            Focus();

            // Switch on the string typed key value.
            switch (e.Tool.Key)
            {
                // Bold, Italic and Strikeout toggle from the selection's current value, not from
                // the button's Checked state.
                case "Bold":
                    textControl.Selection.Bold = !textControl.Selection.Bold;
                    break;
                case "Italic":
                    textControl.Selection.Italic = !textControl.Selection.Italic;
                    break;
                case "Underline":
                    // Any underline style other than Single, None included, becomes Single, and
                    // Single becomes None.
                    textControl.Selection.Underline = textControl.Selection.Underline == FontUnderlineStyle.Single ? FontUnderlineStyle.None : FontUnderlineStyle.Single;
                    break;
                case "Strikeout":
                    textControl.Selection.Strikeout = !textControl.Selection.Strikeout;
                    break;

                case "Left Justify":
                    textControl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
                    break;
                case "Center Justify":
                    textControl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                    break;
                case "Right Justify":
                    textControl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
                    break;
                case "Full Justify":
                    textControl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Justify;
                    break;
                case "Bullet List":
                    // Toggles between a bulleted list and no list, so a numbered list becomes
                    // bulleted.
                    textControl.Selection.ListFormat.Type = textControl.Selection.ListFormat.Type == ListType.Bullet ? ListType.None : ListType.Bullet;
                    break;
                case "Numbered List":
                    // Reads the tool's Checked state, which the click has already toggled, rather
                    // than the selection's current list type.
                    textControl.Selection.ListFormat.Type = ((StateButtonTool) BulletsToolbar.Tools["Numbered List"]).Checked ? ListType.Numbered : ListType.None;
                    break;
                // Zoom changes arrive through toolbarsManager_ToolValueChanged instead.
                case "Zoom":
                // These keys take no action here.
                case "Tabs":
                case "New":
                case "Open":
                case "Save":
                case "Save As":
                case "Find Next":
                    break;
                case "Reveal Special Characters":
                    // Toggles the display of control characters in the editor.
                    textControl.ControlChars = !textControl.ControlChars;
                    break;
                case "Print":
                    textControl.Print("");
                    break;
                case "Cut":
                    // CanCopy is reused to guard Cut, since both need selected text to act on.
                    if (textControl.CanCopy)
                        textControl.Cut();
                    break;
                case "Copy":
                    if (textControl.CanCopy)
                        textControl.Copy();
                    break;
                case "Paste":
                    if (textControl.CanPaste)
                        textControl.Paste();
                    break;
                case "Select All":
                    textControl.SelectAll();
                    break;
                case "Find":
                    // These parameterless calls open the editor's own dialogs, unlike the string
                    // search used by bold.
                    textControl.Find();
                    break;
                case "Replace":
                    textControl.Replace();
                    break;
                case "Undo":
                    if (textControl.CanUndo)
                        textControl.Undo();
                    break;
                case "Redo":
                    if (textControl.CanRedo)
                        textControl.Redo();
                    break;
                case "Thesaurus":
                    Thesaurus();
                    break;
                case "Spellcheck":
                    SpellCheck();
                    break;
                case "Full Screen Display":
                    // FullScreenDisplay shows its window modally, so this handler returns only
                    // after the full-screen window has closed.
                    FullScreenDisplay();
                    break;
                case "Popup Display":
                    PopupDisplay();
                    break;
                case "Normal Display":
                    // The tool starts disabled in InitializeComponent and is enabled only on the
                    // popup and full-screen copies, whose host form is the window being closed.
                    NormalDisplay();
                    break;
                case "Date/Time":
                    // The current local date and time are inserted as plain text, padded with a
                    // space on each side.
                    InsertText(" " + DateTime.Now + " ", TextFormats.PlainText);
                    break;
            }
        }

        /// <summary>
        /// With no selected text the method returns before raising m_isSynching, and the tools keep
        /// their previous state.
        /// </summary>
        private void SynchToolbarsAndText()
        {
            // The finally block resets the flag even when a tool lookup or cast throws partway
            // through.
            try
            {
                // Check if there is no selection.
                if ((object) textControl.Selection == null || textControl.Selection.Text.Length == 0)
                {
                    // Returning inside try still passes through finally, which only clears a flag
                    // that was not yet set.
                    return;
                }

                m_isSynching = true;

                // A selection with mixed fonts blanks the font box instead of showing one of its
                // fonts.
                if (textControl.Selection.IsCommonValueSelected(Selection.Attribute.FontName))
                {
                    ((TextBoxTool) ((FontListTool) FontsToolbar.Tools["FontName"])).Text = textControl.Selection.FontName;
                }
                else
                {
                    ((TextBoxTool) ((FontListTool) FontsToolbar.Tools["FontName"])).Text = "";
                }

                if (textControl.Selection.IsCommonValueSelected(Selection.Attribute.FontSize))
                {
                    // The DataValue of each font size item is in twentieths of a point, for
                    // example "9pt" carries 180. It is compared with Selection.FontSize in those
                    // same units. If nothing matches, the previous item stays selected.
                    foreach (var item in ((ComboBoxTool) FontsToolbar.Tools["FontSize"]).ValueList.ValueListItems)
                    {
                        // Each DataValue string, such as "240", is parsed in turn until one
                        // matches the selection's size.
                        if (Convert.ToInt32(item.DataValue.ToString()) == textControl.Selection.FontSize)
                        {
                            ((ComboBoxTool) FontsToolbar.Tools["FontSize"]).SelectedItem = item;
                            break;
                        }
                    }
                }
                else
                {
                    ((TextBoxTool) ((ComboBoxTool) FontsToolbar.Tools["FontSize"])).Text = "";
                }

                #region Synch to TextControl

                ((StateButtonTool) FontsToolbar.Tools["Bold"]).Checked = textControl.Selection.Bold;
                ((StateButtonTool) FontsToolbar.Tools["Italic"]).Checked = textControl.Selection.Italic;
                ((StateButtonTool) FontsToolbar.Tools["Underline"]).Checked = textControl.Selection.Underline == FontUnderlineStyle.Single;
                ((StateButtonTool) FontsToolbar.Tools["Strikeout"]).Checked = textControl.Selection.Strikeout;
                ((StateButtonTool) AlignmentToolbar.Tools["Left Justify"]).Checked = textControl.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Left;
                ((StateButtonTool) AlignmentToolbar.Tools["Right Justify"]).Checked = textControl.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Right;
                ((StateButtonTool) AlignmentToolbar.Tools["Center Justify"]).Checked = textControl.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Center;
                ((StateButtonTool) AlignmentToolbar.Tools["Full Justify"]).Checked = textControl.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Justify;
                ((StateButtonTool) BulletsToolbar.Tools["Bullet List"]).Checked = textControl.Selection.ListFormat.Type == ListType.Bullet;
                ((StateButtonTool) BulletsToolbar.Tools["Numbered List"]).Checked = textControl.Selection.ListFormat.Type == ListType.Numbered;
                // Cut is enabled by CanCopy, the same guard ToolClick uses.
                EditToolbar.Tools["Copy"].SharedProps.Enabled = textControl.CanCopy;
                EditToolbar.Tools["Cut"].SharedProps.Enabled = textControl.CanCopy;
                EditToolbar.Tools["Paste"].SharedProps.Enabled = textControl.CanPaste;
                EditToolbar.Tools["Undo"].SharedProps.Enabled = textControl.CanUndo;
                EditToolbar.Tools["Redo"].SharedProps.Enabled = textControl.CanRedo;
                ((ComboBoxTool) ViewToolbar.Tools["Zoom"]).Value = textControl.ZoomFactor.ToString();

                #endregion
            }
            finally
            {
                m_isSynching = false;
            }
        }

        /// <summary>
        /// Runs on every caret or selection move, so the tools follow the text as the user
        /// navigates.
        /// </summary>
        private void TextControl_InputPositionChanged(object sender, EventArgs e)
        {
            SynchToolbarsAndText();
        }

        /// <summary>
        /// Font name and font size are applied only when the whole selection shares one value.
        /// Focus always returns to the editor afterwards.
        /// </summary>
        private void toolbarsManager_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            // Each key reads its own tool's value: the font box text, or the combo box Value
            // string.
            switch (e.Tool.Key)
            {
                case "FontName":
                    // When the selection mixes fonts the new name is ignored, so a mixed selection
                    // cannot be set to one font from this box.
                    if (textControl.Selection.IsCommonValueSelected(Selection.Attribute.FontName))
                    {
                        textControl.Selection.FontName = ((TextBoxTool) e.Tool).Text;
                    }
                    break;
                case "FontSize":
                    if (textControl.Selection.IsCommonValueSelected(Selection.Attribute.FontSize))
                    {
                        // The value is the size list's DataValue in twentieths of a point, so
                        // choosing 12pt sets 240.
                        textControl.Selection.FontSize = Convert.ToInt32(((ComboBoxTool) e.Tool).Value.ToString());
                    }
                    break;
                case "Zoom":
                    // Convert.ToInt32 throws FormatException when the zoom value is not a number.
                    textControl.ZoomFactor = Convert.ToInt32(((ComboBoxTool) e.Tool).Value.ToString());
                    break;
            }

            // Focus returns to the editor after any value change, including keys with no case
            // above.
            textControl.Focus();
        }

        #endregion

        #region Text Control Event Handlers

        /// <summary>
        /// Tab is trapped only outside Edit mode; it then moves focus to the next control on the
        /// parent form. ParentForm is null when the control is not hosted on a form.
        /// </summary>
        private void textControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Trap the tab key for a non-edit mode text control because we are not reading from an accepted tab key.
            if (e.KeyChar == '\t' && EditMode != EditModes.Edit)
            {
                var nextControl = ParentForm.GetNextControl(this, true);
                if (nextControl != null)
                    nextControl.Focus();
            }
        }

        /// <summary>
        /// The timer is stopped and dropped, and the text is captured in all three formats. This
        /// lets GetText still answer after the handle is gone.
        /// </summary>
        private void TextControl_HandleDestroyed(object sender, EventArgs e)
        {
            // Arrange for saved values in case control gets re-created.
            if (m_autoBackupTimer != null)
                m_autoBackupTimer.Stop();

            // With the timer null, StartAutoBackup does nothing until a backup setting changes and
            // HandleAutoBackupSettingsChanged creates a new timer.
            m_autoBackupTimer = null;

            // If the editor is already not created here, GetText returns the earlier saved copies,
            // so each field keeps its previous value.
            m_savedText = GetText(TextFormats.PlainText);
            m_savedRTF = GetText(TextFormats.RTF);
            m_savedHTML = GetText(TextFormats.HTML);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Closes any popup and pauses backup, then edits a copy in a modal maximized window. The
        /// copy's RTF is written back after the window closes, and then backup restarts.
        /// </summary>
        private void FullScreenDisplay()
        {
            // Any popup is closed first, so only the full-screen copy is open while editing.
            if (m_popupForm != null && m_popupForm.Created)
            {
                m_popupForm.Close();
            }

            // Stops only this instance's timer; the copy has a timer of its own.
            StopAutoBackup();

            // Display in a new maximized editor window.
            var displayForm = new Form();
            // The copy receives this control's text, modes, toolbar visibility and backup
            // settings, so with backup on, its timer saves to the same file while the window is
            // open.
            var c = new WordProcessingControl(this);

            c.Parent = displayForm;
            c.Dock = DockStyle.Fill;
            addToolHandlers(c);

            // Show all the tool bars.
            foreach (var t in c.ToolbarsManager.Toolbars)
            {
                // Every toolbar is shown, the main menu included, whatever the source control
                // showed.
                c.ToolbarsManager.Toolbars[t.Key].Visible = true;
            }

            c.AcceptsTab = true;

            // Set correct toolbar button state.
            c.ToolbarsManager.Tools["Full Screen Display"].SharedProps.Enabled = false;
            c.ToolbarsManager.Tools["Popup Display"].SharedProps.Enabled = false;
            c.ToolbarsManager.Tools["Normal Display"].SharedProps.Enabled = true;

            displayForm.ShowInTaskbar = false;
            displayForm.WindowState = FormWindowState.Maximized;
            displayForm.Text = AccessibleName;
            // ShowDialog blocks until the window closes, so the write-back below sees the final
            // edits.
            displayForm.ShowDialog();

            // The RTF comes back whether the window was closed with Normal Display or some other
            // way, and the source's edit mode is not checked before it is loaded.
            SetText(c.GetText(TextFormats.RTF), TextFormats.RTF);

            // StartAutoBackup still checks AutoBackup and the timer, so backup resumes only when
            // it is on and a timer exists.
            StartAutoBackup();
        }

        /// <summary>
        /// Only one popup exists at a time; a second request brings the existing one to the front.
        /// The popup is read-and-select, and its content is never copied back.
        /// </summary>
        private void PopupDisplay()
        {
            if (m_popupForm != null && m_popupForm.Created)
            {
                m_popupForm.BringToFront();
                return;
            }

            // Display in a new popup editor window.
            m_popupForm = new Form();
            var c = new WordProcessingControl(this);

            c.Parent = m_popupForm;
            c.Dock = DockStyle.Fill;
            // The EditMode setter enables Popup Display on the copy for any non-Edit mode, which
            // is why the lines below disable it again afterwards.
            c.EditMode = EditModes.ReadAndSelect;

            // Set correct toolbar button state.
            c.ToolbarsManager.Tools["Full Screen Display"].SharedProps.Enabled = false;
            c.ToolbarsManager.Tools["Popup Display"].SharedProps.Enabled = false;
            c.ToolbarsManager.Tools["Normal Display"].SharedProps.Enabled = true;

            m_popupForm.ShowInTaskbar = false;
            m_popupForm.WindowState = FormWindowState.Normal;
            m_popupForm.FormBorderStyle = FormBorderStyle.Sizable;
            m_popupForm.Size = PopupSize;
            m_popupForm.Text = AccessibleName;
            // Shown modeless with this control's parent as owner, so the caller carries on at once
            // and the original stays usable while the popup is open.
            m_popupForm.Show(Parent);
        }

        /// <summary>
        /// Closes the hosting form. Closing a popup or full-screen copy this way returns to the
        /// normal view. The cast throws when Parent is not a Form.
        /// </summary>
        private void NormalDisplay()
        {
            ((Form) Parent).Close();
        }

        /// <summary>
        /// Every setting change stops the timer first. The timer runs only when backup is on, the
        /// minutes are positive and a file name is set.
        /// </summary>
        private void HandleAutoBackupSettingsChanged()
        {
            // Stopping first means that a change to a disabling value leaves the timer stopped.
            StopAutoBackup();

            if (AutoBackup && AutoBackupMinutes > 0 && AutoBackupFileName.Length > 0)
            {
                // The timer is created once and reused, so its Tick handler is hooked only once
                // per timer.
                if (m_autoBackupTimer == null)
                {
                    m_autoBackupTimer = new Timer();
                    m_autoBackupTimer.Tick += AutoBackupTickHandler;
                }

                // Minutes are converted to milliseconds, so 2 minutes gives 120000. Values above
                // 35791 overflow int.
                m_autoBackupTimer.Interval = AutoBackupMinutes*60000;

                StartAutoBackup();
            }
        }

        /// <summary>
        /// Does nothing until HandleAutoBackupSettingsChanged has created the timer.
        /// </summary>
        private void StartAutoBackup()
        {
            // AutoBackup is checked again, so Load and FullScreenDisplay do not restart a timer
            // whose flag has been cleared.
            if (AutoBackup && m_autoBackupTimer != null)
            {
                m_autoBackupTimer.Start();
            }
        }

        /// <summary>
        /// Leaves the timer object in place so StartAutoBackup can restart it later.
        /// </summary>
        private void StopAutoBackup()
        {
            if (m_autoBackupTimer != null)
            {
                m_autoBackupTimer.Stop();
            }
        }

        /// <summary>
        /// Each tick overwrites the same file in RTF. The tick is skipped while textControl is not
        /// created.
        /// </summary>
        private void AutoBackupTickHandler(object sender, EventArgs e)
        {
            // Perform automatic save as the specified file name.
            if (textControl.Created)
                textControl.Save(AutoBackupFileName, StreamType.RTFFormat);
        }

        /// <summary>
        /// The completion message appears whenever the dialog returns without an exception. Errors
        /// are shown in a message box and not rethrown.
        /// </summary>
        private void SpellCheck()
        {
            try
            {
                // The key is set again on every call, before the dialog opens.
                SpellingCheckerEngine.SetKey(SpellingCheckerLicenseKey);
                // Passes this control's window handle and the editor's; the completion message
                // below follows once the call returns.
                SpellingCheckerEngine.CheckCtrlDlg(Handle, textControl.Handle, false);
                MessageBox.Show("Spell check completed.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Spell check error: " + ex.Message);
            }
        }

        /// <summary>
        /// The selection is replaced only when the dialog returns a positive result and the chosen
        /// term is non-empty and differs from the selection, ignoring case.
        /// </summary>
        private void Thesaurus()
        {
            try
            {
                // Read before the dialog opens; with nothing selected, this is empty and is still
                // passed as the key term.
                var sSelText = GetSelectedText(TextFormats.PlainText);
                ThesaurusEngine.SetKey(ThesaurusLicenseKey);
                ThesaurusEngine.SetKeyTerm(sSelText);

                if (ThesaurusEngine.ThesaurusDialog(textControl.Handle) > 0)
                {
                    StringBuilder strBuffer = new StringBuilder();
                    // The chosen term is written into the buffer passed by reference.
                    ThesaurusEngine.GetSelectedTerm(ref strBuffer);
                    if (strBuffer.Length > 0 && !sSelText.Equals(strBuffer.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Goes through SetSelectedText, so with no selection the term is inserted
                        // at the caret as plain text.
                        SetSelectedText(strBuffer.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Thesaurus error: " + ex.Message);
            }
        }

        #endregion

        #region TXTextControl Event Handlers

        /// <summary>
        ///   Raises the <see cref = "E:Changed" /> event.
        /// </summary>
        /// <param name = "e"></param>
        protected void OnChanged(EventArgs e)
        {
            // With no subscribers, nothing is raised.
            if (Changed != null)
                Changed(this, e);
        }

        private void textControl_Changed(object sender, EventArgs e)
        {
            // Forwards the inner editor's event arguments unchanged.
            OnChanged(e);
        }

        /// <summary>
        ///   Event handler that handles the <see cref = "E:System.Windows.Forms.Control.Enter" /> event.
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        private void textControl_Enter(object sender, EventArgs e)
        {
            // The Date/Time tool is set first, and then the other tools follow the selection.
            _alterDateTimeToolState();
            SynchToolbarsAndText();
        }

        #endregion

        /// <summary>
        /// The Date/Time tool is shown and enabled only when the option is on, the control is
        /// enabled and EditMode is Edit. It is re-evaluated on Enter and EnabledChanged, not when
        /// EditMode changes.
        /// </summary>
        private void _alterDateTimeToolState()
        {
            // All three conditions must hold; otherwise the tool is both disabled and hidden, not
            // just greyed out.
            if (m_showDateTimeMenuOption && Enabled && EditModes.Edit == m_eEditMode)
            {
                toolbarsManager.Tools["Date/Time"].SharedProps.Enabled = true;
                toolbarsManager.Tools["Date/Time"].SharedProps.Visible = true;
            }
            else
            {
                toolbarsManager.Tools["Date/Time"].SharedProps.Enabled = false;
                toolbarsManager.Tools["Date/Time"].SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Also fires when the copy constructor copies Enabled onto a popup or full-screen copy.
        /// </summary>
        private void WordProcessingControl_EnabledChanged(object sender, EventArgs e)
        {
            _alterDateTimeToolState();
        }

        /// <summary>
        /// Called only on the copy built for full-screen display. It lets subclasses wire their own
        /// tool handlers there.
        /// </summary>
        protected virtual void addToolHandlers(WordProcessingControl inWPtoAddTo)
        {
        }

        #region Component Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var AlignmentOptionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("AlignmentOptionSet");
            var ListOptionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("ListOptionSet");
            var Fonts = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Fonts");
            var FontName = new Infragistics.Win.UltraWinToolbars.FontListTool("FontName");
            var FontSize = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("FontSize");
            var Bold = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
            var Italic = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
            var Underline = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
            var Strikeout1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Strikeout", "");
            var Alignment = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Alignment");
            var LeftJustify = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Left Justify", "AlignmentOptionSet");
            var CenterJustify = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center Justify", "AlignmentOptionSet");
            var RightJustify = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Right Justify", "AlignmentOptionSet");
            var FullJustify = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Full Justify", "AlignmentOptionSet");
            var Bullets = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Bullets");
            var BulletList = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bullet List", "ListOptionSet");
            var NumberedList = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Numbered List", "ListOptionSet");
            var Misc = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Misc");
            var Spellcheck = new Infragistics.Win.UltraWinToolbars.ButtonTool("Spellcheck");
            var Thesaurus = new Infragistics.Win.UltraWinToolbars.ButtonTool("Thesaurus");
            var File = new Infragistics.Win.UltraWinToolbars.UltraToolbar("File");
            var New = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            var Open = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            var Save = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            var Print = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            var Edit = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Edit");
            var Cut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            var Copy = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            var Paste = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            var Undo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            var Redo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            var MainMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            var File1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            var Edit1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            var View1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            var Format = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Format");
            var Tools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            var View = new Infragistics.Win.UltraWinToolbars.UltraToolbar("View");
            var Zoom = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Zoom");
            var NomalDisplay = new Infragistics.Win.UltraWinToolbars.ButtonTool("Normal Display");
            var FullScreenDispaly = new Infragistics.Win.UltraWinToolbars.ButtonTool("Full Screen Display");
            var FontName1 = new Infragistics.Win.UltraWinToolbars.FontListTool("FontName");
            var FontSize1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("FontSize");
            var ValueList1 = new Infragistics.Win.ValueList(0);
            var ValueListItem1 = new Infragistics.Win.ValueListItem();
            var ValueListItem2 = new Infragistics.Win.ValueListItem();
            var ValueListItem3 = new Infragistics.Win.ValueListItem();
            var ValueListItem4 = new Infragistics.Win.ValueListItem();
            var ValueListItem5 = new Infragistics.Win.ValueListItem();
            var ValueListItem6 = new Infragistics.Win.ValueListItem();
            var ValueListItem7 = new Infragistics.Win.ValueListItem();
            var ValueListItem8 = new Infragistics.Win.ValueListItem();
            var ValueListItem9 = new Infragistics.Win.ValueListItem();
            var ValueListItem10 = new Infragistics.Win.ValueListItem();
            var ValueListItem11 = new Infragistics.Win.ValueListItem();
            var ValueListItem12 = new Infragistics.Win.ValueListItem();
            var ValueListItem13 = new Infragistics.Win.ValueListItem();
            var ValueListItem14 = new Infragistics.Win.ValueListItem();
            var ValueListItem15 = new Infragistics.Win.ValueListItem();
            var ValueListItem16 = new Infragistics.Win.ValueListItem();
            var Bold1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
            var Bold1_image = new Infragistics.Win.Appearance();
            var Italic1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
            var Italic1_image = new Infragistics.Win.Appearance();
            var Underline1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
            var Underline1_image = new Infragistics.Win.Appearance();
            var LeftJustify1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Left Justify", "AlignmentOptionSet");
            var LeftJustify1_image = new Infragistics.Win.Appearance();
            var CeneterJustify1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center Justify", "AlignmentOptionSet");
            var CeneterJustify1_image = new Infragistics.Win.Appearance();
            var RightJustify1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Right Justify", "AlignmentOptionSet");
            var RightJustify1_image = new Infragistics.Win.Appearance();
            var FullJustify1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Full Justify", "AlignmentOptionSet");
            var FullJustify1_image = new Infragistics.Win.Appearance();
            var BulletList1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bullet List", "ListOptionSet");
            var BulletList1_image = new Infragistics.Win.Appearance();
            var NumberedList1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Numbered List", "ListOptionSet");
            var NumberedList1_image = new Infragistics.Win.Appearance();
            var Zoom1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Zoom");
            var ValueList2 = new Infragistics.Win.ValueList(0);
            var ValueListItem17 = new Infragistics.Win.ValueListItem();
            var ValueListItem18 = new Infragistics.Win.ValueListItem();
            var ValueListItem19 = new Infragistics.Win.ValueListItem();
            var ValueListItem20 = new Infragistics.Win.ValueListItem();
            var ValueListItem21 = new Infragistics.Win.ValueListItem();
            var ControlChars = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Reveal Special Characters");
            var ValueList3 = new Infragistics.Win.ValueList(0);
            var Tabs = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Tabs");
            var ValueList4 = new Infragistics.Win.ValueList(0);
            var NEW1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            var NEW1_image = new Infragistics.Win.Appearance();
            var Open1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            var Open1_image = new Infragistics.Win.Appearance();
            var Save1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            var Save1_image = new Infragistics.Win.Appearance();
            var SaveAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save As");
            var Cut1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            var Cut1_image = new Infragistics.Win.Appearance();
            var Copy1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            var Copy1_image = new Infragistics.Win.Appearance();
            var Paste1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            var Paste1_image = new Infragistics.Win.Appearance();
            var SelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            var Find = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            var FindNext = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find Next");
            var Replace = new Infragistics.Win.UltraWinToolbars.ButtonTool("Replace");
            var Strikeout = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Strikeout", "");
            var Strikeout_image = new Infragistics.Win.Appearance();
            var Undo1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            var Undo1_image = new Infragistics.Win.Appearance();
            var Redo1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            var Redo1_image = new Infragistics.Win.Appearance();
            var Thesaurus1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Thesaurus");
            var Thesaurus1_image = new Infragistics.Win.Appearance();
            var Spellcheck1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Spellcheck");
            var Spellcheck1_image = new Infragistics.Win.Appearance();
            var FileMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            var New1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            var Open2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            var Save2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            var SaveAs1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save As");
            var Print1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            var EditMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            var Cut2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            var Copy2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            var Paste2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            var SelectAll1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            var Undo2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            var Redo2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            var Find1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            var FindNext1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find Next");
            var Replace1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Replace");
            var Format1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Format");
            var RightJustify2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Right Justify");
            var CenterJustify2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Center Justify");
            var LeftJustify2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Left Justify");
            var BullletList = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bullet List");
            var NumberedList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Numbered List");
            var Tools1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            var Spellcheck2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Spellcheck");
            var Thesaurus2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Thesaurus");
            var Print2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            var Print2_image = new Infragistics.Win.Appearance();
            var Print2_image1 = new Infragistics.Win.Appearance();
            var FullScreen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Full Screen Display");
            var FullScreen_image = new Infragistics.Win.Appearance();
            var Context = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Context");
            var Cut3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            var Copy3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            var Paste3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            var SelectAll2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            var InsertDateTime = new Infragistics.Win.UltraWinToolbars.ButtonTool("Date/Time");
            var Undo3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            var Redo3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            var Find2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            var FindNext2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find Next");
            var Replace2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Replace");
            var Spellcheck3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Spellcheck");
            var Thesaurus3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Thesaurus");
            var FullScreen1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Full Screen Display");
            var Popup4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Popup Display");
            var Normal = new Infragistics.Win.UltraWinToolbars.ButtonTool("Normal Display");
            var Generic1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generic1");
            var Generic2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generic2");
            var Normal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Normal Display");
            var Normal1_image = new Infragistics.Win.Appearance();
            var ViewMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            var Zoom3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Zoom");
            var NormalDisplayView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Normal Display");
            var PopupDisplayView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Popup Display");
            var FullScreenDisplayView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Full Screen Display");
            var NavigateMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Navigate");
            var PopupDisplay = new Infragistics.Win.UltraWinToolbars.ButtonTool("Popup Display");
            var DateTimeTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Date/Time");
            var Generic1Tool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generic1");
            var Generic2Tool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generic2");

            statusBar = new TXTextControl.StatusBar();
            verticalRulerBar = new TXTextControl.RulerBar();
            horizontalRulerBar = new TXTextControl.RulerBar();
            textControl = new TXTextControl.TextControl();
            wordProcessingControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            wordProcessingControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            wordProcessingControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            wordProcessingControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            toolbarsManager = new Zallenix.WinformsControls.ToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize) (toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            statusBar.Location = new System.Drawing.Point(0, 435);
            statusBar.Name = "statusBar";
            statusBar.Size = new System.Drawing.Size(531, 19);
            statusBar.TabIndex = 5;
            statusBar.TabStop = false;
            statusBar.Visible = false;
            // 
            // verticalRulerBar
            // 
            verticalRulerBar.Alignment = TXTextControl.RulerBarAlignment.Right;
            verticalRulerBar.Dock = System.Windows.Forms.DockStyle.Left;
            verticalRulerBar.Location = new System.Drawing.Point(0, 0);
            verticalRulerBar.Name = "verticalRulerBar";
            verticalRulerBar.Size = new System.Drawing.Size(25, 435);
            verticalRulerBar.TabIndex = 6;
            verticalRulerBar.TabStop = false;
            verticalRulerBar.Text = "Vertical Ruler Bar";
            verticalRulerBar.Visible = false;
            // 
            // horizontalRulerBar
            // 
            horizontalRulerBar.Dock = System.Windows.Forms.DockStyle.Top;
            horizontalRulerBar.Location = new System.Drawing.Point(25, 0);
            horizontalRulerBar.Name = "horizontalRulerBar";
            horizontalRulerBar.Size = new System.Drawing.Size(506, 25);
            horizontalRulerBar.TabIndex = 7;
            horizontalRulerBar.TabStop = false;
            horizontalRulerBar.Text = "Horizontal Ruler Bar";
            horizontalRulerBar.Visible = false;
            // 
            // textControl
            // 
            textControl.AcceptsTab = false;
            toolbarsManager.SetContextMenuUltra(textControl, "Context");
            textControl.Dock = System.Windows.Forms.DockStyle.Fill;
            textControl.Font = new System.Drawing.Font("Arial", 10);
            textControl.Location = new System.Drawing.Point(25, 25);
            textControl.Name = "textControl";
            textControl.Size = new System.Drawing.Size(506, 410);
            textControl.TabIndex = 0;
            textControl.InputPositionChanged += new System.EventHandler(TextControl_InputPositionChanged);
            textControl.Changed += new System.EventHandler(textControl_Changed);
            textControl.Enter += new System.EventHandler(textControl_Enter);
            textControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textControl_KeyPress);
            // 
            // wordProcessingControl_Toolbars_Dock_Area_Left
            // 
            wordProcessingControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            wordProcessingControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            wordProcessingControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            wordProcessingControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            wordProcessingControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            wordProcessingControl_Toolbars_Dock_Area_Left.Name = "wordProcessingControl_Toolbars_Dock_Area_Left";
            wordProcessingControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 454);
            wordProcessingControl_Toolbars_Dock_Area_Left.ToolbarsManager = toolbarsManager;
            // 
            // wordProcessingControl_Toolbars_Dock_Area_Right
            // 
            wordProcessingControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            wordProcessingControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            wordProcessingControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            wordProcessingControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            wordProcessingControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(531, 0);
            wordProcessingControl_Toolbars_Dock_Area_Right.Name = "wordProcessingControl_Toolbars_Dock_Area_Right";
            wordProcessingControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 454);
            wordProcessingControl_Toolbars_Dock_Area_Right.ToolbarsManager = toolbarsManager;
            // 
            // wordProcessingControl_Toolbars_Dock_Area_Top
            // 
            wordProcessingControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            wordProcessingControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            wordProcessingControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            wordProcessingControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            wordProcessingControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            wordProcessingControl_Toolbars_Dock_Area_Top.Name = "wordProcessingControl_Toolbars_Dock_Area_Top";
            wordProcessingControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(531, 0);
            wordProcessingControl_Toolbars_Dock_Area_Top.ToolbarsManager = toolbarsManager;
            // 
            // wordProcessingControl_Toolbars_Dock_Area_Bottom
            // 
            wordProcessingControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            wordProcessingControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            wordProcessingControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            wordProcessingControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            wordProcessingControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 454);
            wordProcessingControl_Toolbars_Dock_Area_Bottom.Name = "wordProcessingControl_Toolbars_Dock_Area_Bottom";
            wordProcessingControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(531, 0);
            wordProcessingControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = toolbarsManager;
            // 
            // toolbarsManager
            // 
            toolbarsManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
            toolbarsManager.DesignerFlags = 0;
            toolbarsManager.DockWithinContainer = this;
            toolbarsManager.ImageTransparentColor = System.Drawing.Color.White;
            toolbarsManager.OptionSets.Add(AlignmentOptionSet1);
            toolbarsManager.OptionSets.Add(ListOptionSet1);
            toolbarsManager.RuntimeCustomizationOptions = (Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions) ((((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowShowHide | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowIndividualHidingOfMenuButtons) | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowCreateNewOnMenus) | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowAppearanceCustomization));
            toolbarsManager.ShowFullMenusDelay = 500;
            toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {Fonts, Alignment, Bullets, Misc, File, Edit, MainMenu, View});
            toolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            toolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            toolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            toolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            toolbarsManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            toolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            toolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // Fonts
            // 
            Fonts.DockedColumn = 0;
            Fonts.DockedRow = 0;
            Fonts.FloatingSize = new System.Drawing.Size(436, 26);
            FontName.InstanceProps.Width = 111;
            FontName1.SharedProps.Caption = "FontListTool";
            FontName1.SharedProps.Category = "Formatting";
            FontSize.InstanceProps.Width = 50;
            FontSize1.SharedProps.Caption = "FontSize";
            FontSize1.SharedProps.Category = "Formatting";
            ValueListItem1.DataValue = "180";
            ValueListItem1.DisplayText = "9pt";
            ValueListItem2.DataValue = "160";
            ValueListItem2.DisplayText = "8pt";
            ValueListItem3.DataValue = "200";
            ValueListItem3.DisplayText = "10pt";
            ValueListItem4.DataValue = "220";
            ValueListItem4.DisplayText = "11pt";
            ValueListItem5.DataValue = "240";
            ValueListItem5.DisplayText = "12pt";
            ValueListItem6.DataValue = "280";
            ValueListItem6.DisplayText = "14pt";
            ValueListItem7.DataValue = "320";
            ValueListItem7.DisplayText = "16pt";
            ValueListItem8.DataValue = "360";
            ValueListItem8.DisplayText = "18pt";
            ValueListItem9.DataValue = "400";
            ValueListItem9.DisplayText = "20pt";
            ValueListItem10.DataValue = "440";
            ValueListItem10.DisplayText = "22pt";
            ValueListItem11.DataValue = "480";
            ValueListItem11.DisplayText = "24pt";
            ValueListItem12.DataValue = "520";
            ValueListItem12.DisplayText = "26pt";
            ValueListItem13.DataValue = "560";
            ValueListItem13.DisplayText = "28pt";
            ValueListItem14.DataValue = "720";
            ValueListItem14.DisplayText = "36pt";
            ValueListItem15.DataValue = "960";
            ValueListItem15.DisplayText = "48pt";
            ValueListItem16.DataValue = "1440";
            ValueListItem16.DisplayText = "72pt";
            ValueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[]
                {
                    ValueListItem1,
                    ValueListItem2,
                    ValueListItem3,
                    ValueListItem4,
                    ValueListItem5,
                    ValueListItem6,
                    ValueListItem7,
                    ValueListItem8,
                    ValueListItem9,
                    ValueListItem10,
                    ValueListItem11,
                    ValueListItem12,
                    ValueListItem13,
                    ValueListItem14,
                    ValueListItem15,
                    ValueListItem16
                });
            FontSize1.ValueList = ValueList1;
            Fonts.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {FontName, FontSize, Bold, Italic, Underline, Strikeout1});
            Fonts.Text = "Fonts";
            Fonts.Visible = false;
            // 
            // Bold1
            // 
            Bold1_image.Image = Zallenix.WordProcessing.Properties.Resources.Bold;
            Bold1.SharedProps.AppearancesSmall.Appearance = Bold1_image;
            Bold1.SharedProps.Caption = "Bold";
            Bold1.SharedProps.Category = "Formatting";
            Bold1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
            Bold.InstanceProps.IsFirstInGroup = true;
            // 
            // Italic1
            // 
            Italic1_image.Image = Zallenix.WordProcessing.Properties.Resources.Italic;
            Italic1.SharedProps.AppearancesSmall.Appearance = Italic1_image;
            Italic1.SharedProps.Caption = "Italic";
            Italic1.SharedProps.Category = "Formatting";
            Italic1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            // 
            // Underline1
            // 
            Underline1_image.Image = Zallenix.WordProcessing.Properties.Resources.Underline;
            Underline1.SharedProps.AppearancesSmall.Appearance = Underline1_image;
            Underline1.SharedProps.Caption = "Underline";
            Underline1.SharedProps.Category = "Formatting";
            Underline1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
            // 
            // Strikeout
            // 
            Strikeout_image.Image = Zallenix.WordProcessing.Properties.Resources.StrikeOut;
            Strikeout.SharedProps.AppearancesSmall.Appearance = Strikeout_image;
            Strikeout.SharedProps.Caption = "Strikeout";
            Strikeout.SharedProps.Category = "Formatting";
            // 
            // Alignment
            // 
            Alignment.DockedColumn = 0;
            Alignment.DockedRow = 0;
            Alignment.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {LeftJustify, CenterJustify, RightJustify, FullJustify});
            Alignment.Text = "Alignment";
            Alignment.Visible = false;
            // 
            // LeftJustify1
            // 
            LeftJustify1_image.Image = Zallenix.WordProcessing.Properties.Resources.AlignLeft;
            LeftJustify1.SharedProps.AppearancesSmall.Appearance = LeftJustify1_image;
            LeftJustify1.SharedProps.Caption = "Left Justify";
            LeftJustify1.SharedProps.Category = "Formatting";
            LeftJustify1.OptionSetKey = "AlignmentOptionSet";
            // 
            // CeneterJustify1
            // 
            CeneterJustify1_image.Image = Zallenix.WordProcessing.Properties.Resources.AlignCenter;
            CeneterJustify1.SharedProps.AppearancesSmall.Appearance = CeneterJustify1_image;
            CeneterJustify1.SharedProps.Caption = "Center Justify";
            CeneterJustify1.SharedProps.Category = "Formatting";
            CeneterJustify1.OptionSetKey = "AlignmentOptionSet";
            // 
            // RightJustify1
            // 
            RightJustify1_image.Image = Zallenix.WordProcessing.Properties.Resources.AlignRight;
            RightJustify1.SharedProps.AppearancesSmall.Appearance = RightJustify1_image;
            RightJustify1.SharedProps.Caption = "Right Justify";
            RightJustify1.SharedProps.Category = "Formatting";
            RightJustify1.OptionSetKey = "AlignmentOptionSet";
            // 
            // FullJustify1
            // 
            FullJustify1_image.Image = Zallenix.WordProcessing.Properties.Resources.AlignFull;
            FullJustify1.SharedProps.AppearancesSmall.Appearance = FullJustify1_image;
            FullJustify1.SharedProps.Caption = "Full Alignment";
            FullJustify1.SharedProps.Category = "Formatting";
            FullJustify1.OptionSetKey = "AlignmentOptionSet";
            // 
            // Bullets
            // 
            Bullets.DockedColumn = 0;
            Bullets.DockedRow = 2;
            Bullets.FloatingSize = new System.Drawing.Size(154, 26);
            Bullets.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {BulletList, NumberedList});
            Bullets.Text = "Bullets";
            Bullets.Visible = false;
            // 
            // BulletList1
            // 
            BulletList1_image.Image = Zallenix.WordProcessing.Properties.Resources.BulletedList;
            BulletList1.SharedProps.AppearancesSmall.Appearance = BulletList1_image;
            BulletList1.SharedProps.Caption = "Bullet List";
            BulletList1.SharedProps.Category = "Formatting";
            BulletList1.OptionSetKey = "ListOptionSet";
            // 
            // NumberedList1
            // 
            NumberedList1_image.Image = Zallenix.WordProcessing.Properties.Resources.NumberedList;
            NumberedList1.SharedProps.AppearancesSmall.Appearance = NumberedList1_image;
            NumberedList1.SharedProps.Caption = "Numbered List";
            NumberedList1.SharedProps.Category = "Formatting";
            NumberedList1.OptionSetKey = "ListOptionSet";
            // 
            // Misc
            // 
            Misc.DockedColumn = 0;
            Misc.DockedRow = 3;
            Spellcheck.InstanceProps.IsFirstInGroup = true;
            Misc.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {Spellcheck, Thesaurus});
            Misc.Text = "Misc";
            Misc.Visible = false;
            // 
            // File
            // 
            File.DockedColumn = 0;
            File.DockedRow = 0;
            File.FloatingSize = new System.Drawing.Size(206, 26);
            File.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {New, Open, Save, Print});
            File.Text = "File";
            File.Visible = false;
            // 
            // Edit
            // 
            Edit.DockedColumn = 0;
            Edit.DockedRow = 0;
            Undo.InstanceProps.IsFirstInGroup = true;
            Edit.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {Cut, Copy, Paste, Undo, Redo});
            Edit.Text = "Edit";
            Edit.Visible = false;
            // 
            // MainMenu
            // 
            MainMenu.DockedColumn = 0;
            MainMenu.DockedRow = 0;
            MainMenu.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {File1, Edit1, View1, Format, Tools});
            MainMenu.Text = "Main Menu";
            MainMenu.Visible = false;
            // 
            // View
            // 
            View.DockedColumn = 1;
            View.DockedRow = 3;
            View.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {Zoom, NomalDisplay, FullScreenDispaly});
            View.Text = "View";
            View.Visible = false;
            // 
            // Zoom1
            // 
            ValueListItem17.DataValue = "50";
            ValueListItem17.DisplayText = "50%";
            ValueListItem18.DataValue = "75";
            ValueListItem18.DisplayText = "75%";
            ValueListItem19.DataValue = "100";
            ValueListItem19.DisplayText = "100%";
            ValueListItem20.DataValue = "150";
            ValueListItem20.DisplayText = "150%";
            ValueListItem21.DataValue = "200";
            ValueListItem21.DisplayText = "200%";
            ValueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {ValueListItem17, ValueListItem18, ValueListItem19, ValueListItem20, ValueListItem21});
            Zoom1.ValueList = ValueList2;
            Zoom1.SharedProps.Caption = "Zoom";
            Zoom1.SharedProps.Category = "View";
            // 
            // ControlChars
            // 
            ControlChars.ValueList = ValueList3;
            ControlChars.SharedProps.Caption = "Reveal Special Characters";
            // 
            // Tabs
            // 
            Tabs.SharedProps.Caption = "Tabs";
            Tabs.ValueList = ValueList4;
            // 
            // NEW1
            // 
            NEW1_image.Image = Zallenix.WordProcessing.Properties.Resources.New;
            NEW1.SharedProps.AppearancesSmall.Appearance = NEW1_image;
            NEW1.SharedProps.Caption = "New";
            // 
            // Open1
            // 
            Open1_image.Image = Zallenix.WordProcessing.Properties.Resources.Open;
            Open1.SharedProps.AppearancesSmall.Appearance = Open1_image;
            Open1.SharedProps.Caption = "Open";
            // 
            // Save1
            // 
            Save1_image.Image = Zallenix.WordProcessing.Properties.Resources.Save;
            Save1.SharedProps.AppearancesSmall.Appearance = Save1_image;
            Save1.SharedProps.Caption = "Save";
            Save1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            // 
            // SaveAs
            // 
            SaveAs.SharedProps.Caption = "Save As";
            // 
            // Cut1
            // 
            Cut1_image.Image = Zallenix.WordProcessing.Properties.Resources.Cut;
            Cut1.SharedProps.AppearancesSmall.Appearance = Cut1_image;
            Cut1.SharedProps.Caption = "Cut";
            Cut1.SharedProps.Category = "Editing";
            Cut1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            // 
            // Copy1
            // 
            Copy1_image.Image = Zallenix.WordProcessing.Properties.Resources.Copy;
            Copy1.SharedProps.AppearancesSmall.Appearance = Copy1_image;
            Copy1.SharedProps.Caption = "Copy";
            Copy1.SharedProps.Category = "Formatting";
            Copy1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            // 
            // Paste1
            // 
            Paste1_image.Image = Zallenix.WordProcessing.Properties.Resources.Paste;
            Paste1.SharedProps.AppearancesSmall.Appearance = Paste1_image;
            Paste1.SharedProps.Caption = "Paste";
            Paste1.SharedProps.Category = "Editing";
            Paste1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            // 
            // SelectAll
            // 
            SelectAll.SharedProps.Caption = "Select All";
            SelectAll.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            // 
            // Find
            // 
            Find.SharedProps.Caption = "Find";
            Find.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            // 
            // FindNext
            // 
            FindNext.SharedProps.Caption = "Find Next";
            // 
            // Replace
            // 
            Replace.SharedProps.Caption = "Replace";
            Replace.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
            // 
            // Undo1
            // 
            Undo1_image.Image = Zallenix.WordProcessing.Properties.Resources.Undo;
            Undo1.SharedProps.AppearancesSmall.Appearance = Undo1_image;
            Undo1.SharedProps.Caption = "Undo";
            Undo1.SharedProps.Category = "Editing";
            Undo1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            // 
            // Redo1
            // 
            Redo1_image.Image = Zallenix.WordProcessing.Properties.Resources.Redo;
            Redo1.SharedProps.AppearancesSmall.Appearance = Redo1_image;
            Redo1.SharedProps.Caption = "Redo";
            Redo1.SharedProps.Category = "Editing";
            Redo1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            // 
            // Thesaurus1
            // 
            Thesaurus1_image.Image = Zallenix.WordProcessing.Properties.Resources.Thesaurus;
            Thesaurus1.SharedProps.AppearancesSmall.Appearance = Thesaurus1_image;
            Thesaurus1.SharedProps.Caption = "Thesaurus";
            Thesaurus1.SharedProps.Category = "Tools";
            // 
            // Spellcheck1
            // 
            Spellcheck1_image.Image = Zallenix.WordProcessing.Properties.Resources.SpellCheck;
            Spellcheck1.SharedProps.AppearancesSmall.Appearance = Spellcheck1_image;
            Spellcheck1.SharedProps.Caption = "Spell Check";
            Spellcheck1.SharedProps.Category = "Tools";
            // 
            // FileMenu
            // 
            FileMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            FileMenu.SharedProps.Caption = "&File";
            FileMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {New1, Open2, Save2, SaveAs1, Print1});
            // 
            // EditMenu
            // 
            EditMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            EditMenu.SharedProps.Caption = "&Edit";
            Undo2.InstanceProps.IsFirstInGroup = true;
            Find1.InstanceProps.IsFirstInGroup = true;
            EditMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {Cut2, Copy2, Paste2, SelectAll1, Undo2, Redo2, Find1, FindNext1, Replace1});
            // 
            // Format1
            // 
            Format1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            Format1.SharedProps.Caption = "&Format";
            BullletList.InstanceProps.IsFirstInGroup = true;
            Format1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {RightJustify2, CenterJustify2, LeftJustify2, BullletList, NumberedList2});
            // 
            // Tools1
            // 
            Tools1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            Tools1.SharedProps.Caption = "&Tools";
            Spellcheck2.InstanceProps.IsFirstInGroup = true;
            Tools1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {Spellcheck2, Thesaurus2});
            // 
            // Print2
            // 
            Print2_image1.Image = Zallenix.WordProcessing.Properties.Resources.Print;
            Print2.SharedProps.AppearancesLarge.Appearance = Print2_image1;
            Print2_image.Image = Zallenix.WordProcessing.Properties.Resources.Print;
            Print2.SharedProps.AppearancesSmall.Appearance = Print2_image;
            Print2.SharedProps.Caption = "Print";
            Print2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            // 
            // FullScreen
            // 
            FullScreen_image.Image = Zallenix.WordProcessing.Properties.Resources.FullScreenDisplay;
            FullScreen.SharedProps.AppearancesSmall.Appearance = FullScreen_image;
            FullScreen.SharedProps.Caption = "Full Screen Display";
            FullScreen.SharedProps.Category = "View";
            FullScreen.SharedProps.Shortcut = System.Windows.Forms.Shortcut.Ctrl2;
            // 
            // Context
            // 
            Context.SharedProps.Caption = "Context";
            Undo3.InstanceProps.IsFirstInGroup = true;
            Find2.InstanceProps.IsFirstInGroup = true;
            Spellcheck3.InstanceProps.IsFirstInGroup = true;
            FullScreen1.InstanceProps.IsFirstInGroup = true;
            Generic1.InstanceProps.IsFirstInGroup = true;
            Context.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {Cut3, Copy3, Paste3, SelectAll2, InsertDateTime, Undo3, Redo3, Find2, FindNext2, Replace2, Spellcheck3, Thesaurus3, FullScreen1, Popup4, Normal, Generic1, Generic2});
            // 
            // Normal1
            // 
            Normal1_image.Image = Zallenix.WordProcessing.Properties.Resources.NormalDisplay;
            Normal1.SharedProps.AppearancesSmall.Appearance = Normal1_image;
            Normal1.SharedProps.Caption = "Normal Display";
            Normal1.SharedProps.Category = "View";
            Normal1.SharedProps.Enabled = false;
            Normal1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.Ctrl1;
            // 
            // ViewMenu
            // 
            ViewMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            ViewMenu.SharedProps.Caption = "&View";
            ViewMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {Zoom3, NormalDisplayView, PopupDisplayView, FullScreenDisplayView});
            // 
            // NavigateMenu
            // 
            NavigateMenu.SharedProps.Caption = "&Navigate";
            // 
            // PopupDisplay
            // 
            PopupDisplay.SharedProps.Caption = "Popup Display";
            PopupDisplay.SharedProps.Category = "View";
            PopupDisplay.SharedProps.Enabled = false;
            PopupDisplay.SharedProps.Shortcut = System.Windows.Forms.Shortcut.Ctrl3;
            // 
            // DateTimeTool1
            // 
            DateTimeTool1.SharedProps.Caption = "Date/Time";
            DateTimeTool1.SharedProps.Enabled = false;
            DateTimeTool1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            DateTimeTool1.SharedProps.Visible = false;
            // 
            // Generic1Tool
            // 
            Generic1Tool.SharedProps.Caption = "Generic1";
            Generic1Tool.SharedProps.Enabled = false;
            Generic1Tool.SharedProps.Visible = false;
            // 
            // Generic2Tool
            // 
            Generic2Tool.SharedProps.Caption = "Generic2";
            Generic2Tool.SharedProps.Enabled = false;
            Generic2Tool.SharedProps.Visible = false;
            toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[]
                {
                    FontName1,
                    FontSize1,
                    Bold1,
                    Italic1,
                    Underline1,
                    LeftJustify1,
                    CeneterJustify1,
                    RightJustify1,
                    FullJustify1,
                    BulletList1,
                    NumberedList1,
                    Zoom1,
                    ControlChars,
                    Tabs,
                    NEW1,
                    Open1,
                    Save1,
                    SaveAs,
                    Cut1,
                    Copy1,
                    Paste1,
                    SelectAll,
                    Find,
                    FindNext,
                    Replace,
                    Strikeout,
                    Undo1,
                    Redo1,
                    Thesaurus1,
                    Spellcheck1,
                    FileMenu,
                    EditMenu,
                    Format1,
                    Tools1,
                    Print2,
                    FullScreen,
                    Context,
                    Normal1,
                    ViewMenu,
                    NavigateMenu,
                    PopupDisplay,
                    DateTimeTool1,
                    Generic1Tool,
                    Generic2Tool
                });
            toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ToolbarsManager_ToolClick);
            toolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(toolbarsManager_ToolValueChanged);
            AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(textControl);
            Controls.Add(horizontalRulerBar);
            Controls.Add(verticalRulerBar);
            Controls.Add(statusBar);
            Controls.Add(wordProcessingControl_Toolbars_Dock_Area_Left);
            Controls.Add(wordProcessingControl_Toolbars_Dock_Area_Right);
            Controls.Add(wordProcessingControl_Toolbars_Dock_Area_Top);
            Controls.Add(wordProcessingControl_Toolbars_Dock_Area_Bottom);
            Name = "WordProcessingControl";
            Size = new System.Drawing.Size(531, 454);
            Load += new System.EventHandler(WordProcessingControl_Load);
            Resize += new System.EventHandler(WordProcessingControl_Resize);
            ((System.ComponentModel.ISupportInitialize) (toolbarsManager)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
