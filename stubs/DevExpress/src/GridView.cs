// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView: binds the GridControl's data source (DataTable, DataView,
// DataSet's first table, lists), keeps row handles over the view's order (the data view's order, then the column
// the user sorted by), answers values and display texts, focus and selection, and raises the events the screens use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Copies the bound list into a private row list in source order, re-sorted by at most one
    /// column, so row handles are plain indexes into that copy. Every ListChanged rebuilds the
    /// whole copy through RefreshData, which also keeps the focus in range and prunes the
    /// selection. The control is told of changes only when this view is its MainView. Cell reads
    /// check the view's own store of unbound values before the source field.
    /// </summary>
    public class GridView : BaseView
    {
        private readonly List<object> _rows = new List<object>();
        private readonly SortedSet<int> _selected = new SortedSet<int>();
        private readonly Dictionary<object, Dictionary<GridColumn, object>> _unbound = new Dictionary<object, Dictionary<GridColumn, object>>();
        private IList _list;
        private IBindingList _bindingList;
        private int _focused = GridControl.InvalidRowHandle;
        private GridColumn _sortColumn;
        private bool _sortDescending;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            GroupSummary = new GridGroupSummaryItemCollection(this);
            Appearance = new GridViewAppearances(delegate { LayoutChanged(); });
            AppearancePrint = new GridViewPrintAppearances();
            OptionsBehavior = new GridOptionsBehavior(this);
            OptionsCustomization = new GridOptionsCustomization(this);
            OptionsMenu = new GridOptionsMenu(this);
            OptionsSelection = new GridOptionsSelection(this);
            OptionsView = new GridOptionsView(this);
            FocusRectStyle = DrawFocusRectStyle.Default;
            BorderStyle = BorderStyles.Default;
            RowHeight = -1;
            ColumnPanelRowHeight = -1;
            GroupRowHeight = -1;
            FixedLineWidth = 2;
        }

        public GridColumnCollection Columns { get; private set; }
        public GridGroupSummaryItemCollection GroupSummary { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        public GridViewPrintAppearances AppearancePrint { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsView OptionsView { get; private set; }

        private BorderStyles _borderStyle;
        private int _rowHeight, _columnPanelRowHeight;
        private ScrollVisibility _horzScroll, _vertScroll;
        private DrawFocusRectStyle _focusRectStyle;
        public BorderStyles BorderStyle { get { return _borderStyle; } set { _borderStyle = value; LayoutChanged(); } }
        public int RowHeight { get { return _rowHeight; } set { _rowHeight = value; LayoutChanged(); } }
        public int ColumnPanelRowHeight { get { return _columnPanelRowHeight; } set { _columnPanelRowHeight = value; LayoutChanged(); } }
        public ScrollVisibility HorzScrollVisibility { get { return _horzScroll; } set { _horzScroll = value; LayoutChanged(); } }
        public ScrollVisibility VertScrollVisibility { get { return _vertScroll; } set { _vertScroll = value; LayoutChanged(); } }
        public DrawFocusRectStyle FocusRectStyle { get { return _focusRectStyle; } set { _focusRectStyle = value; LayoutChanged(); } }
        /// <summary>Kept with the view: there are no group rows or fixed columns in this stand-in.</summary>
        public int GroupRowHeight { get; set; }
        public int FixedLineWidth { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowClickEventHandler RowClick;
        public event MouseEventHandler MouseDown;
        public event KeyEventHandler KeyDown;
        public event EventHandler GotFocus;

        #region data

        /// <summary>Takes the GridControl's data source; called when either the source or the view changes.</summary>
        internal void SetDataSource(object dataSource)
        {
            if (_bindingList != null) _bindingList.ListChanged -= OnListChanged;
            _bindingList = null;
            _list = ResolveList(dataSource);
            _bindingList = _list as IBindingList;
            if (_bindingList != null) _bindingList.ListChanged += OnListChanged;
            _unbound.Clear();
            RefreshData();
        }

        private static IList ResolveList(object dataSource)
        {
            if (dataSource == null) return null;
            DataSet ds = dataSource as DataSet;
            if (ds != null) return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
            IListSource source = dataSource as IListSource;
            if (source != null) return source.GetList();
            IList list = dataSource as IList;
            if (list != null) return list;
            IEnumerable e = dataSource as IEnumerable;
            if (e != null && !(dataSource is string)) return e.Cast<object>().ToList();
            return new object[] { dataSource };
        }

        /// <summary>
        /// Creates a visible column for each field of the source. The control calls it when it first shows a view
        /// that has no columns, so columns that the code adds after binding are not doubled.
        /// </summary>
        public void PopulateColumns()
        {
            if (_list == null) return;
            foreach (PropertyDescriptor pd in GetItemProperties())
                Columns.Add(new GridColumn { FieldName = pd.Name, Name = "col" + pd.Name, Caption = pd.Name, Visible = true });
        }

        internal bool HasDataSource { get { return _list != null; } }

        internal bool IsDataField(string name) { return GetItemProperties().Find(name, false) != null; }

        private PropertyDescriptorCollection GetItemProperties()
        {
            ITypedList typed = _list as ITypedList;
            if (typed != null) return typed.GetItemProperties(null);
            if (_list != null && _list.Count > 0 && _list[0] != null) return TypeDescriptor.GetProperties(_list[0]);
            return PropertyDescriptorCollection.Empty;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            GridControl grid = GridControl;
            if (grid != null && grid.IsHandleCreated && grid.InvokeRequired)
            {
                if (!CurrencyDataController.DisableThreadingProblemsDetection)
                    throw new InvalidOperationException("The grid's data source was changed from a thread other than the UI thread.");
                grid.BeginInvoke(new MethodInvoker(RefreshData));
                return;
            }
            RefreshData();
        }

        /// <summary>Rebuilds the row handles from the source and tells the control.</summary>
        public void RefreshData()
        {
            _rows.Clear();
            if (_list != null)
            {
                foreach (object item in _list) _rows.Add(item);
            }
            if (_sortColumn != null)
            {
                GridColumn col = _sortColumn;
                List<KeyValuePair<object, int>> keyed = _rows.Select((r, i) => new KeyValuePair<object, int>(r, i)).ToList();
                keyed.Sort((a, b) =>
                {
                    int c = CompareValues(GetValue(a.Key, col), GetValue(b.Key, col));
                    if (_sortDescending) c = -c;
                    return c != 0 ? c : a.Value.CompareTo(b.Value);
                });
                _rows.Clear();
                _rows.AddRange(keyed.Select(k => k.Key));
            }
            if (_rows.Count == 0) _focused = GridControl.InvalidRowHandle;
            else if (_focused < 0) _focused = 0;
            else if (_focused >= _rows.Count) _focused = _rows.Count - 1;
            _selected.RemoveWhere(h => h >= _rows.Count);
            if (_selected.Count == 0 && _focused >= 0) _selected.Add(_focused);
            if (GridControl != null && GridControl.MainView == this) GridControl.OnViewDataChanged();
        }

        private static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : (na ? -1 : 1);
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            decimal da, db;
            if (decimal.TryParse(Convert.ToString(a), out da) && decimal.TryParse(Convert.ToString(b), out db)) return da.CompareTo(db);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        /// <summary>Sorts the rows by the column (a second call on the same column reverses the order).</summary>
        internal void ToggleSort(GridColumn column)
        {
            // Only one sort column is kept, and choosing another replaces it; DevExpress keeps a
            // sort list that can span several columns at once.
            if (_sortColumn == column) _sortDescending = !_sortDescending;
            else { _sortColumn = column; _sortDescending = false; }
            object focusedRow = GetRow(_focused);
            RefreshData();
            int h = _rows.IndexOf(focusedRow);
            if (h >= 0) FocusedRowHandle = h;
        }

        internal GridColumn SortColumn { get { return _sortColumn; } }
        internal bool SortDescending { get { return _sortDescending; } }

        public int RowCount { get { return _rows.Count; } }

        public bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _rows.Count;
        }

        /// <summary>The source item at the handle (a DataRowView for tables and views), or null.</summary>
        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? _rows[rowHandle] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            DataRowView drv = row as DataRowView;
            if (drv != null) return drv.Row;
            return row as DataRow;
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(_focused);
        }

        internal object GetValue(object row, GridColumn column)
        {
            if (row == null || column == null) return null;
            Dictionary<GridColumn, object> cells;
            if (_unbound.TryGetValue(row, out cells) && cells.ContainsKey(column)) return cells[column];
            return GetFieldValue(row, column.FieldName);
        }

        private static object GetFieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            DataRowView drv = row as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(field) && drv.Row.RowState != DataRowState.Deleted ? drv[field] : null;
            DataRow dr = row as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(field, false);
            return pd != null ? pd.GetValue(row) : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetValue(GetRow(rowHandle), column);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns[fieldName];
            return column != null ? GetRowCellValue(rowHandle, column) : GetFieldValue(GetRow(rowHandle), fieldName);
        }

        /// <summary>
        /// Writes a cell: into the source field when there is one (converted to its type), otherwise into the
        /// view's own store for the row, which then shows and returns the value.
        /// </summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return;
            if (!SetFieldValue(row, column.FieldName, value))
            {
                // Values for fields the source lacks are stored here, keyed by the source item,
                // and GetValue reads them back; DevExpress does not hold such values itself but
                // passes them to its CustomUnboundColumnData event for the code to store.
                Dictionary<GridColumn, object> cells;
                if (!_unbound.TryGetValue(row, out cells)) _unbound[row] = cells = new Dictionary<GridColumn, object>();
                cells[column] = value;
            }
            if (GridControl != null && GridControl.MainView == this) GridControl.InvalidateRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn column = Columns[fieldName];
            if (column != null) SetRowCellValue(rowHandle, column, value);
            else SetFieldValue(GetRow(rowHandle), fieldName, value);
        }

        private static bool SetFieldValue(object row, string field, object value)
        {
            if (row == null || string.IsNullOrEmpty(field)) return false;
            DataRow dr = row is DataRowView ? ((DataRowView)row).Row : row as DataRow;
            if (dr != null)
            {
                if (!dr.Table.Columns.Contains(field)) return false;
                dr[field] = ConvertTo(value, dr.Table.Columns[field].DataType) ?? DBNull.Value;
                return true;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(field, false);
            if (pd == null || pd.IsReadOnly) return false;
            pd.SetValue(row, ConvertTo(value, pd.PropertyType));
            return true;
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            if (value is string && string.IsNullOrEmpty((string)value) && t != typeof(string)) return null;
            return Convert.ChangeType(value, t);
        }

        /// <summary>The cell's text: the value's text, as changed by the CustomColumnDisplayText handlers.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            return RaiseDisplayText(rowHandle, column, value);
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn column = Columns[fieldName];
            return column != null ? GetRowCellDisplayText(rowHandle, column) : FormatValue(GetRowCellValue(rowHandle, fieldName));
        }

        internal string RaiseDisplayText(int rowHandle, GridColumn column, object value)
        {
            // The text given to the handlers is Convert.ToString of the raw value, and the
            // column's display format plays no part; DevExpress formats the value by the column
            // first.
            CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, value, FormatValue(value), rowHandle);
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText ?? string.Empty;
        }

        private static string FormatValue(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            return Convert.ToString(value);
        }

        /// <summary>The values of a field over all rows, for the summaries.</summary>
        internal IEnumerable<object> ColumnValues(GridColumn column)
        {
            foreach (object row in _rows) yield return GetValue(row, column);
        }

        #endregion

        #region focus and selection

        /// <summary>The focused row; setting it also makes it the selected row and scrolls to it.</summary>
        public int FocusedRowHandle
        {
            get { return _focused; }
            set
            {
                int h = IsValidRowHandle(value) ? value : (_rows.Count == 0 ? GridControl.InvalidRowHandle : _focused);
                _focused = h;
                _selected.Clear();
                if (h >= 0) _selected.Add(h);
                if (GridControl != null && GridControl.MainView == this) GridControl.SyncFocusToCanvas();
            }
        }

        public int SelectedRowsCount { get { return _selected.Count; } }

        public int[] GetSelectedRows()
        {
            return _selected.ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            _selected.Add(rowHandle);
            if (GridControl != null && GridControl.MainView == this) GridControl.SyncFocusToCanvas();
        }

        /// <summary>Called by the control when the user moves the focus or selection.</summary>
        internal void SetFocusAndSelectionFromUser(int focused, IEnumerable<int> selected)
        {
            _focused = IsValidRowHandle(focused) ? focused : _focused;
            _selected.Clear();
            foreach (int h in selected) if (IsValidRowHandle(h)) _selected.Add(h);
            if (_selected.Count == 0 && _focused >= 0) _selected.Add(_focused);
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            return GridControl != null ? GridControl.CalcHitInfo(this, pt) : new GridHitInfo { HitPoint = pt };
        }

        #endregion

        #region columns shown

        /// <summary>The visible columns in display order.</summary>
        internal List<GridColumn> VisibleColumnsOrdered()
        {
            List<GridColumn> visible = Columns.Where(c => c.Visible).ToList();
            return visible
                .Select((c, i) => new { c, i, k = c.RequestedVisibleIndex < 0 ? int.MaxValue : c.RequestedVisibleIndex })
                .OrderBy(x => x.k).ThenBy(x => x.i).Select(x => x.c).ToList();
        }

        /// <summary>The footer text under a column: its own total, else a group summary shown under it.</summary>
        internal string FooterText(GridColumn column)
        {
            if (OptionsView.ShowFooter && column.SummaryItem.SummaryType != SummaryItemType.None)
                return column.SummaryItem.Format(column.SummaryItem.Calculate(ColumnValues(column)));
            if (OptionsView.GroupFooterShowMode == GroupFooterShowMode.VisibleAlways)
            {
                foreach (GridGroupSummaryItem item in GroupSummary)
                {
                    if (item.ShowInGroupColumnFooter != column) continue;
                    GridColumn source = Columns[item.FieldName] ?? column;
                    return item.Format(item.Calculate(ColumnValues(source)));
                }
            }
            return string.Empty;
        }

        /// <summary>True when a footer row is to be shown.</summary>
        internal bool HasFooter
        {
            get
            {
                if (OptionsView.ShowFooter) return true;
                return OptionsView.GroupFooterShowMode == GroupFooterShowMode.VisibleAlways
                    && GroupSummary.Any(g => g.ShowInGroupColumnFooter != null && g.SummaryType != SummaryItemType.None);
            }
        }

        #endregion

        #region events raised by the control

        internal void RaiseRowCellStyle(RowCellStyleEventArgs e) { RowCellStyle?.Invoke(this, e); }
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { CustomDrawCell?.Invoke(this, e); }
        internal void RaiseRowClick(RowClickEventArgs e) { RowClick?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseGotFocus(EventArgs e) { GotFocus?.Invoke(this, e); }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && _bindingList != null) _bindingList.ListChanged -= OnListChanged;
            base.Dispose(disposing);
        }
    }
}
