// Stand-in for DevExpress.XtraGrid.GridControl (with ViewRepositoryCollection): a control that shows its MainView's
// rows. It hosts a WinForms DataGridView in virtual mode: the cells show the view's display texts (after its
// CustomColumnDisplayText handlers), styles come from the view's appearances and its RowCellStyle/CustomDrawCell
// handlers, check/button/progress editors are drawn per column, and mouse, key and focus events go to the view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>The views that belong to a GridControl. A CollectionBase: the UI frame's scaling reads it by reflection as one.</summary>
    public class ViewRepositoryCollection : CollectionBase
    {
        public BaseView this[int index] { get { return (BaseView)List[index]; } }

        public void Add(BaseView view)
        {
            if (view != null && !List.Contains(view)) List.Add(view);
        }

        public void AddRange(BaseView[] views)
        {
            if (views == null) return;
            foreach (BaseView v in views) Add(v);
        }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>The handle of "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly GridCanvas _canvas = new GridCanvas();
        private readonly Panel _footer = new Panel();
        private readonly ViewRepositoryCollection _views = new ViewRepositoryCollection();
        private readonly RepositoryItemCollection _repositoryItems = new RepositoryItemCollection();
        private readonly UserLookAndFeel _lookAndFeel = new UserLookAndFeel();
        private object _dataSource;
        private BaseView _mainView;
        private int _initCount;
        private bool _layoutDirty = true, _layoutPosted, _syncing;
        private string _columnsKey;
        private object _valueAtDown;
        private Point _cellAtDown = new Point(-1, -1);

        public GridControl()
        {
            _canvas.Dock = DockStyle.Fill;
            _canvas.VirtualMode = true;
            _canvas.AllowUserToAddRows = false;
            _canvas.AllowUserToDeleteRows = false;
            _canvas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _canvas.MultiSelect = true;
            _canvas.EnableHeadersVisualStyles = false;
            _canvas.RowHeadersWidth = 20;
            _canvas.BackgroundColor = SystemColors.Window;
            _canvas.CellValueNeeded += Canvas_CellValueNeeded;
            _canvas.CellValuePushed += Canvas_CellValuePushed;
            _canvas.CellFormatting += Canvas_CellFormatting;
            _canvas.CellPainting += Canvas_CellPainting;
            _canvas.CellContentClick += Canvas_CellContentClick;
            _canvas.CellMouseClick += Canvas_CellMouseClick;
            _canvas.ColumnHeaderMouseClick += Canvas_ColumnHeaderMouseClick;
            _canvas.ColumnWidthChanged += Canvas_ColumnWidthChanged;
            _canvas.CurrentCellChanged += Canvas_SelectionChanged;
            _canvas.SelectionChanged += Canvas_SelectionChanged;
            _canvas.Scroll += delegate { _footer.Invalidate(); };
            _canvas.MouseDown += delegate(object s, MouseEventArgs e) { MouseEventArgs m = Translate(e); CellAtDown(e); OnMouseDown(m); if (View != null) View.RaiseMouseDown(m); };
            _canvas.MouseUp += delegate(object s, MouseEventArgs e) { MouseEventArgs m = Translate(e); OnMouseUp(m); };
            _canvas.MouseClick += delegate(object s, MouseEventArgs e) { OnMouseClick(Translate(e)); };
            _canvas.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(Translate(e)); };
            _canvas.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); if (View != null && !e.Handled) View.RaiseKeyDown(e); };
            _canvas.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            _canvas.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
            _canvas.Click += delegate(object s, EventArgs e) { OnClick(e); };
            _canvas.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
            _canvas.Enter += delegate(object s, EventArgs e) { if (View != null) View.RaiseGotFocus(e); _canvas.Invalidate(); };
            _canvas.Leave += delegate { _canvas.Invalidate(); };
            _footer.Dock = DockStyle.Bottom;
            _footer.Height = 22;
            _footer.Visible = false;
            _footer.Paint += Footer_Paint;
            Controls.Add(_canvas);
            Controls.Add(_footer);
            _lookAndFeel.StyleChanged += delegate { ScheduleLayout(); };
            Size = new Size(400, 200);
        }

        /// <summary>
        /// Only a GridView main view is shown. With any other BaseView the hosted grid stays empty
        /// and DataSource is never passed to it, whereas DevExpress also displays card and layout
        /// views as the MainView.
        /// </summary>
        private GridView View { get { return _mainView as GridView; } }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (View != null) View.SetDataSource(value);
            }
        }

        /// <summary>The view whose rows the control shows.</summary>
        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value) return;
                _mainView = value;
                _columnsKey = null;
                if (value != null)
                {
                    _views.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                    if (View != null) View.SetDataSource(_dataSource);
                }
                ScheduleLayout();
            }
        }

        public ViewRepositoryCollection ViewCollection { get { return _views; } }
        public RepositoryItemCollection RepositoryItems { get { return _repositoryItems; } }
        public UserLookAndFeel LookAndFeel { get { return _lookAndFeel; } }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            if (_initCount == 0) ScheduleLayout();
        }

        #region layout

        /// <summary>Marks the layout as changed; it is applied once, on the next pass of the message loop.</summary>
        internal void ScheduleLayout()
        {
            _layoutDirty = true;
            if (_initCount > 0 || _layoutPosted || !IsHandleCreated || IsDisposed) return;
            _layoutPosted = true;
            BeginInvoke(new MethodInvoker(delegate { _layoutPosted = false; ApplyLayout(); }));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_layoutDirty) ApplyLayout();
        }

        private void EnsureLayout()
        {
            if (_layoutDirty && _initCount == 0) ApplyLayout();
        }

        private void ApplyLayout()
        {
            if (_initCount > 0 || IsDisposed) return;
            _layoutDirty = false;
            GridView view = View;
            _syncing = true;
            try
            {
                if (view == null)
                {
                    _canvas.RowCount = 0;
                    _canvas.Columns.Clear();
                    _columnsKey = null;
                    return;
                }
                if (view.Columns.Count == 0 && view.HasDataSource) view.PopulateColumns();
                _layoutDirty = false;
                ApplyViewStyle(view);
                List<GridColumn> columns = view.VisibleColumnsOrdered();
                string key = string.Join("|", columns.Select(c => c.GetHashCode() + ":" + (c.ColumnEdit == null ? "" : c.ColumnEdit.GetType().Name)));
                if (key != _columnsKey)
                {
                    _canvas.RowCount = 0;
                    _canvas.Columns.Clear();
                    foreach (GridColumn col in columns) _canvas.Columns.Add(CreateCanvasColumn(col));
                    _columnsKey = key;
                }
                for (int i = 0; i < _canvas.Columns.Count; i++) ApplyColumnStyle(view, _canvas.Columns[i], (GridColumn)_canvas.Columns[i].Tag);
                _canvas.RowCount = _canvas.Columns.Count > 0 ? view.RowCount : 0;
                _footer.Visible = view.HasFooter;
                if (view.RowHeight > 0) _footer.Height = view.RowHeight;
            }
            finally
            {
                _syncing = false;
            }
            SyncFocusToCanvas();
            _canvas.Invalidate();
            _footer.Invalidate();
        }

        private void ApplyViewStyle(GridView view)
        {
            _canvas.RowHeadersVisible = view.OptionsView.ShowIndicator;
            _canvas.AllowUserToResizeColumns = view.OptionsCustomization.AllowColumnResizing;
            _canvas.AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving;
            _canvas.AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            _canvas.BorderStyle = view.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            _canvas.BackgroundColor = view.Appearance.Empty.HasBackColor ? view.Appearance.Empty.BackColor : SystemColors.Window;
            if (view.Appearance.HorzLine.HasBackColor) _canvas.GridColor = view.Appearance.HorzLine.BackColor;
            else if (view.Appearance.VertLine.HasBackColor) _canvas.GridColor = view.Appearance.VertLine.BackColor;
            bool horz = view.OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            bool vert = view.OptionsView.ShowVerticalLines != DefaultBoolean.False;
            _canvas.CellBorderStyle = horz && vert ? DataGridViewCellBorderStyle.Single
                : horz ? DataGridViewCellBorderStyle.SingleHorizontal
                : vert ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            bool hScroll = view.HorzScrollVisibility != ScrollVisibility.Never;
            bool vScroll = view.VertScrollVisibility != ScrollVisibility.Never;
            _canvas.ScrollBars = hScroll && vScroll ? ScrollBars.Both : hScroll ? ScrollBars.Horizontal : vScroll ? ScrollBars.Vertical : ScrollBars.None;
            if (view.RowHeight > 0) _canvas.RowTemplate.Height = view.RowHeight;
            if (view.ColumnPanelRowHeight > 0)
            {
                _canvas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                _canvas.ColumnHeadersHeight = view.ColumnPanelRowHeight;
            }
            // The only part of the look-and-feel used here is IsFlat, which picks the header
            // border style. DevExpress applies the whole skin or style to the grid's painting.
            _canvas.ColumnHeadersBorderStyle = _lookAndFeel.IsFlat ? DataGridViewHeaderBorderStyle.Single : DataGridViewHeaderBorderStyle.Raised;
            AppearanceObject header = view.Appearance.HeaderPanel;
            _canvas.ColumnHeadersDefaultCellStyle.BackColor = header.HasBackColor ? header.BackColor : SystemColors.Control;
            _canvas.ColumnHeadersDefaultCellStyle.SelectionBackColor = _canvas.ColumnHeadersDefaultCellStyle.BackColor;
            _canvas.ColumnHeadersDefaultCellStyle.ForeColor = header.HasForeColor ? header.ForeColor : SystemColors.ControlText;
            if (header.HasFont) _canvas.ColumnHeadersDefaultCellStyle.Font = header.Font;
            _canvas.RowHeadersDefaultCellStyle.BackColor = _canvas.ColumnHeadersDefaultCellStyle.BackColor;
            _canvas.ShowFocus = view.FocusRectStyle == DrawFocusRectStyle.CellFocus || view.FocusRectStyle == DrawFocusRectStyle.Default;
            _footer.BackColor = view.Appearance.FooterPanel.HasBackColor ? view.Appearance.FooterPanel.BackColor : _canvas.ColumnHeadersDefaultCellStyle.BackColor;
        }

        private static DataGridViewColumn CreateCanvasColumn(GridColumn col)
        {
            DataGridViewColumn c;
            if (col.ColumnEdit is RepositoryItemCheckEdit) c = new DataGridViewCheckBoxColumn();
            else if (col.ColumnEdit is RepositoryItemButtonEdit) c = new DataGridViewButtonColumn { FlatStyle = FlatStyle.Flat };
            else c = new DataGridViewTextBoxColumn();
            c.Tag = col;
            return c;
        }

        private void ApplyColumnStyle(GridView view, DataGridViewColumn c, GridColumn col)
        {
            c.HeaderText = col.Caption;
            c.Name = col.Name ?? col.FieldName;
            if (!view.OptionsView.ColumnAutoWidth) c.Width = col.Width;
            else c.FillWeight = col.Width;
            c.SortMode = view.OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
            c.HeaderCell.SortGlyphDirection = view.SortColumn == col ? (view.SortDescending ? SortOrder.Descending : SortOrder.Ascending) : SortOrder.None;
            c.ReadOnly = !IsEditable(view, col) || col.ColumnEdit is RepositoryItemCheckEdit || col.ColumnEdit is RepositoryItemButtonEdit;
            if (col.AppearanceHeader.TextOptions.HAlignment != HorzAlignment.Default)
                c.HeaderCell.Style.Alignment = ToAlignment(col.AppearanceHeader.TextOptions.HAlignment);
            if (col.AppearanceHeader.HasForeColor) c.HeaderCell.Style.ForeColor = col.AppearanceHeader.ForeColor;
            if (col.AppearanceHeader.HasFont) c.HeaderCell.Style.Font = col.AppearanceHeader.Font;
        }

        private static bool IsEditable(GridView view, GridColumn col)
        {
            if (!view.OptionsBehavior.Editable || !col.OptionsColumn.AllowEdit) return false;
            if (col.ColumnEdit is RepositoryItemProgressBar) return false;
            return col.ColumnEdit == null || !col.ColumnEdit.ReadOnly;
        }

        private static DataGridViewContentAlignment ToAlignment(HorzAlignment a)
        {
            switch (a)
            {
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>The view's rows or values changed.</summary>
        internal void OnViewDataChanged()
        {
            if (_layoutDirty || _canvas.Columns.Count == 0)
            {
                ScheduleLayout();
                return;
            }
            _syncing = true;
            try
            {
                if (_canvas.RowCount != View.RowCount) _canvas.RowCount = View.RowCount;
            }
            finally
            {
                _syncing = false;
            }
            SyncFocusToCanvas();
            _canvas.Invalidate();
            _footer.Invalidate();
        }

        internal void InvalidateRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < _canvas.RowCount) _canvas.InvalidateRow(rowHandle);
            _footer.Invalidate();
        }

        /// <summary>Shows the view's focused and selected rows in the hosted grid.</summary>
        internal void SyncFocusToCanvas()
        {
            GridView view = View;
            if (view == null || _layoutDirty || _canvas.Columns.Count == 0 || _canvas.RowCount != view.RowCount) return;
            _syncing = true;
            try
            {
                int focused = view.FocusedRowHandle;
                if (focused >= 0 && focused < _canvas.RowCount)
                {
                    DataGridViewCell current = _canvas.CurrentCell;
                    int colIndex = current != null ? current.ColumnIndex : FirstVisibleCanvasColumn();
                    if (colIndex >= 0 && (current == null || current.RowIndex != focused))
                    {
                        try { _canvas.CurrentCell = _canvas.Rows[focused].Cells[colIndex]; }
                        catch (InvalidOperationException) { }
                        catch (ArgumentException) { }
                    }
                }
                _canvas.ClearSelection();
                foreach (int h in view.GetSelectedRows())
                    if (h < _canvas.RowCount) _canvas.Rows[h].Selected = true;
            }
            finally
            {
                _syncing = false;
            }
        }

        private int FirstVisibleCanvasColumn()
        {
            foreach (DataGridViewColumn c in _canvas.Columns) if (c.Visible) return c.Index;
            return -1;
        }

        #endregion

        #region hosted grid events

        private GridColumn ColumnAt(int canvasColumn)
        {
            return canvasColumn >= 0 && canvasColumn < _canvas.Columns.Count ? _canvas.Columns[canvasColumn].Tag as GridColumn : null;
        }

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + _canvas.Left, e.Y + _canvas.Top, e.Delta);
        }

        private void Canvas_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridView view = View;
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (view == null || col == null || e.RowIndex >= view.RowCount) return;
            object value = view.GetRowCellValue(e.RowIndex, col);
            if (col.ColumnEdit is RepositoryItemCheckEdit)
            {
                e.Value = RepositoryItemCheckEdit.IsChecked(value);
            }
            else if (col.ColumnEdit is RepositoryItemButtonEdit)
            {
                RepositoryItemButtonEdit edit = (RepositoryItemButtonEdit)col.ColumnEdit;
                EditorButton b = edit.Buttons.FirstVisible;
                string text = edit.TextEditStyle == TextEditStyles.HideTextEditor ? string.Empty : view.RaiseDisplayText(e.RowIndex, col, value);
                e.Value = !string.IsNullOrEmpty(text) ? text : (b != null ? b.DisplayText : string.Empty);
            }
            else if (col.ColumnEdit is RepositoryItemProgressBar)
            {
                e.Value = value;
            }
            else
            {
                e.Value = view.RaiseDisplayText(e.RowIndex, col, value);
            }
        }

        private void Canvas_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            GridView view = View;
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (view == null || col == null) return;
            // A FormatException or InvalidCastException from the typed value is swallowed and the
            // cell quietly goes back to its old value. DevExpress by default keeps the cell editor
            // open and shows an error for an invalid value.
            try
            {
                view.SetRowCellValue(e.RowIndex, col, e.Value);
            }
            catch (FormatException)
            {
                // The typed text does not fit the field; the old value stays.
            }
            catch (InvalidCastException)
            {
            }
        }

        /// <summary>The appearance of a cell: row, even/odd row, column, then the view's handlers.</summary>
        private AppearanceObject CellAppearance(GridView view, int row, GridColumn col, object value, Rectangle bounds, Graphics g)
        {
            AppearanceObject a = new AppearanceObject();
            a.Combine(view.Appearance.Row);
            if (row % 2 == 0 && view.OptionsView.EnableAppearanceEvenRow) a.Combine(view.Appearance.EvenRow);
            if (row % 2 == 1 && view.OptionsView.EnableAppearanceOddRow) a.Combine(view.Appearance.OddRow);
            a.Combine(col.AppearanceCell);
            view.RaiseRowCellStyle(new RowCellStyleEventArgs(row, col, value, a));
            view.RaiseCustomDrawCell(new RowCellCustomDrawEventArgs(row, col, value, null, a, bounds, g));
            return a;
        }

        private void Canvas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridView view = View;
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (view == null || col == null || e.RowIndex < 0 || e.RowIndex >= view.RowCount) return;
            AppearanceObject a = CellAppearance(view, e.RowIndex, col, view.GetRowCellValue(e.RowIndex, col), Rectangle.Empty, null);
            ApplyCellStyle(view, e.RowIndex, col, a, e.CellStyle);
        }

        private void ApplyCellStyle(GridView view, int row, GridColumn col, AppearanceObject a, DataGridViewCellStyle style)
        {
            style.BackColor = a.HasBackColor ? a.BackColor : SystemColors.Window;
            style.ForeColor = a.HasForeColor ? a.ForeColor : SystemColors.WindowText;
            if (a.HasFont) style.Font = a.Font;
            HorzAlignment align = a.TextOptions.HAlignment;
            if (align != HorzAlignment.Default) style.Alignment = ToAlignment(align);
            bool focusedRow = row == view.FocusedRowHandle;
            bool active = _canvas.ContainsFocus;
            AppearanceObject sel;
            if (!active && view.OptionsSelection.EnableAppearanceHideSelection) sel = view.Appearance.HideSelectionRow;
            else if (focusedRow) sel = view.OptionsSelection.EnableAppearanceFocusedRow ? view.Appearance.FocusedRow : null;
            else sel = view.Appearance.SelectedRow;
            if (sel == null)
            {
                style.SelectionBackColor = style.BackColor;
                style.SelectionForeColor = style.ForeColor;
            }
            else
            {
                bool hidden = sel == view.Appearance.HideSelectionRow;
                style.SelectionBackColor = sel.HasBackColor ? sel.BackColor : (hidden ? SystemColors.ControlLight : SystemColors.Highlight);
                style.SelectionForeColor = sel.HasForeColor ? sel.ForeColor : (sel.HasBackColor ? style.ForeColor : (hidden ? SystemColors.ControlText : SystemColors.HighlightText));
            }
        }

        private void Canvas_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            GridView view = View;
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (view == null || col == null || e.RowIndex < 0 || e.RowIndex >= view.RowCount) return;
            RepositoryItemProgressBar bar = col.ColumnEdit as RepositoryItemProgressBar;
            if (bar == null) return;
            object value = view.GetRowCellValue(e.RowIndex, col);
            AppearanceObject a = CellAppearance(view, e.RowIndex, col, value, e.CellBounds, e.Graphics);
            DataGridViewCellStyle style = new DataGridViewCellStyle(e.CellStyle);
            ApplyCellStyle(view, e.RowIndex, col, a, style);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            bar.Paint(e.Graphics, e.CellBounds, value, selected ? style.SelectionBackColor : style.BackColor,
                selected ? style.SelectionForeColor : style.ForeColor, style.Font ?? Font);
            if (_canvas.CellBorderStyle != DataGridViewCellBorderStyle.None)
            {
                using (Pen p = new Pen(_canvas.GridColor))
                {
                    e.Graphics.DrawLine(p, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                }
            }
            e.Handled = true;
        }

        private void Canvas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            GridView view = View;
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (view == null || col == null || e.RowIndex < 0 || e.RowIndex >= view.RowCount) return;
            view.FocusedRowHandle = e.RowIndex;
            RepositoryItemCheckEdit check = col.ColumnEdit as RepositoryItemCheckEdit;
            if (check != null)
            {
                if (IsEditable(view, col))
                {
                    // The in-place editor toggles the value it was opened with at mouse-down, not one a MouseDown handler wrote since.
                    bool atDown = _cellAtDown == new Point(e.ColumnIndex, e.RowIndex);
                    _cellAtDown = new Point(-1, -1);
                    bool now = !RepositoryItemCheckEdit.IsChecked(atDown ? _valueAtDown : view.GetRowCellValue(e.RowIndex, col));
                    view.SetRowCellValue(e.RowIndex, col, now);
                    check.RaiseCheckedChanged(view, EventArgs.Empty);
                }
                check.RaiseClick(view, EventArgs.Empty);
                return;
            }
            RepositoryItemButtonEdit edit = col.ColumnEdit as RepositoryItemButtonEdit;
            // A button editor is opened (and raises its events) only in an editable cell.
            if (edit != null && IsEditable(view, col))
            {
                // Clicking anywhere on the cell's content counts as pressing the first visible
                // button. DevExpress raises ButtonClick only for the button actually pressed, and
                // a click on the text area presses none.
                EditorButton b = edit.Buttons.FirstVisible;
                edit.RaiseClick(view, EventArgs.Empty);
                if (b != null && b.Enabled) edit.RaiseButtonClick(view, new ButtonPressedEventArgs(b));
            }
        }

        private void CellAtDown(MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = _canvas.HitTest(e.X, e.Y);
            GridColumn col = ColumnAt(hit.ColumnIndex);
            bool inCell = View != null && col != null && hit.RowIndex >= 0 && hit.RowIndex < View.RowCount;
            _cellAtDown = inCell ? new Point(hit.ColumnIndex, hit.RowIndex) : new Point(-1, -1);
            _valueAtDown = inCell ? View.GetRowCellValue(hit.RowIndex, col) : null;
        }

        private void Canvas_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridView view = View;
            if (view == null || e.RowIndex < 0 || e.RowIndex >= view.RowCount) return;
            Rectangle cell = _canvas.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            MouseEventArgs m = new MouseEventArgs(e.Button, e.Clicks, cell.X + e.X + _canvas.Left, cell.Y + e.Y + _canvas.Top, e.Delta);
            view.RaiseRowClick(new RowClickEventArgs(m, e.RowIndex));
        }

        private void Canvas_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridView view = View;
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (view == null || col == null || e.Button != MouseButtons.Left || !view.OptionsCustomization.AllowSort) return;
            view.ToggleSort(col);
            ScheduleLayout();
        }

        private void Canvas_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            _footer.Invalidate();
            GridColumn col = e.Column.Tag as GridColumn;
            if (_syncing || col == null || View == null || View.OptionsView.ColumnAutoWidth) return;
            _syncing = true;
            try { col.Width = e.Column.Width; }
            finally { _syncing = false; }
        }

        private void Canvas_SelectionChanged(object sender, EventArgs e)
        {
            GridView view = View;
            if (_syncing || view == null) return;
            int focused = _canvas.CurrentCell != null ? _canvas.CurrentCell.RowIndex : view.FocusedRowHandle;
            List<int> selected = new List<int>();
            foreach (DataGridViewRow r in _canvas.SelectedRows) selected.Add(r.Index);
            view.SetFocusAndSelectionFromUser(focused, selected);
            _canvas.Invalidate();
        }

        private void Footer_Paint(object sender, PaintEventArgs e)
        {
            GridView view = View;
            if (view == null) return;
            using (Pen p = new Pen(_canvas.GridColor)) e.Graphics.DrawLine(p, 0, 0, _footer.Width, 0);
            Color fore = view.Appearance.FooterPanel.HasForeColor ? view.Appearance.FooterPanel.ForeColor : _canvas.ColumnHeadersDefaultCellStyle.ForeColor;
            for (int i = 0; i < _canvas.Columns.Count; i++)
            {
                GridColumn col = ColumnAt(i);
                if (col == null) continue;
                string text = view.FooterText(col);
                if (string.IsNullOrEmpty(text)) continue;
                Rectangle r = _canvas.GetColumnDisplayRectangle(i, false);
                if (r.Width <= 0) continue;
                r = new Rectangle(r.X + _canvas.Left + 2, 0, r.Width - 4, _footer.Height);
                TextRenderer.DrawText(e.Graphics, text, Font, r, fore, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!_canvas.Focused) _canvas.Focus();
        }

        #endregion

        /// <summary>What lies under a point given in this control's client coordinates.</summary>
        internal GridHitInfo CalcHitInfo(GridView view, Point pt)
        {
            GridHitInfo info = new GridHitInfo { HitPoint = pt };
            if (view != View) return info;
            EnsureLayout();
            DataGridView.HitTestInfo hit = _canvas.HitTest(pt.X - _canvas.Left, pt.Y - _canvas.Top);
            // Only cells, row headers and column headers are recognised here. A point over the
            // footer or empty space gives an info with just HitPoint set. DevExpress also reports
            // footer and other grid areas in its hit info.
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = hit.RowIndex;
                    info.Column = ColumnAt(hit.ColumnIndex);
                    info.InRow = true;
                    info.InRowCell = true;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = hit.RowIndex;
                    info.InRow = true;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.Column = ColumnAt(hit.ColumnIndex);
                    info.InColumn = true;
                    break;
            }
            return info;
        }

        /// <summary>The hosted DataGridView, with the focus rectangle the view asks for.</summary>
        private class GridCanvas : DataGridView
        {
            public GridCanvas()
            {
                DoubleBuffered = true;
                ShowFocus = true;
            }

            public bool ShowFocus { get; set; }

            protected override bool ShowFocusCues { get { return ShowFocus && base.ShowFocusCues; } }
        }
    }
}
