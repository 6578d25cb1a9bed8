// Stand-in for the supporting types of DevExpress.XtraGrid.Views.Base (BaseView, ScrollVisibility,
// CustomColumnDisplayTextEventArgs/Handler, RowCellCustomDrawEventArgs/Handler), DevExpress.XtraGrid.Views.Grid
// (DrawFocusRectStyle, GroupFooterShowMode, ScrollStyleFlags, RowCellStyleEventArgs/Handler, RowClickEventArgs/Handler,
// the GridView appearance and option groups) and DevExpress.XtraGrid.Views.Grid.ViewInfo (GridHitInfo).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Supplies the view base, event arguments, option groups and hit info that the grid view uses.
    /// BaseView links a view to its control. It asks that control for a new layout only when the
    /// view is the control's MainView and no BeginInit is open. Every appearance and option setter
    /// goes through that request, except EnableColumnMenu.
    /// </summary>
    public enum ScrollVisibility { Auto, Always, Never }

    /// <summary>A view shown by a GridControl; GridView is the one the code uses.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;
        private int _initCount;

        public string Name { get; set; }

        /// <summary>The control that shows this view.</summary>
        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value) return;
                _gridControl = value;
                if (value != null) value.ViewCollection.Add(this);
                OnGridControlChanged();
            }
        }

        internal bool IsInitializing { get { return _initCount > 0; } }

        public virtual void BeginInit()
        {
            _initCount++;
        }

        public virtual void EndInit()
        {
            if (_initCount > 0) _initCount--;
            if (_initCount == 0) LayoutChanged();
        }

        /// <summary>Gives the keyboard focus to the control that shows the view.</summary>
        public virtual bool Focus()
        {
            return _gridControl != null && _gridControl.Focus();
        }

        protected virtual void OnGridControlChanged() { }

        /// <summary>Tells the control that the columns, options or appearance changed.</summary>
        public virtual void LayoutChanged()
        {
            if (_gridControl != null && !IsInitializing && _gridControl.MainView == this) _gridControl.ScheduleLayout();
        }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int rowHandle)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
            RowHandle = rowHandle;
        }

        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public int RowHandle { get; private set; }
        /// <summary>The text shown in the cell; handlers replace it.</summary>
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText, AppearanceObject appearance, Rectangle bounds, Graphics graphics)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
            Appearance = appearance;
            Bounds = bounds;
            Graphics = graphics;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        /// <summary>The appearance the cell is drawn with; handlers change it.</summary>
        public AppearanceObject Appearance { get; private set; }
        public Rectangle Bounds { get; private set; }
        public Graphics Graphics { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { Default, CellFocus, RowFocus, RowFullFocus, None }

    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    [Flags]
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class GridViewAppearances
    {
        internal GridViewAppearances(EventHandler changed)
        {
            foreach (AppearanceObject a in All) a.Changed += changed;
        }

        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();

        private AppearanceObject[] All { get { return new[] { Empty, EvenRow, OddRow, Row, FocusedRow, SelectedRow, HideSelectionRow, HeaderPanel, HorzLine, VertLine, FooterPanel }; } }
    }

    /// <summary>The appearances used when the view is printed; kept with the view.</summary>
    public class GridViewPrintAppearances
    {
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    /// <summary>Base of the option groups: a change re-applies the view's layout.</summary>
    public abstract class ViewOptionsBase
    {
        private readonly GridView _view;

        internal ViewOptionsBase(GridView view)
        {
            _view = view;
        }

        protected void Changed()
        {
            if (_view != null) _view.LayoutChanged();
        }
    }

    public class GridOptionsBehavior : ViewOptionsBase
    {
        private bool _editable = true;
        internal GridOptionsBehavior(GridView v) : base(v) { }
        public bool Editable { get { return _editable; } set { _editable = value; Changed(); } }
    }

    public class GridOptionsCustomization : ViewOptionsBase
    {
        private bool _moving = true, _resizing = true, _filter = true, _sort = true;
        internal GridOptionsCustomization(GridView v) : base(v) { }
        public bool AllowColumnMoving { get { return _moving; } set { _moving = value; Changed(); } }
        public bool AllowColumnResizing { get { return _resizing; } set { _resizing = value; Changed(); } }
        public bool AllowFilter { get { return _filter; } set { _filter = value; Changed(); } }
        public bool AllowSort { get { return _sort; } set { _sort = value; Changed(); } }
    }

    public class GridOptionsMenu : ViewOptionsBase
    {
        internal GridOptionsMenu(GridView v) : base(v) { EnableColumnMenu = true; }
        public bool EnableColumnMenu { get; set; }
    }

    public class GridOptionsSelection : ViewOptionsBase
    {
        private bool _focusedCell = true, _focusedRow = true, _hideSelection = true;
        internal GridOptionsSelection(GridView v) : base(v) { }
        public bool EnableAppearanceFocusedCell { get { return _focusedCell; } set { _focusedCell = value; Changed(); } }
        public bool EnableAppearanceFocusedRow { get { return _focusedRow; } set { _focusedRow = value; Changed(); } }
        public bool EnableAppearanceHideSelection { get { return _hideSelection; } set { _hideSelection = value; Changed(); } }
    }

    public class GridOptionsView : ViewOptionsBase
    {
        private bool _autoWidth = true, _even, _odd, _footer, _groupPanel = true, _indicator = true;
        private GroupFooterShowMode _groupFooter = GroupFooterShowMode.VisibleIfExpanded;
        private DefaultBoolean _horz = DefaultBoolean.Default, _vert = DefaultBoolean.Default;
        internal GridOptionsView(GridView v) : base(v) { }
        public bool ColumnAutoWidth { get { return _autoWidth; } set { _autoWidth = value; Changed(); } }
        public bool EnableAppearanceEvenRow { get { return _even; } set { _even = value; Changed(); } }
        public bool EnableAppearanceOddRow { get { return _odd; } set { _odd = value; Changed(); } }
        public GroupFooterShowMode GroupFooterShowMode { get { return _groupFooter; } set { _groupFooter = value; Changed(); } }
        public bool ShowFooter { get { return _footer; } set { _footer = value; Changed(); } }
        public bool ShowGroupPanel { get { return _groupPanel; } set { _groupPanel = value; Changed(); } }
        public bool ShowIndicator { get { return _indicator; } set { _indicator = value; Changed(); } }
        public DefaultBoolean ShowHorizontalLines { get { return _horz; } set { _horz = value; Changed(); } }
        public DefaultBoolean ShowVerticalLines { get { return _vert; } set { _vert = value; Changed(); } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What lies under a point of the grid: a row (and cell), a column header, or nothing.</summary>
    public class GridHitInfo
    {
        public GridHitInfo()
        {
            RowHandle = GridControl.InvalidRowHandle;
        }

        public Point HitPoint { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
        public bool InColumn { get; internal set; }
        /// <summary>
        /// Here the column panel counts only over a column header; DevExpress sets InColumnPanel
        /// for any point in the header panel, including its empty part past the last column.
        /// </summary>
        public bool InColumnPanel { get { return InColumn; } }
        public bool IsValid { get { return InRow || InColumn; } }
    }
}
