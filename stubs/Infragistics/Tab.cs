// Stand-in for Infragistics.Win.UltraWinTabControl: a TabControl with keyed tabs and one shared
// page of controls that is shown on whichever tab is selected. Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>The page whose controls every tab shows.</summary>
    public partial class UltraTabSharedControlsPage : Panel
    {
        public UltraTabSharedControlsPage() { Dock = DockStyle.Fill; }
    }

    /// <summary>One tab: a key and a caption over a TabPage.</summary>
    public partial class UltraTab
    {
        internal readonly TabPage Page;
        internal UltraTab(TabPage page) { Page = page; }
        public string Key { get { return Page.Name; } set { Page.Name = value; } }
        public string Text { get { return Page.Text; } set { Page.Text = value; } }
        public int Index { get { return Page.Parent is TabControl ? ((TabControl)Page.Parent).TabPages.IndexOf(Page) : -1; } }
        /// <summary>
        /// Visible is read-only here and only tells whether the tab's page sits in a control; in
        /// Infragistics, setting it hides or shows the tab.
        /// </summary>
        public bool Visible { get { return Page.Parent != null; } }
        public object Tag { get { return Page.Tag; } set { Page.Tag = value; } }
        public override bool Equals(object obj) { UltraTab t = obj as UltraTab; return t != null && t.Page == Page; }
        public override int GetHashCode() { return Page.GetHashCode(); }
    }

    public partial class UltraTabsCollection : IEnumerable
    {
        private readonly UltraTabControl _owner;
        internal UltraTabsCollection(UltraTabControl owner) { _owner = owner; }
        public int Count { get { return _owner.TabPages.Count; } }
        public UltraTab this[int index] { get { return new UltraTab(_owner.TabPages[index]); } }
        public UltraTab this[string key]
        {
            get
            {
                foreach (TabPage p in _owner.TabPages) if (p.Name == key) return new UltraTab(p);
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public bool Exists(string key) { foreach (TabPage p in _owner.TabPages) if (p.Name == key) return true; return false; }

        /// <summary>Adds a tab; keys are unique within the control.</summary>
        public UltraTab Add(string key, string text)
        {
            if (key != null && Exists(key)) throw new ArgumentException("Key already exists: " + key, "key");
            TabPage page = new TabPage(text);
            page.Name = key;
            _owner.TabPages.Add(page);
            _owner.PlaceSharedPage();
            return new UltraTab(page);
        }
        public void Clear() { _owner.TabPages.Clear(); }
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }

    public partial class SharedControlsCollection : IEnumerable
    {
        /// <summary>
        /// Controls are only listed here and never added to any page, so one appears on the tabs
        /// only if it is also a child of the shared page; in Infragistics the shared controls are
        /// shown on every tab.
        /// </summary>
        private readonly List<Control> _controls = new List<Control>();
        public int Count { get { return _controls.Count; } }
        public Control this[int index] { get { return _controls[index]; } }
        public void AddRange(Control[] controls) { _controls.AddRange(controls); }
        public void Add(Control control) { _controls.Add(control); }
        public IEnumerator GetEnumerator() { return _controls.GetEnumerator(); }
    }

    public partial class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    /// <summary>A TabControl of keyed tabs sharing one page of controls.</summary>
    public partial class UltraTabControl : TabControl, ISupportInitialize
    {
        private readonly UltraTabsCollection _tabs;
        private readonly SharedControlsCollection _shared = new SharedControlsCollection();
        private UltraTabSharedControlsPage _sharedPage;

        public UltraTabControl() { _tabs = new UltraTabsCollection(this); }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get { return _tabs; } }
        public SharedControlsCollection SharedControls { get { return _shared; } }
        public Appearance ActiveTabAppearance { get; set; }
        public Appearance Appearance { get; set; }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return _sharedPage; }
            set { _sharedPage = value; PlaceSharedPage(); }
        }

        public new UltraTab SelectedTab
        {
            get { return base.SelectedTab == null ? null : new UltraTab(base.SelectedTab); }
            set { base.SelectedTab = value == null ? null : value.Page; }
        }

        /// <summary>Moves the shared page onto the selected tab.</summary>
        internal void PlaceSharedPage()
        {
            TabPage page = base.SelectedTab;
            if (page == null && TabPages.Count > 0) page = TabPages[0];
            if (_sharedPage == null || page == null || _sharedPage.Parent == page) return;
            _sharedPage.Dock = DockStyle.Fill;
            page.Controls.Add(_sharedPage);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            PlaceSharedPage();
            if (SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs(SelectedTab));
        }

        protected override Control.ControlCollection CreateControlsInstance() { return new UltraTabControlCollection(this); }

        /// <summary>Child list of the control: the shared page is kept aside rather than made a tab.</summary>
        private class UltraTabControlCollection : TabControl.ControlCollection
        {
            private readonly UltraTabControl _owner;
            public UltraTabControlCollection(UltraTabControl owner) : base(owner) { _owner = owner; }
            public override void Add(Control value)
            {
                UltraTabSharedControlsPage page = value as UltraTabSharedControlsPage;
                if (page != null) { _owner.SharedControlsPage = page; return; }
                base.Add(value);
            }
        }

        public void BeginInit() { }
        public void EndInit() { PlaceSharedPage(); }
    }
}
