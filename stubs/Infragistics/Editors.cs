// Stand-in for Infragistics.Win.UltraWinEditors (text, option set, numeric, date, combo and
// picker editors), each over the nearest WinForms control, written from the callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraTextEditor : System.Windows.Forms.TextBox, ISupportInitialize
    {
        public UltraTextEditor() { }
        public bool AlwaysInEditMode { get; set; }
        /// <summary>
        /// The appearance is only stored and never applied to the box, unlike Infragistics, where
        /// an Appearance sets the editor's colors and font.
        /// </summary>
        public Appearance Appearance { get; set; }

        /// <summary>Border of the editor: None shows none, any other style a single line.</summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        private UIElementBorderStyle _borderStyle = UIElementBorderStyle.Default;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel of radio buttons, one per item; the checked item is the value.</summary>
    public partial class UltraOptionSet : Panel, ISupportInitialize
    {
        private readonly ValueListItemsCollection _items = new ValueListItemsCollection();
        private int _checkedIndex = -1;
        private int _spacing;
        private UIElementBorderStyle _borderStyle = UIElementBorderStyle.Default;
        private bool _rebuilding;
        private bool _initializing;

        public UltraOptionSet()
        {
            _items.Changed += delegate { if (!_initializing) _checkedIndex = -1; Rebuild(); };
        }

        public event EventHandler ValueChanged;

        public ValueListItemsCollection Items { get { return _items; } }

        public int ItemSpacingVertical
        {
            get { return _spacing; }
            set { _spacing = value; Rebuild(); }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public int CheckedIndex
        {
            get { return _checkedIndex; }
            set
            {
                // Between BeginInit and EndInit the index is held, as the designer sets it before the items.
                if (_initializing) { _checkedIndex = value; return; }
                if (value < -1 || value >= _items.Count) throw new ArgumentOutOfRangeException("value");
                if (_checkedIndex == value) return;
                _checkedIndex = value;
                _rebuilding = true;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                _rebuilding = false;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public ValueListItem CheckedItem
        {
            get { return _checkedIndex < 0 ? null : _items[_checkedIndex]; }
            set { CheckedIndex = value == null ? -1 : _items.IndexOf(value); }
        }

        /// <summary>The DataValue of the checked item; setting it checks the item with that value.</summary>
        public object Value
        {
            get { return CheckedItem == null ? null : CheckedItem.DataValue; }
            set
            {
                int index = -1;
                for (int i = 0; i < _items.Count; i++)
                    if (Equals(_items[i].DataValue, value)) { index = i; break; }
                CheckedIndex = index;
            }
        }

        public override string Text
        {
            get { return CheckedItem == null ? "" : CheckedItem.DisplayText; }
            set { }
        }

        private void Rebuild()
        {
            _rebuilding = true;
            SuspendLayout();
            Controls.Clear();
            int top = 0, left = 2, columnWidth = 0;
            for (int i = 0; i < _items.Count; i++)
            {
                RadioButton rb = new RadioButton();
                rb.Text = _items[i].DisplayText;
                rb.AutoSize = true;
                // An option that does not fit below the last one starts a new column beside it.
                if (top > 0 && top + rb.PreferredSize.Height > ClientSize.Height)
                {
                    left += columnWidth + _spacing;
                    top = 0;
                    columnWidth = 0;
                }
                columnWidth = Math.Max(columnWidth, rb.PreferredSize.Width);
                rb.Location = new Point(left, top);
                rb.Checked = i == _checkedIndex;
                int index = i;
                rb.CheckedChanged += delegate { if (!_rebuilding && rb.Checked) CheckedIndex = index; };
                Controls.Add(rb);
                top += rb.PreferredSize.Height + _spacing;
            }
            ResumeLayout();
            _rebuilding = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!_initializing && _items.Count > 1) Rebuild();
        }

        public void BeginInit() { _initializing = true; }

        /// <summary>Checks the held index among the items now present, without raising ValueChanged.</summary>
        public void EndInit()
        {
            _initializing = false;
            if (_checkedIndex < -1 || _checkedIndex >= _items.Count) throw new ArgumentOutOfRangeException("CheckedIndex");
            Rebuild();
        }
    }

    public partial class UltraNumericEditor : NumericUpDown, ISupportInitialize
    {
        public UltraNumericEditor() { Maximum = decimal.MaxValue; Minimum = decimal.MinValue; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class UltraCurrencyEditor : NumericUpDown
    {
        public UltraCurrencyEditor() { DecimalPlaces = 2; Maximum = decimal.MaxValue; Minimum = decimal.MinValue; }
    }

    public partial class UltraDateTimeEditor : DateTimePicker
    {
        public UltraDateTimeEditor() { }

        /// <summary>The date as an object; null or a non-date leaves the picker as it is.</summary>
        public new object Value
        {
            get { return base.Value; }
            // The getter always gives a DateTime here, so the editor can never be empty, unlike
            // Infragistics, whose date editor can hold null and then shows no date.
            set { if (value is DateTime) base.Value = (DateTime)value; }
        }
    }

    public partial class UltraComboEditor : System.Windows.Forms.ComboBox, ISupportInitialize
    {
        public UltraComboEditor() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class UltraTimeZoneEditor : System.Windows.Forms.ComboBox, ISupportInitialize
    {
        public UltraTimeZoneEditor()
        {
            foreach (TimeZoneInfo tz in TimeZoneInfo.GetSystemTimeZones()) Items.Add(tz.DisplayName);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class UltraColorPicker : System.Windows.Forms.ComboBox
    {
        public UltraColorPicker()
        {
            foreach (KnownColor c in Enum.GetValues(typeof(KnownColor))) Items.Add(c.ToString());
        }
    }

    public partial class UltraFontNameEditor : System.Windows.Forms.ComboBox
    {
        public UltraFontNameEditor()
        {
            foreach (FontFamily f in FontFamily.Families) Items.Add(f.Name);
        }
    }

    public partial class UltraTrackBar : System.Windows.Forms.TrackBar
    {
        public UltraTrackBar() { }
    }

    public partial class UltraCheckEditor : System.Windows.Forms.CheckBox
    {
        public UltraCheckEditor() { }
        /// <summary>
        /// As on the text editor, the appearance is only stored and not applied, unlike
        /// Infragistics, where it changes how the check editor is drawn.
        /// </summary>
        public Appearance Appearance { get; set; }
    }
}

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
    /// <summary>A combo whose text is a number; an arithmetic expression typed in is worked out on leaving.</summary>
    public partial class UltraCalculatorDropDown : System.Windows.Forms.ComboBox
    {
        public UltraCalculatorDropDown() { }

        protected override void OnValidating(CancelEventArgs e)
        {
            try
            {
                object v = new System.Data.DataTable().Compute(Text, null);
                if (v != null && v != DBNull.Value) Text = Convert.ToString(v);
            }
            catch (Exception) { }
            base.OnValidating(e);
        }
    }
}
