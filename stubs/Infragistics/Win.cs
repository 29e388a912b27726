// Stand-in for Infragistics.Win (shared appearance, value list and UI element types), written
// from the callers in this repository. Not the vendor library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Inset, Raised }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
    public enum GradientStyle { Default, None, Horizontal, Vertical }
    public enum GradientAlignment { Default, Element, Client, Form }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed }
    public enum TextTrimming { Default, None, EllipsisCharacter }

    /// <summary>Font settings of an appearance.</summary>
    public partial class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public string BoldAsString
        {
            get { return Bold.ToString(); }
            set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        }
    }

    /// <summary>Colours, image and text layout that a control or an item paints with.</summary>
    public partial class Appearance
    {
        private FontData _fontData = new FontData();
        public Appearance() { }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public object Image { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Alpha ForegroundAlpha { get; set; }
        public Alpha ImageAlpha { get; set; }
        public Alpha ImageBackgroundAlpha { get; set; }
        public FontData FontData { get { return _fontData; } }

        /// <summary>The image as a bitmap, or null.</summary>
        internal Image GetImage() { return Image as Image; }
    }

    /// <summary>One choice of a value list: a stored value and the text shown for it.</summary>
    public partial class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() { return DisplayText ?? (DataValue == null ? "" : DataValue.ToString()); }
    }

    /// <summary>Ordered items of a value list or option set; raises Changed when it changes.</summary>
    public partial class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> _items = new List<ValueListItem>();
        internal event EventHandler Changed;
        public int Count { get { return _items.Count; } }
        public ValueListItem this[int index] { get { return _items[index]; } }
        public ValueListItem Add(ValueListItem item) { _items.Add(item); OnChanged(); return item; }
        public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }
        public void AddRange(ValueListItem[] items) { _items.AddRange(items); OnChanged(); }
        public void Clear() { _items.Clear(); OnChanged(); }
        public int IndexOf(ValueListItem item) { return _items.IndexOf(item); }
        public IEnumerator<ValueListItem> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>A keyed list of value list items.</summary>
    public partial class ValueList : IEnumerable
    {
        private readonly ValueListItemsCollection _items = new ValueListItemsCollection();
        public ValueList() { }
        public ValueList(int key) { Key = key; }
        public int Key { get; set; }
        public ValueListItemsCollection ValueListItems { get { return _items; } }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>A part of a control's surface, with the objects it shows (its context).</summary>
    public partial class UIElement
    {
        private readonly List<UIElement> _children = new List<UIElement>();
        private readonly List<object> _context = new List<object>();
        public UIElement() { }
        public UIElement(params object[] context) { if (context != null) _context.AddRange(context); }
        public List<UIElement> ChildElements { get { return _children; } }
        public Rectangle Rect { get; set; }

        /// <summary>The object of the given type that this element shows, or null.</summary>
        public object GetContext(Type type)
        {
            foreach (object o in _context)
                if (o != null && type.IsInstanceOfType(o)) return o;
            return null;
        }
    }

    public partial class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; private set; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);
}
