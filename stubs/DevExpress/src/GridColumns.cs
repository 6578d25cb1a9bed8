// Stand-in for DevExpress.XtraGrid.Columns (GridColumn, GridColumnCollection, OptionsColumn) and the summary items
// of DevExpress.XtraGrid (GridColumnSummaryItem, GridGroupSummaryItem, GridGroupSummaryItemCollection).
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
        }

        public bool AllowEdit { get; set; }
    }

    /// <summary>
    /// One column of a grid view: the field it shows, its caption, visibility, order, width, editor and appearance.
    /// A column counts as visible when Visible is set or VisibleIndex is 0 or more; visible columns are shown by
    /// VisibleIndex, then in the order they were added.
    /// </summary>
    public class GridColumn
    {
        private string _caption, _fieldName = string.Empty;
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width = 75;
        private RepositoryItem _columnEdit;

        public GridColumn()
        {
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            OptionsColumn = new OptionsColumn();
            SummaryItem = new GridColumnSummaryItem();
            // the cells read their appearance when painted: a change repaints them later, with no new layout
            AppearanceCell.Changed += delegate { if (View != null && View.GridControl != null) View.GridControl.Invalidate(true); };
            AppearanceHeader.Changed += delegate { Changed(); };
        }

        public GridView View { get; internal set; }
        public string Name { get; set; }

        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? _fieldName : _caption; }
            set { _caption = value; Changed(); }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? string.Empty; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (!value) _visibleIndex = -1;
                Changed();
            }
        }

        /// <summary>The place among the visible columns, -1 when hidden.</summary>
        public int VisibleIndex
        {
            get
            {
                if (!_visible) return -1;
                return View != null ? View.VisibleColumnsOrdered().IndexOf(this) : _visibleIndex;
            }
            set
            {
                _visibleIndex = value < 0 ? -1 : value;
                _visible = value >= 0;
                Changed();
            }
        }

        internal int RequestedVisibleIndex { get { return _visibleIndex; } }

        public int Width
        {
            get { return _width; }
            set { _width = Math.Max(1, value); Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; Changed(); }
        }

        public OptionsColumn OptionsColumn { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public GridColumnSummaryItem SummaryItem { get; private set; }

        /// <summary>The index in the view's Columns.</summary>
        public int AbsoluteIndex { get { return View != null ? View.Columns.IndexOf(this) : -1; } }

        /// <summary>The column's place among the bound data columns: -1 for a column bound to no field of the data source (a button column).</summary>
        public int ColumnHandle { get { return string.IsNullOrEmpty(FieldName) || View == null || !View.IsDataField(FieldName) ? -1 : AbsoluteIndex; } }

        private void Changed()
        {
            if (View != null) View.LayoutChanged();
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _items = new List<GridColumn>();
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        public int Count { get { return _items.Count; } }

        /// <summary>
        /// A bound view that has no columns yet makes them for its fields when one is read by position (the listing
        /// dialog binds and sets up its columns before it is first shown).
        /// </summary>
        public GridColumn this[int index] { get { if (_items.Count == 0 && _view.HasDataSource) _view.PopulateColumns(); return _items[index]; } }

        /// <summary>The column bound to the field, or else the column of that name; null when none.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in _items) if (c.FieldName == fieldName) return c;
                return ColumnByName(fieldName);
            }
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in _items) if (c.Name == name) return c;
            return null;
        }

        public int IndexOf(GridColumn column) { return _items.IndexOf(column); }

        public GridColumn Add(GridColumn column)
        {
            if (column == null || _items.Contains(column)) return column;
            if (column.View != null && column.View != _view) column.View.Columns.Remove(column);
            _items.Add(column);
            column.View = _view;
            _view.LayoutChanged();
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            if (columns == null) return;
            foreach (GridColumn c in columns) Add(c);
        }

        public void Remove(GridColumn column)
        {
            if (_items.Remove(column))
            {
                column.View = null;
                _view.LayoutChanged();
            }
        }

        public void Clear()
        {
            foreach (GridColumn c in _items) c.View = null;
            _items.Clear();
            _view.LayoutChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>A summary: which values are aggregated and how the result is formatted.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem()
        {
            SummaryType = SummaryItemType.None;
            DisplayFormat = string.Empty;
        }

        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; }
        public string FieldName { get; set; }

        /// <summary>Aggregates the numeric values; null when there is nothing to aggregate.</summary>
        internal object Calculate(IEnumerable<object> values)
        {
            int count = 0;
            decimal sum = 0;
            decimal? min = null, max = null;
            foreach (object v in values)
            {
                if (v == null || v is DBNull) continue;
                count++;
                decimal d;
                if (!decimal.TryParse(Convert.ToString(v), out d)) continue;
                sum += d;
                if (min == null || d < min) min = d;
                if (max == null || d > max) max = d;
            }
            switch (SummaryType)
            {
                case SummaryItemType.Sum: return sum;
                case SummaryItemType.Count: return count;
                case SummaryItemType.Average: return count == 0 ? (object)null : sum / count;
                case SummaryItemType.Min: return min;
                case SummaryItemType.Max: return max;
                default: return null;
            }
        }

        /// <summary>The text of the summary: DisplayFormat applied ("{0:n2}" or "n2"), or the plain value.</summary>
        internal string Format(object value)
        {
            if (value == null) return string.Empty;
            string f = DisplayFormat;
            if (string.IsNullOrEmpty(f)) return Convert.ToString(value);
            try
            {
                return f.Contains("{") ? string.Format(f, value) : ((IFormattable)value).ToString(f, null);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }
    }

    /// <summary>The total of a column, shown in the view's footer when OptionsView.ShowFooter is set.</summary>
    public class GridColumnSummaryItem : GridSummaryItem
    {
    }

    /// <summary>A summary computed per group and shown in the group footer under ShowInGroupColumnFooter.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : IEnumerable<GridGroupSummaryItem>
    {
        private readonly List<GridGroupSummaryItem> _items = new List<GridGroupSummaryItem>();
        private readonly GridView _view;

        internal GridGroupSummaryItemCollection(GridView view)
        {
            _view = view;
        }

        public int Count { get { return _items.Count; } }
        public GridGroupSummaryItem this[int index] { get { return _items[index]; } }

        public GridGroupSummaryItem Add(GridGroupSummaryItem item)
        {
            if (item != null && !_items.Contains(item))
            {
                _items.Add(item);
                _view.LayoutChanged();
            }
            return item;
        }

        public void Clear()
        {
            _items.Clear();
            _view.LayoutChanged();
        }

        public IEnumerator<GridGroupSummaryItem> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }
}
