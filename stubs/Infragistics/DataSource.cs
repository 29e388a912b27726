// Stand-in for Infragistics.Win.UltraWinDataSource: a bindable list of rows whose cell values are
// asked of the owner through CellDataRequested and written back through CellDataUpdating /
// CellDataUpdated (virtual mode). Written from the callers in this repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    public partial class UltraDataColumn
    {
        public UltraDataColumn() : this("") { }
        public UltraDataColumn(string key) { Key = key; DataType = typeof(string); }
        public string Key { get; set; }
        public Type DataType { get; set; }
        public DefaultableBoolean ReadOnly { get; set; }
    }

    public partial class UltraDataColumnsCollection : IEnumerable
    {
        private readonly List<UltraDataColumn> _columns = new List<UltraDataColumn>();
        internal event EventHandler Changed;
        public int Count { get { return _columns.Count; } }
        public UltraDataColumn this[int index] { get { return _columns[index]; } }
        public UltraDataColumn this[string key]
        {
            get
            {
                foreach (UltraDataColumn c in _columns) if (c.Key == key) return c;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public UltraDataColumn Add(string key) { return Add(key, typeof(string)); }
        public UltraDataColumn Add(string key, Type dataType)
        {
            UltraDataColumn c = new UltraDataColumn(key);
            c.DataType = dataType;
            _columns.Add(c);
            OnChanged();
            return c;
        }
        public void AddRange(object[] columns) { foreach (object c in columns) _columns.Add((UltraDataColumn)c); OnChanged(); }
        public void Clear() { _columns.Clear(); OnChanged(); }
        public IEnumerator GetEnumerator() { return _columns.GetEnumerator(); }
        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public partial class UltraDataBand
    {
        private readonly UltraDataColumnsCollection _columns = new UltraDataColumnsCollection();
        public UltraDataColumnsCollection Columns { get { return _columns; } }
    }

    /// <summary>A row of the data source; values come from the owner and are cached until reset.</summary>
    public partial class UltraDataRow
    {
        internal readonly Dictionary<string, object> Cache = new Dictionary<string, object>();
        internal UltraDataSource Owner;
        public object Tag { get; set; }
        public int Index { get { return Owner == null ? -1 : Owner.Rows.IndexOf(this); } }
        public void ResetCachedValues() { Cache.Clear(); if (Owner != null) Owner.RaiseChanged(ListChangedType.ItemChanged, Index); }

        /// <summary>The value of the column, asked of the owner when not cached.</summary>
        public object this[string key] { get { return Owner.GetCellValue(this, Owner.Band.Columns[key]); } }
    }

    public partial class UltraDataRowsCollection : IEnumerable
    {
        private readonly List<UltraDataRow> _rows = new List<UltraDataRow>();
        private readonly UltraDataSource _owner;
        internal UltraDataRowsCollection(UltraDataSource owner) { _owner = owner; }
        public int Count { get { return _rows.Count; } }
        public UltraDataRow this[int index] { get { return _rows[index]; } }
        public UltraDataRow Add()
        {
            UltraDataRow row = new UltraDataRow();
            row.Owner = _owner;
            _rows.Add(row);
            _owner.RaiseChanged(ListChangedType.ItemAdded, _rows.Count - 1);
            return row;
        }
        public void Clear() { _rows.Clear(); _owner.RaiseChanged(ListChangedType.Reset, -1); }
        public void Remove(UltraDataRow row)
        {
            int i = _rows.IndexOf(row);
            if (i < 0) return;
            _rows.RemoveAt(i);
            _owner.RaiseChanged(ListChangedType.ItemDeleted, i);
        }
        public int IndexOf(UltraDataRow row) { return _rows.IndexOf(row); }
        internal List<UltraDataRow> List { get { return _rows; } }
        public IEnumerator GetEnumerator() { return _rows.GetEnumerator(); }
    }

    public partial class CellDataRequestedEventArgs : EventArgs
    {
        public CellDataRequestedEventArgs(UltraDataRow row, UltraDataColumn column) { Row = row; Column = column; }
        public UltraDataRow Row { get; private set; }
        public UltraDataColumn Column { get; private set; }
        public object Data { get; set; }
    }

    public partial class CellDataUpdatingEventArgs : CancelEventArgs
    {
        public CellDataUpdatingEventArgs(UltraDataRow row, UltraDataColumn column, object newValue) { Row = row; Column = column; NewValue = newValue; }
        public UltraDataRow Row { get; private set; }
        public UltraDataColumn Column { get; private set; }
        public object NewValue { get; set; }
    }

    public partial class CellDataUpdatedEventArgs : EventArgs
    {
        public CellDataUpdatedEventArgs(UltraDataRow row, UltraDataColumn column, object newValue) { Row = row; Column = column; NewValue = newValue; }
        public UltraDataRow Row { get; private set; }
        public UltraDataColumn Column { get; private set; }
        public object NewValue { get; private set; }
    }

    public delegate void CellDataRequestedEventHandler(object sender, CellDataRequestedEventArgs e);
    public delegate void CellDataUpdatingEventHandler(object sender, CellDataUpdatingEventArgs e);
    public delegate void CellDataUpdatedEventHandler(object sender, CellDataUpdatedEventArgs e);

    /// <summary>Column of the data source seen by a bound grid: reads and writes go through the owner.</summary>
    internal class UltraDataPropertyDescriptor : PropertyDescriptor
    {
        private readonly UltraDataSource _owner;
        private readonly UltraDataColumn _column;
        public UltraDataPropertyDescriptor(UltraDataSource owner, UltraDataColumn column) : base(column.Key, null) { _owner = owner; _column = column; }
        public override Type ComponentType { get { return typeof(UltraDataRow); } }
        public override bool IsReadOnly { get { return _column.ReadOnly == DefaultableBoolean.True; } }
        public override Type PropertyType { get { return _column.DataType ?? typeof(string); } }
        public override bool CanResetValue(object component) { return false; }
        public override object GetValue(object component) { return _owner.GetCellValue((UltraDataRow)component, _column); }
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { _owner.SetCellValue((UltraDataRow)component, _column, value); }
        public override bool ShouldSerializeValue(object component) { return false; }
    }

    /// <summary>Rows and columns whose values the owner supplies on request; bindable as a grid's DataSource.</summary>
    public partial class UltraDataSource : Component, IBindingList, ITypedList, ISupportInitialize
    {
        private readonly UltraDataBand _band = new UltraDataBand();
        private readonly UltraDataRowsCollection _rows;

        public UltraDataSource()
        {
            _rows = new UltraDataRowsCollection(this);
            AllowAdd = true;
            AllowDelete = true;
            _band.Columns.Changed += delegate { RaiseChanged(ListChangedType.PropertyDescriptorAdded, -1); };
        }
        public UltraDataSource(IContainer container) : this() { if (container != null) container.Add(this); }

        public event CellDataRequestedEventHandler CellDataRequested;
        public event CellDataUpdatingEventHandler CellDataUpdating;
        public event CellDataUpdatedEventHandler CellDataUpdated;
        public event ListChangedEventHandler ListChanged;

        public UltraDataBand Band { get { return _band; } }
        public UltraDataRowsCollection Rows { get { return _rows; } }
        public bool AllowAdd { get; set; }
        public bool AllowDelete { get; set; }
        public bool UseBindingSource { get; set; }

        /// <summary>Drops every cached value, so the owner is asked again.</summary>
        public void ResetCachedValues()
        {
            foreach (UltraDataRow r in _rows) r.Cache.Clear();
            RaiseChanged(ListChangedType.Reset, -1);
        }

        internal object GetCellValue(UltraDataRow row, UltraDataColumn column)
        {
            object v;
            if (row.Cache.TryGetValue(column.Key, out v)) return v;
            CellDataRequestedEventArgs e = new CellDataRequestedEventArgs(row, column);
            if (CellDataRequested != null) CellDataRequested(this, e);
            // The stub caches every answer, null included, until ResetCachedValues, whether or not
            // a handler is attached; the library's CellDataRequestedEventArgs has a CacheData flag
            // with which a handler can keep a value from being cached.
            row.Cache[column.Key] = e.Data;
            return e.Data;
        }

        internal void SetCellValue(UltraDataRow row, UltraDataColumn column, object value)
        {
            CellDataUpdatingEventArgs e = new CellDataUpdatingEventArgs(row, column, value);
            if (CellDataUpdating != null) CellDataUpdating(this, e);
            if (e.Cancel) return;
            row.Cache[column.Key] = e.NewValue;
            if (CellDataUpdated != null) CellDataUpdated(this, new CellDataUpdatedEventArgs(row, column, e.NewValue));
        }

        internal void RaiseChanged(ListChangedType type, int index)
        {
            if (ListChanged != null) ListChanged(this, new ListChangedEventArgs(type, index));
        }

        // ITypedList
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            foreach (UltraDataColumn c in _band.Columns) list.Add(new UltraDataPropertyDescriptor(this, c));
            return new PropertyDescriptorCollection(list.ToArray());
        }
        public string GetListName(PropertyDescriptor[] listAccessors) { return "Band 0"; }

        // IList
        public object this[int index] { get { return _rows[index]; } set { throw new NotSupportedException(); } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public int Count { get { return _rows.Count; } }
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }
        public int Add(object value) { throw new NotSupportedException(); }
        public void Clear() { _rows.Clear(); }
        public bool Contains(object value) { return _rows.List.Contains(value as UltraDataRow); }
        public int IndexOf(object value) { return _rows.List.IndexOf(value as UltraDataRow); }
        public void Insert(int index, object value) { throw new NotSupportedException(); }
        public void Remove(object value) { _rows.Remove(value as UltraDataRow); }
        public void RemoveAt(int index) { _rows.Remove(_rows[index]); }
        public void CopyTo(Array array, int index) { ((ICollection)_rows.List).CopyTo(array, index); }
        public IEnumerator GetEnumerator() { return _rows.GetEnumerator(); }

        // IBindingList
        public bool AllowEdit { get { return true; } }
        public bool AllowNew { get { return AllowAdd; } }
        public bool AllowRemove { get { return AllowDelete; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return false; } }
        public bool SupportsSorting { get { return false; } }
        public bool IsSorted { get { return false; } }
        public PropertyDescriptor SortProperty { get { return null; } }
        public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }
        public object AddNew() { return _rows.Add(); }
        public void AddIndex(PropertyDescriptor property) { }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        public int Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
        public void RemoveIndex(PropertyDescriptor property) { }
        public void RemoveSort() { throw new NotSupportedException(); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
