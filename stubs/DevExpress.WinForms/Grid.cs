// Stands in for DevExpress (DevExpress.XtraGrid): a grid control on a DataGridView. Its views show the DataSource's
// rows in their columns and report the focused and selected rows; row handles are the rows' visible indexes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraEditors.Container
{
    public class EditorContainer : Control
    {
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object MenuManager { get; set; }
        ToolTipController toolTipController;
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Attach(this); } }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }
}

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    /// <summary>The grid: a DataGridView that its MainView fills from DataSource.</summary>
    public class GridControl : XtraEditors.Container.EditorContainer, ISupportInitialize
    {
        internal readonly DataGridView Grid;
        /// <summary>The view's new item row: a click adds a row.</summary>
        internal readonly Button NewItemRow = new Button { Text = "Click here to add a new row", Visible = false, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
        object dataSource; BaseView mainView;

        public GridControl()
        {
            Grid = new GridTable
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window,
                RowHeadersWidth = 24,
            };
            Grid.DataError += (s, e) => e.ThrowException = false;
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.MouseDown += (s, e) => OnMouseDown(e);
            Grid.MouseUp += (s, e) => OnMouseUp(e);
            Grid.MouseMove += (s, e) => OnMouseMove(e);
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            // The new item row here is a button docked above or below the table, and a click adds
            // a row to the list at once and focuses it. In DevExpress the new item row is a row of
            // the grid itself, with a row handle of its own, and it is edited in place.
            NewItemRow.Click += (s, e) => { (MainView as Views.Base.ColumnView)?.AddNewRow(); Grid.Focus(); };
            Controls.Add(Grid);
            Controls.Add(NewItemRow);
            Size = new Size(400, 200);
        }

        public object DataSource { get => dataSource; set { dataSource = value; MainView?.Bind(); } }
        public string DataMember { get; set; }
        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                if (value != null) { value.SetGridControl(this); value.Attach(); }
            }
        }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        /// <summary>
        /// LevelTree and ViewCollection are only kept here. No detail view is ever made from them,
        /// and GetVisibleDetailView always gives null, while DevExpress builds master-detail views
        /// from the level tree.
        /// </summary>
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public Views.Base.ViewInfo.BaseViewInfo GetViewInfo() => MainView?.GetViewInfo();

        public void RefreshDataSource() => MainView?.Bind();
        public void BeginUpdate() => Grid.SuspendLayout();
        public void EndUpdate() { Grid.ResumeLayout(); MainView?.Bind(); }
        public void BeginInit() { }
        public void EndInit() { MainView?.Bind(); }

        /// <summary>Prints the grid's rows as a plain table through the WinForms print dialog.</summary>
        public void Print() => MainView?.Print();
        public void ShowPrintPreview() => MainView?.ShowPrintPreview();
        public void ExportToCsv(string path) => MainView?.ExportToCsv(path);
    }

    /// <summary>The grid's table. Where its view selects several rows, a right click on a selected row keeps the
    /// selection and a ctrl-click adds its row to the selection or takes it out; either focuses the clicked row.
    /// A right click opens no editor on the focused cell.</summary>
    class GridTable : DataGridView
    {
        bool rightClick;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int row = HitTest(e.X, e.Y).RowIndex;
            bool ctrl = e.Button == MouseButtons.Left && (ModifierKeys & Keys.Control) != 0;
            if (!MultiSelect || SelectionMode != DataGridViewSelectionMode.FullRowSelect || row < 0
                || !(ctrl || e.Button == MouseButtons.Right && Rows[row].Selected)) { Press(e); return; }
            var selected = new HashSet<int>(SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            if (ctrl && !selected.Remove(row)) selected.Add(row);
            Press(e);
            foreach (DataGridViewRow r in Rows) if (r.Selected != selected.Contains(r.Index)) r.Selected = !r.Selected;
        }

        void Press(MouseEventArgs e)
        {
            rightClick = e.Button == MouseButtons.Right;
            try { base.OnMouseDown(e); } finally { rightClick = false; }
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (rightClick) e.Cancel = true;
            else base.OnCellBeginEdit(e);
        }
    }

    /// <summary>A cell of a lookup column: it drops down the display values of the lookup's rows and stores the value
    /// of the row chosen.</summary>
    class LookUpCell : DataGridViewComboBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            var lookup = (RepositoryItemLookUpEditBase)((GridColumn)OwningColumn.Tag).ColumnEdit;
            var row = lookup.Rows().FirstOrDefault(r => lookup.GetDisplayValue(r) == formattedValue as string);
            return row == null ? Value : lookup.GetKeyValue(row);
        }
    }

    public class ViewRepositoryCollection : CollectionBase
    {
        public void AddRange(BaseView[] views) => InnerList.AddRange(views);
        public int Add(BaseView view) => InnerList.Add(view);
        public BaseView this[int index] => (BaseView)InnerList[index];
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : CollectionBase
    {
        public void AddRange(GridLevelNode[] nodes) => InnerList.AddRange(nodes);
        public GridLevelNode Add(string relationName, BaseView template) { var n = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; InnerList.Add(n); return n; }
        public GridLevelNode this[int index] => (GridLevelNode)InnerList[index];
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string format) { SummaryType = type; FieldName = fieldName; DisplayFormat = format; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInColumn, string format) : base(type, fieldName, format) { ShowInGroupColumnFooter = showInColumn; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : CollectionBase
    {
        public void AddRange(GridSummaryItem[] items) => InnerList.AddRange(items);
        public int Add(GridSummaryItem item) => InnerList.Add(item);
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string format) : base(type, fieldName, format) { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        /// <summary>
        /// AllowMerge, AllowSize, AllowMove, AllowShowHide and AllowSort are only stored here. The
        /// table lets every column be resized and moved, and sorts every column whenever the view's
        /// AllowSort is on. In DevExpress these options stop the user from resizing, moving, hiding
        /// or sorting that one column, or merge its equal cells.
        /// </summary>
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
    }

    /// <summary>A column of a grid view: which member of a row it shows, with its caption and width.</summary>
    public class GridColumn : Component
    {
        bool visible; int visibleIndex = -1; string caption = "", fieldName = ""; int width = 75;
        internal ColumnView View;
        public string Name { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public bool Visible
        {
            get => visible;
            set { if (visible == value) return; visible = value; if (value && visibleIndex < 0) visibleIndex = View?.Columns.Cast<GridColumn>().Max(c => c.visibleIndex) + 1 ?? 0; if (!value) visibleIndex = -1; Changed(); }
        }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        /// <summary>
        /// MinWidth and MaxWidth are only stored, so the table's columns are not bounded by them.
        /// DevExpress columns are.
        /// </summary>
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public StringAlignment ImageAlignment { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// SortOrder is only stored here, and no sorting is applied from it; the table sorts only
        /// when its headers are clicked. In DevExpress, setting it sorts the view's rows.
        /// </summary>
        public ColumnSortOrder SortOrder { get; set; }
        /// <summary>
        /// GroupIndex is only stored, and rows are never grouped here, so there are no group rows
        /// and every row handle is a data row. In DevExpress, an index of 0 or more groups the view
        /// by this column.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        /// <summary>
        /// Fixed is ignored here. DevExpress keeps a column marked Left or Right in place while the
        /// rest scroll.
        /// </summary>
        public DevExpress.XtraGrid.Columns.FixedStyle Fixed { get; set; }
        public ColumnView ColumnView => View;
        public bool IsUnbound => UnboundType != UnboundColumnType.Bound && View?.HasField(fieldName) != true;
        public string GetCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;
        public void BestFit() => View?.BestFitColumns();
        void Changed() => View?.ColumnsChanged();
    }

    public enum FixedStyle { None, Left, Right }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo() { }
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder order) { Column = column; SortOrder = order; }
        public GridColumn Column { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class GridColumnSortInfoCollection : CollectionBase
    {
        internal ColumnView View;
        /// <summary>
        /// Entries added here only set their columns' SortOrder, and the rows are not sorted by
        /// them as they are in DevExpress.
        /// </summary>
        public void AddRange(GridColumnSortInfo[] infos) { InnerList.AddRange(infos); foreach (var i in infos) if (i.Column != null) i.Column.SortOrder = i.SortOrder; View?.ColumnsChanged(); }
        public GridColumnSortInfo this[int index] => (GridColumnSortInfo)InnerList[index];
    }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.View = view; InnerList.Add(c); } view.ColumnsChanged(); }
        public GridColumn Add() => Add(new GridColumn());
        public GridColumn Add(GridColumn column) { column.View = view; InnerList.Add(column); view.ColumnsChanged(); return column; }
        public GridColumn AddField(string fieldName) => Add(new GridColumn { FieldName = fieldName, Name = "col" + fieldName });
        public GridColumn AddVisible(string fieldName) => AddVisible(fieldName, fieldName);
        public GridColumn AddVisible(string fieldName, string caption) { var c = new GridColumn { FieldName = fieldName, Caption = caption, Name = "col" + fieldName }; c.View = view; c.VisibleIndex = Count; InnerList.Add(c); view.ColumnsChanged(); return c; }
        public void Insert(int index, GridColumn column) { column.View = view; InnerList.Insert(index, column); view.ColumnsChanged(); }
        public void Remove(GridColumn column) { InnerList.Remove(column); view.ColumnsChanged(); }
        public int IndexOf(GridColumn column) => InnerList.IndexOf(column);
        public bool Contains(GridColumn column) => InnerList.Contains(column);
        public GridColumn this[int index] => (GridColumn)InnerList[index];
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => InnerList.Cast<GridColumn>().FirstOrDefault(c => c.FieldName == fieldName);
        protected override void OnClearComplete() => view.ColumnsChanged();
        protected override void OnRemoveComplete(int index, object value) => view.ColumnsChanged();
        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator() => InnerList.Cast<GridColumn>().GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class ViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool FieldAutoHeight { get; set; }
        public XtraGrid.Views.Base.EditorShowMode EditorShowMode { get; set; }
    }

    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        public bool ShowFindButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public string FindNullPrompt { get; set; }
    }

    public class ColumnViewOptionsView
    {
        /// <summary>
        /// ShowGroupPanel, ShowDetailButtons, ShowFooter, ShowQuickCustomizeButton, ShowButtons and
        /// ShowFilterPanelMode change nothing here, since no group panel, footer, filter panel or
        /// such buttons are made, where DevExpress shows them.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowQuickCustomizeButton { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public Views.Grid.NewItemRowPosition NewItemRowPosition { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class ColumnViewOptionsCustomization
    {
        /// <summary>
        /// AllowFilter is ignored here because no filtering is offered. AllowSort switches header
        /// sorting for all columns at once.
        /// </summary>
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : UnboundColumnDataEventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData) : base(listSourceRowIndex, row, isGetData) { Column = column; Value = value; }
        public GridColumn Column { get; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex) { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            Graphics = graphics; Cache = new Utils.Drawing.GraphicsCache(graphics); Bounds = bounds; Appearance = appearance; RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText;
        }
        public Graphics Graphics { get; }
        public Utils.Drawing.GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    /// <summary>A view of a grid control.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        internal void SetGridControl(GridControl grid) => GridControl = grid;
        public string Name { get; set; }
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public bool SynchronizeClones { get; set; } = true;
        public object DataSource => GridControl?.DataSource;
        /// <summary>
        /// Editable is always true here, whatever OptionsBehavior holds. In DevExpress it follows
        /// the view's Editable option, so a view made read-only that way reports false.
        /// </summary>
        public bool Editable => true;
        internal abstract void Bind();
        internal abstract void Attach();
        internal abstract void Detach();
        internal abstract void Print();
        internal abstract void ShowPrintPreview();
        internal abstract void ExportToCsv(string path);
        public virtual ViewInfo.BaseViewInfo GetViewInfo() => new ViewInfo.BaseViewInfo(this);
        public virtual void RefreshData() => Bind();
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing on a view here, so every change is drawn at once.
        /// In DevExpress they hold back the view's updates until the matching EndUpdate.
        /// </summary>
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public void Focus() => GridControl?.Focus();
        public void Invalidate() => GridControl?.Grid.Invalidate();
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event EventHandler DataSourceChanged;
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void RaiseGotFocus() => GotFocus?.Invoke(this, EventArgs.Empty);
        internal void RaiseLostFocus() => LostFocus?.Invoke(this, EventArgs.Empty);
        internal void RaiseDataSourceChanged() => DataSourceChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A view with columns: binds the grid's DataGridView to the data source through its columns.</summary>
    public class ColumnView : BaseView
    {
        public const int InvalidRowHandle = -2147483648;
        int prevFocused = InvalidRowHandle; GridColumn prevColumn; bool binding, changing; DataGridView grid;
        IList rows = new object[0];

        public ColumnView() { Columns = new GridColumnCollection(this); SortInfo.View = this; }
        public ColumnView(GridControl grid) : this() { grid.MainView = this; }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        /// <summary>
        /// AppearancePrint is only kept here; printing draws plain black text in the system font.
        /// DevExpress can print with these appearances.
        /// </summary>
        public ViewAppearances AppearancePrint { get; } = new ViewAppearances();
        /// <summary>
        /// VertScrollVisibility and FocusRectStyle are only stored here, and the table keeps its
        /// own scroll bar and focus drawing.
        /// </summary>
        public ScrollVisibility VertScrollVisibility { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        internal DataGridView Grid => grid;

        // ---- binding
        internal override void Attach()
        {
            grid = GridControl.Grid;
            grid.CurrentCellChanged += OnCurrentCellChanged;
            grid.SelectionChanged += OnSelectionChanged;
            grid.CellFormatting += OnCellFormatting;
            grid.CellPainting += OnCellPainting;
            grid.CellValueChanged += OnCellValueChanged;
            grid.CellBeginEdit += OnCellBeginEdit;
            grid.CellMouseClick += OnCellMouseClick;
            grid.CellMouseDoubleClick += OnCellMouseDoubleClick;
            grid.CurrentCellDirtyStateChanged += OnDirty;
            grid.Click += OnGridClick;
            grid.DoubleClick += OnGridDoubleClick;
            grid.MouseDown += OnGridMouseDown;
            grid.MouseUp += OnGridMouseUp;
            grid.MouseMove += OnGridMouseMove;
            grid.KeyDown += OnGridKeyDown;
            grid.KeyUp += OnGridKeyUp;
            grid.KeyPress += OnGridKeyPress;
            grid.RowPostPaint += OnRowPostPaint;
            grid.Scroll += OnScroll;
            Bind();
        }

        internal override void Detach()
        {
            if (grid == null) return;
            grid.CurrentCellChanged -= OnCurrentCellChanged;
            grid.SelectionChanged -= OnSelectionChanged;
            grid.CellFormatting -= OnCellFormatting;
            grid.CellPainting -= OnCellPainting;
            grid.CellValueChanged -= OnCellValueChanged;
            grid.CellBeginEdit -= OnCellBeginEdit;
            grid.CellMouseClick -= OnCellMouseClick;
            grid.CellMouseDoubleClick -= OnCellMouseDoubleClick;
            grid.CurrentCellDirtyStateChanged -= OnDirty;
            grid.Click -= OnGridClick;
            grid.DoubleClick -= OnGridDoubleClick;
            grid.MouseDown -= OnGridMouseDown;
            grid.MouseUp -= OnGridMouseUp;
            grid.MouseMove -= OnGridMouseMove;
            grid.KeyDown -= OnGridKeyDown;
            grid.KeyUp -= OnGridKeyUp;
            grid.KeyPress -= OnGridKeyPress;
            grid.RowPostPaint -= OnRowPostPaint;
            grid.Scroll -= OnScroll;
            grid = null;
        }

        void OnGridClick(object s, EventArgs e) => RaiseClick(e);
        void OnGridDoubleClick(object s, EventArgs e) => RaiseDoubleClick(e);
        void OnGridMouseDown(object s, MouseEventArgs e) => RaiseMouseDown(e);
        void OnGridMouseUp(object s, MouseEventArgs e) => RaiseMouseUp(e);
        void OnGridMouseMove(object s, MouseEventArgs e) => RaiseMouseMove(e);
        void OnGridKeyDown(object s, KeyEventArgs e) => RaiseKeyDown(e);
        void OnGridKeyUp(object s, KeyEventArgs e) => RaiseKeyUp(e);
        void OnGridKeyPress(object s, KeyPressEventArgs e) => RaiseKeyPress(e);
        void OnScroll(object s, ScrollEventArgs e) { if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) TopRowChanged?.Invoke(this, EventArgs.Empty); }
        void OnDirty(object s, EventArgs e) { if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); }

        internal void ColumnsChanged() { if (grid != null && !binding) BuildColumns(); }

        static IList ListOf(object source, string member)
        {
            if (source is DataSet ds) source = string.IsNullOrEmpty(member) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[member];
            if (source is IListSource ls) source = ls.GetList();
            if (source is IList list) return list;
            if (source is IEnumerable e && !(source is string)) return e.Cast<object>().ToList();
            return new object[0];
        }

        internal override void Bind()
        {
            if (grid == null) return;
            // Bound again while it hands on a changed cell, the grid would lose the cell it is ending: it binds after.
            if (changing && grid.IsHandleCreated) { grid.BeginInvoke((Action)Bind); return; }
            binding = true;
            int focused = FocusedRowHandle;
            var focusedColumn = FocusedColumn;
            try
            {
                var source = GridControl.DataSource;
                rows = ListOf(source, GridControl.DataMember);
                if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
                grid.DataSource = null;
                BuildColumns();
                var bound = source is IList || source is IListSource ? source : rows;
                // The list's shared position starts again at its first row (the focused row is set again below): the
                // control would move to the old one before its rows are there. A plain list tells no one of the rows
                // it lost, so a position past its end is first brought back within it.
                if (bound != null && grid.BindingContext?[bound] is CurrencyManager position && position.Count > 0)
                {
                    if (position.Position >= position.Count) position.Refresh();
                    position.Position = 0;
                }
                grid.DataSource = bound;
                if (!string.IsNullOrEmpty(GridControl.DataMember) && source is DataSet) grid.DataMember = GridControl.DataMember;
                ApplyOptions();
            }
            finally { binding = false; }
            // A grid that shows no rows (its module hidden) can't scroll to one: it keeps the first.
            if (focused >= 0 && focused < RowCount && grid.DisplayedRowCount(false) > 0) { FocusedRowHandle = focused; FocusedColumn = focusedColumn; }
            RaiseDataSourceChanged();
            RowCountChanged?.Invoke(this, EventArgs.Empty);
            FireFocusedRowChanged();
        }

        void ApplyOptions()
        {
            bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
            grid.ReadOnly = !editable;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            if (OptionsView.EnableAppearanceEvenRow && Appearance.EvenRow.Options.UseBackColor) grid.AlternatingRowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor;
            if (Appearance.SelectedRow.Options.UseBackColor) grid.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
            else if (Appearance.FocusedRow.Options.UseBackColor) grid.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            if (Appearance.FocusedRow.Options.UseForeColor) grid.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
            if (Appearance.HeaderPanel.Options.UseFont) grid.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            if (Appearance.Row.Options.UseFont) grid.DefaultCellStyle.Font = Appearance.Row.Font;
            GridControl.NewItemRow.Visible = editable && OptionsView.NewItemRowPosition != Views.Grid.NewItemRowPosition.None;
            GridControl.NewItemRow.Dock = OptionsView.NewItemRowPosition == Views.Grid.NewItemRowPosition.Top ? DockStyle.Top : DockStyle.Bottom;
        }

        /// <summary>Makes a column for each public member of the rows.</summary>
        public void PopulateColumns()
        {
            var props = RowProperties();
            if (props == null) return;
            binding = true;
            try { foreach (PropertyDescriptor p in props) if (p.IsBrowsable) Columns.AddVisible(p.Name); }
            finally { binding = false; }
        }
        public void PopulateColumns(object dataSource) { rows = ListOf(dataSource, null); PopulateColumns(); }

        /// <summary>The members of the rows; null when they can't be known.</summary>
        PropertyDescriptorCollection RowProperties()
        {
            if (rows is ITypedList tl) return tl.GetItemProperties(null);
            if (rows.Count > 0 && rows[0] != null) return TypeDescriptor.GetProperties(rows[0]);
            var itemType = rows.GetType().IsGenericType ? rows.GetType().GetGenericArguments()[0] : rows.GetType().GetElementType();
            return itemType == null ? null : TypeDescriptor.GetProperties(itemType);
        }

        /// <summary>Whether the rows have a member of this name: a column named after one is bound to it, unbound type or not.</summary>
        internal bool HasField(string name) => RowProperties()?.Find(name, false) != null;

        void BuildColumns()
        {
            var current = grid.Columns.Cast<DataGridViewColumn>().ToList();
            grid.Columns.Clear();
            foreach (var c in current) c.Dispose();
            int order = 0;
            bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
            foreach (var c in Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn dc;
                if (c.ColumnEdit is RepositoryItemCheckEdit) dc = new DataGridViewCheckBoxColumn();
                else if (c.ColumnEdit is RepositoryItemPictureEdit) dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom, DefaultCellStyle = { NullValue = null } };
                else if (c.ColumnEdit is RepositoryItemLookUpEditBase lookup && lookup.DataSource != null && editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly)
                {
                    var combo = new DataGridViewComboBoxColumn { CellTemplate = new LookUpCell(), DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                    combo.Items.AddRange(lookup.Rows().Select(lookup.GetDisplayValue).Distinct().ToArray<object>());
                    dc = combo;
                }
                else dc = new DataGridViewTextBoxColumn();
                dc.Name = c.Name ?? c.FieldName;
                dc.HeaderText = c.GetCaption();
                dc.DataPropertyName = c.IsUnbound ? "" : c.FieldName;
                dc.Width = Math.Max(dc.MinimumWidth, c.Width);
                dc.FillWeight = Math.Max(1, c.Width);
                dc.ReadOnly = c.IsUnbound && c.UnboundExpression != null || c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit;
                dc.SortMode = OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                dc.Tag = c;
                dc.ToolTipText = c.ToolTip;
                if (c.AppearanceHeader.Options.UseFont) dc.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                if (c.AppearanceCell.Options.UseForeColor) dc.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
                if (c.AppearanceCell.Options.UseBackColor) dc.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
                dc.DisplayIndex = order++;
                grid.Columns.Add(dc);
            }
        }

        // ---- rows
        public int RowCount => grid?.Rows.Count ?? rows.Count;
        public int DataRowCount => RowCount;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;
        public int GetRowHandle(int listSourceIndex)
        {
            if (grid == null || listSourceIndex < 0 || listSourceIndex >= rows.Count) return InvalidRowHandle;
            var item = rows[listSourceIndex];
            for (int i = 0; i < grid.Rows.Count; i++) if (ReferenceEquals(RowItem(i), item) || Equals(RowItem(i), item)) return i;
            return InvalidRowHandle;
        }
        public int GetDataSourceRowIndex(int rowHandle)
        {
            var item = GetRow(rowHandle);
            if (item == null) return -1;
            int i = rows.IndexOf(item);
            if (i < 0 && item is DataRowView drv) for (int k = 0; k < rows.Count; k++) if (rows[k] is DataRowView r && r.Row == drv.Row) return k;
            return i;
        }

        object RowItem(int rowHandle) => grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count ? grid.Rows[rowHandle].DataBoundItem : null;

        public object GetRow(int rowHandle)
        {
            if (grid != null) return RowItem(rowHandle);
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row ?? GetRow(rowHandle) as DataRow;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            var row = GetRow(rowHandle);
            if (row == null) return null;
            return CellValue(rowHandle, row, column);
        }
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var c = Columns.ColumnByFieldName(fieldName);
            if (c != null) return GetRowCellValue(rowHandle, c);
            return XtraEditors.Repository.RepositoryItemLookUpEditBase.GetValue(GetRow(rowHandle), fieldName);
        }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => DisplayText(column, GetRowCellValue(rowHandle, column), GetDataSourceRowIndex(rowHandle));
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedValue() => FocusedColumn == null ? null : GetFocusedRowCellValue(FocusedColumn);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
        {
            if (listSourceRowIndex < 0 || listSourceRowIndex >= rows.Count) return null;
            var c = Columns.ColumnByFieldName(fieldName);
            return c != null ? CellValue(GetRowHandle(listSourceRowIndex), rows[listSourceRowIndex], c) : XtraEditors.Repository.RepositoryItemLookUpEditBase.GetValue(rows[listSourceRowIndex], fieldName);
        }
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) => column == null ? null : GetListSourceRowCellValue(listSourceRowIndex, column.FieldName);

        object CellValue(int rowHandle, object row, GridColumn column)
        {
            if (!column.IsUnbound) return XtraEditors.Repository.RepositoryItemLookUpEditBase.GetValue(row, column.FieldName);
            int index = rows.IndexOf(row);
            if (!string.IsNullOrEmpty(column.UnboundExpression)) return Evaluate(column.UnboundExpression, row);
            var e = new CustomColumnDataEventArgs(column, index, row, null, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        /// <summary>Works out an unbound expression such as "[price] * [quantity]" for a row.</summary>
        object Evaluate(string expression, object row)
        {
            var text = Regex.Replace(expression, @"\[([^\]]+)\]", m =>
            {
                var v = XtraEditors.Repository.RepositoryItemLookUpEditBase.GetValue(row, m.Groups[1].Value);
                if (v == null || v == DBNull.Value) return "0";
                return v is IConvertible c && !(v is string) ? Convert.ToString(c, System.Globalization.CultureInfo.InvariantCulture) : "'" + v.ToString().Replace("'", "''") + "'";
            });
            try { using (var t = new DataTable()) return t.Compute(text, ""); }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException || ex is FormatException) { return null; }
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            if (column.IsUnbound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rows.IndexOf(row), row, value, false));
            }
            else if (row is DataRowView drv) drv[column.FieldName] = value ?? DBNull.Value;
            else
            {
                var p = TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
                if (p == null || p.IsReadOnly) return;
                p.SetValue(row, value == null || p.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
            }
            grid?.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value);

        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row == null) return;
            if (row is DataRowView drv) drv.Delete();
            else if (!rows.IsReadOnly && !rows.IsFixedSize) rows.Remove(row);
            RefreshData();
        }
        /// <summary>Adds a row to the rows' list (made by the list, or as its item type), hands it to InitNewRow and focuses it.</summary>
        public void AddNewRow()
        {
            if (grid == null || rows.IsReadOnly || rows.IsFixedSize) return;
            object row;
            if (rows is IBindingList list && list.AllowNew) { row = list.AddNew(); (row as IEditableObject)?.EndEdit(); }
            else
            {
                var type = rows.GetType().IsGenericType ? rows.GetType().GetGenericArguments()[0] : rows.GetType().GetElementType();
                if (type?.GetConstructor(Type.EmptyTypes) == null) return;
                rows.Add(row = Activator.CreateInstance(type));
            }
            Bind();
            int handle = GetRowHandle(rows.IndexOf(row));
            if (handle == InvalidRowHandle) handle = RowCount - 1;
            InitNewRow?.Invoke(this, new Views.Grid.InitNewRowEventArgs(handle));
            int column = FirstVisibleColumn();
            if (IsValidRowHandle(handle) && column >= 0) grid.CurrentCell = grid.Rows[handle].Cells[column];
        }
        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h); }
        public void RefreshRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) grid?.InvalidateRow(rowHandle); }
        public void RefreshRowCell(int rowHandle, GridColumn column) => RefreshRow(rowHandle);
        public override void RefreshData() { if (grid == null) return; grid.Refresh(); Bind(); }

        // ---- focus and selection
        public int FocusedRowHandle
        {
            get => grid?.CurrentCell?.RowIndex ?? (grid?.CurrentRow?.Index ?? InvalidRowHandle);
            set
            {
                if (grid == null || !IsValidRowHandle(value)) return;
                var col = grid.CurrentCell?.ColumnIndex ?? FirstVisibleColumn();
                if (col < 0) return;
                grid.CurrentCell = grid.Rows[value].Cells[col];
                if (!grid.MultiSelect) { grid.ClearSelection(); grid.Rows[value].Selected = true; }
            }
        }
        int FirstVisibleColumn() => grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Index).DefaultIfEmpty(-1).First();

        public GridColumn FocusedColumn
        {
            get => grid?.CurrentCell == null ? null : grid.Columns[grid.CurrentCell.ColumnIndex].Tag as GridColumn;
            set
            {
                if (grid == null || value == null || grid.CurrentCell == null) return;
                var dc = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value);
                if (dc != null) grid.CurrentCell = grid.Rows[grid.CurrentCell.RowIndex].Cells[dc.Index];
            }
        }

        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (binding) return;
            FireFocusedRowChanged();
            var col = FocusedColumn;
            if (col != prevColumn) { var p = prevColumn; prevColumn = col; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(p, col)); }
        }

        void FireFocusedRowChanged()
        {
            int now = FocusedRowHandle;
            if (now == prevFocused) return;
            int prev = prevFocused;
            prevFocused = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
            FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(now, GetRow(now)));
        }

        void OnSelectionChanged(object sender, EventArgs e) { if (!binding) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }

        public int[] GetSelectedRows()
        {
            if (grid == null) return new int[0];
            var handles = grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect
                ? grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)
                : grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct();
            var result = handles.OrderBy(h => h).ToArray();
            // When no row is selected, the focused row is given here even under multiple
            // selection, so IsRowSelected is true for it. DevExpress gives the focused row alone
            // only when multiple selection is off, and an empty array otherwise.
            if (result.Length == 0 && IsValidRowHandle(FocusedRowHandle)) result = new[] { FocusedRowHandle };
            return result;
        }
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        public void ClearSelection() => grid?.ClearSelection();
        public void SelectAll() => grid?.SelectAll();
        public void MoveNext() => FocusedRowHandle = FocusedRowHandle + 1;

        void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var c = new CancelEventArgs();
            ShowingEditor?.Invoke(this, c);
            e.Cancel = c.Cancel;
        }

        void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (binding || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            var value = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (column != null && column.IsUnbound) CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, GetDataSourceRowIndex(e.RowIndex), GetRow(e.RowIndex), value, false));
            changing = true;
            try
            {
                // A value edited in a cell raises its column's repository item EditValueChanged, the cell's editor, holding it, as sender.
                if (column?.ColumnEdit != null) using (var editor = column.ColumnEdit.CreateEditor()) { editor.EditValue = value; column.ColumnEdit.RaiseEditValueChanged(editor); }
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
            }
            finally { changing = false; }
        }

        // ---- display
        string DisplayText(GridColumn column, object value, int listSourceRowIndex)
        {
            if (column == null) return "";
            string text = column.ColumnEdit != null && !(column.ColumnEdit is RepositoryItemCheckEdit) ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value, text, listSourceRowIndex);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        static readonly Image NoPicture = new Bitmap(1, 1);

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null) return;
            var row = GetRow(e.RowIndex);
            object value = column.IsUnbound || column.FieldName.Contains(".") ? CellValue(e.RowIndex, row, column) : e.Value;
            if (!(grid.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn || grid.Columns[e.ColumnIndex].CellTemplate is LookUpCell))
            {
                if (column.IsUnbound) { e.Value = value; e.FormattingApplied = true; }
                // A picture column shows a value that is no picture (an empty cell, no bytes) as an empty cell.
                if (grid.Columns[e.ColumnIndex] is DataGridViewImageColumn && !(e.Value is Image) && !(e.Value is byte[] bytes && bytes.Length > 0)) { e.Value = NoPicture; e.FormattingApplied = true; }
            }
            else
            {
                e.Value = DisplayText(column, value, GetDataSourceRowIndex(e.RowIndex));
                e.FormattingApplied = true;
            }
            if (RowStyle != null || RowCellStyle != null)
            {
                var appearance = new AppearanceObject();
                RowStyle?.Invoke(this, new RowStyleEventArgs(e.RowIndex, appearance));
                RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(e.RowIndex, column, value, appearance));
                if (appearance.Options.UseBackColor) e.CellStyle.BackColor = appearance.BackColor;
                if (appearance.Options.UseForeColor) e.CellStyle.ForeColor = appearance.ForeColor;
                if (appearance.Options.UseFont) e.CellStyle.Font = appearance.Font;
            }
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            var appearance = new AppearanceObject();
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, appearance, e.RowIndex, column, GetRowCellValue(e.RowIndex, column), e.FormattedValue?.ToString());
            CustomDrawCell(this, args);
            if (args.Handled) { e.Handled = true; return; }
            if (appearance.Options.UseBackColor) e.CellStyle.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor) e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) e.CellStyle.Font = appearance.Font;
        }

        void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!grid.RowHeadersVisible) return;
            PaintIndicator(e.Graphics, new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height), e.RowIndex);
        }

        /// <summary>Paints the header cell of a row.</summary>
        internal virtual void PaintIndicator(Graphics graphics, Rectangle bounds, int rowHandle)
        {
            // Handled is ignored here: whatever DisplayText the handler sets is drawn over the row
            // header the table has already painted. DevExpress skips its own indicator drawing
            // when Handled is set.
            if (CustomDrawRowIndicator == null) return;
            var args = new RowIndicatorCustomDrawEventArgs(graphics, bounds, rowHandle);
            CustomDrawRowIndicator(this, args);
            if (!string.IsNullOrEmpty(args.Info.DisplayText))
                TextRenderer.DrawText(graphics, args.Info.DisplayText, grid.RowHeadersDefaultCellStyle.Font ?? grid.Font, bounds, grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var column = e.ColumnIndex >= 0 ? grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
            var location = grid.PointToClient(Control.MousePosition);
            RowClicked(e, location, column);
        }

        void OnCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) { }
        internal virtual void RowClicked(DataGridViewCellMouseEventArgs e, Point location, GridColumn column) { }

        public void BestFitColumns() => grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        public void BestFitColumns(bool fast) => BestFitColumns();
        public BaseView GetVisibleDetailView(int rowHandle) => null;

        /// <summary>Copies the selected rows as tab-separated text, with the captions first where the options ask.
        /// Under a check-box row select the selector column comes first: no caption, and a copied row's box is checked.</summary>
        public void CopyToClipboard()
        {
            var cols = Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            bool selector = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;
            var sb = new System.Text.StringBuilder();
            if (OptionsBehavior.CopyToClipboardWithColumnHeaders) sb.AppendLine((selector ? "\t" : "") + string.Join("\t", cols.Select(c => c.GetCaption())));
            foreach (var h in GetSelectedRows()) sb.AppendLine((selector ? bool.TrueString + "\t" : "") + string.Join("\t", cols.Select(c => GetRowCellDisplayText(h, c))));
            if (sb.Length > 0) Clipboard.SetText(sb.ToString());
        }

        IEnumerable<string[]> Table()
        {
            var cols = Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            yield return cols.Select(c => c.GetCaption()).ToArray();
            for (int h = 0; h < RowCount; h++) yield return cols.Select(c => GetRowCellDisplayText(h, c)).ToArray();
        }

        internal override void ExportToCsv(string path)
        {
            System.IO.File.WriteAllLines(path, Table().Select(r => string.Join(",", r.Select(v => "\"" + (v ?? "").Replace("\"", "\"\"") + "\""))), System.Text.Encoding.UTF8);
        }

        internal override void Print()
        {
            using (var doc = TablePrinter.Create(Table().ToList(), ViewCaption))
            using (var dlg = new PrintDialog { Document = doc, UseEXDialog = true })
                if (dlg.ShowDialog() == DialogResult.OK) doc.Print();
        }

        internal override void ShowPrintPreview()
        {
            using (var doc = TablePrinter.Create(Table().ToList(), ViewCaption))
            using (var dlg = new PrintPreviewDialog { Document = doc, Width = 900, Height = 700 })
                dlg.ShowDialog();
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event EventHandler TopRowChanged;
        public event EventHandler RowCountChanged;
        public event Views.Grid.InitNewRowEventHandler InitNewRow;
    }

    public enum ScrollVisibility { Auto, Always, Never }

    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int rowHandle, object row) { FocusedRowHandle = rowHandle; Row = row; }
        public int FocusedRowHandle { get; }
        public object Row { get; }
    }
    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Action is always Refresh here, so a handler can't tell which row was added to or taken
        /// out of the selection. DevExpress reports Add or Remove, with the row concerned, when a
        /// single row's selection changes.
        /// </summary>
        public CollectionChangeAction Action { get; } = CollectionChangeAction.Refresh;
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class IndicatorObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Graphics g, Rectangle bounds, int rowHandle) { Graphics = g; Bounds = bounds; RowHandle = rowHandle; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
        public bool Handled { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    /// <summary>Prints a table of strings page by page.</summary>
    static class TablePrinter
    {
        public static System.Drawing.Printing.PrintDocument Create(List<string[]> table, string title)
        {
            var doc = new System.Drawing.Printing.PrintDocument { DocumentName = title ?? "" };
            int next = 1;
            doc.BeginPrint += (s, e) => next = 1;
            doc.PrintPage += (s, e) =>
            {
                var font = SystemFonts.DefaultFont;
                var area = e.MarginBounds;
                int cols = table.Count > 0 ? table[0].Length : 0;
                float w = cols > 0 ? area.Width / (float)cols : area.Width;
                float lineH = font.GetHeight(e.Graphics) + 4, y = area.Top;
                void Row(string[] r, Font f) { for (int c = 0; c < r.Length; c++) e.Graphics.DrawString(r[c] ?? "", f, Brushes.Black, new RectangleF(area.Left + c * w, y, w, lineH)); y += lineH; }
                if (table.Count > 0) using (var bold = new Font(font, FontStyle.Bold)) Row(table[0], bold);
                while (next < table.Count && y + lineH <= area.Bottom) Row(table[next++], font);
                e.HasMorePages = next < table.Count;
            };
            return doc;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view) { View = view; }
        public BaseView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridViewAppearances : ViewAppearances { }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : RowClickEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e, rowHandle) { Column = column; CellValue = cellValue; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridHitInfo hitInfo, Point point) { HitInfo = hitInfo; Point = point; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
        public Utils.Menu.DXPopupMenu Menu { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>The table view of a grid.</summary>
    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) : base(grid) { }
        public new GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public new GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public new GridOptionsView OptionsView { get; } = new GridOptionsView();
        public new GridOptionsSelection OptionsSelection => optionsSelection;
        readonly GridOptionsSelection optionsSelection = new GridOptionsSelection();
        /// <summary>
        /// Group summaries are only stored here. With no groups and no footer, nothing is summed,
        /// where DevExpress shows these totals under each group.
        /// </summary>
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public int IndicatorWidth { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public GridHitInfo CalcHitInfo(Point point) => GridHitInfo.Calc(this, point);
        public override Views.Base.ViewInfo.BaseViewInfo GetViewInfo() => new GridViewInfo(this);
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        internal override void Bind()
        {
            base.OptionsView.ShowIndicator = OptionsView.ShowIndicator;
            base.OptionsView.ShowColumnHeaders = OptionsView.ShowColumnHeaders;
            base.OptionsView.ColumnAutoWidth = OptionsView.ColumnAutoWidth;
            base.OptionsView.RowAutoHeight = OptionsView.RowAutoHeight;
            base.OptionsView.EnableAppearanceEvenRow = OptionsView.EnableAppearanceEvenRow;
            base.OptionsView.NewItemRowPosition = OptionsView.NewItemRowPosition;
            base.OptionsSelection.MultiSelect = OptionsSelection.MultiSelect;
            base.OptionsSelection.MultiSelectMode = OptionsSelection.MultiSelectMode;
            CopyAppearance(Appearance.EvenRow, base.Appearance.EvenRow);
            CopyAppearance(Appearance.SelectedRow, base.Appearance.SelectedRow);
            CopyAppearance(Appearance.FocusedRow, base.Appearance.FocusedRow);
            CopyAppearance(Appearance.HeaderPanel, base.Appearance.HeaderPanel);
            CopyAppearance(Appearance.Row, base.Appearance.Row);
            base.Bind();
            if (Grid != null && IndicatorWidth > 0) Grid.RowHeadersWidth = IndicatorWidth;
            if (Grid != null && RowHeight > 0) Grid.RowTemplate.Height = RowHeight;
        }
        static void CopyAppearance(AppearanceObject from, AppearanceObject to)
        {
            if (from.Options.UseBackColor) to.BackColor = from.BackColor;
            if (from.Options.UseForeColor) to.ForeColor = from.ForeColor;
            if (from.Options.UseFont) to.Font = from.Font;
        }

        internal override void RowClicked(DataGridViewCellMouseEventArgs e, Point location, GridColumn column)
        {
            var mouse = new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, 0);
            RowClick?.Invoke(this, new RowClickEventArgs(mouse, e.RowIndex));
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(mouse, e.RowIndex, column, GetRowCellValue(e.RowIndex, column)));
            if (e.Button == MouseButtons.Left && column?.ColumnEdit is XtraEditors.Repository.RepositoryItemHyperLinkEdit link)
                link.RaiseOpenLink(link, new XtraEditors.Controls.OpenLinkEventArgs(GetRowCellValue(e.RowIndex, column)));
            if (e.Button == MouseButtons.Right && PopupMenuShowing != null)
            {
                var args = new PopupMenuShowingEventArgs(CalcHitInfo(location), location) { Menu = new Utils.Menu.DXPopupMenu() };
                PopupMenuShowing(this, args);
                if (args.Allow && args.Menu.Items.Count > 0) args.Menu.Show(GridControl, location);
            }
        }

        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
    }

    public class GridOptionsView : ColumnViewOptionsView { }

    public enum NewItemRowPosition { None, Top, Bottom }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class GridOptionsSelection : ColumnViewOptionsSelection { }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, Column, ColumnPanel, RowIndicator, EmptyRow, ColumnEdge, GroupPanel }

    /// <summary>What lies under a point of a grid view.</summary>
    public class GridHitInfo
    {
        public GridHitTest HitTest { get; private set; }
        public int RowHandle { get; private set; } = ColumnView.InvalidRowHandle;
        public GridColumn Column { get; private set; }
        public Point HitPoint { get; private set; }
        public BaseView View { get; private set; }

        internal static GridHitInfo Calc(ColumnView view, Point point)
        {
            var info = new GridHitInfo { HitPoint = point, View = view };
            var grid = view.Grid;
            if (grid == null) return info;
            var hit = grid.HitTest(point.X, point.Y);
            info.RowHandle = hit.RowIndex >= 0 ? hit.RowIndex : ColumnView.InvalidRowHandle;
            info.Column = hit.ColumnIndex >= 0 ? grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.TopLeftHeader: info.HitTest = GridHitTest.ColumnPanel; break;
                default: info.HitTest = grid.ClientRectangle.Contains(point) ? GridHitTest.EmptyRow : GridHitTest.None; break;
            }
            return info;
        }
    }

    /// <summary>The rows a grid view now shows.</summary>
    public class GridViewInfo : Base.ViewInfo.BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view)
        {
            var grid = view.Grid;
            if (grid == null) return;
            foreach (DataGridViewRow row in grid.Rows)
                if (row.Displayed) RowsInfo.Add(new GridRowInfo { RowHandle = row.Index, Bounds = grid.GetRowDisplayRectangle(row.Index, false) });
        }
        public List<GridRowInfo> RowsInfo { get; } = new List<GridRowInfo>();
    }

    public class GridRowInfo
    {
        public int RowHandle { get; set; }
        public Rectangle Bounds { get; set; }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { Click += click; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption, bool isChecked) : base(caption) { Checked = isChecked; }
        public bool Checked { get; set; }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }

    /// <summary>A menu that shows as a ContextMenuStrip.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        public void Show(Control control, Point point)
        {
            var strip = new ContextMenuStrip();
            Fill(strip.Items, Items);
            strip.Closed += (s, e) => control.BeginInvoke((Action)strip.Dispose);
            strip.Show(control, point);
        }
        static void Fill(ToolStripItemCollection target, List<DXMenuItem> items)
        {
            foreach (var item in items.Where(i => i.Visible))
            {
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                var mi = new ToolStripMenuItem(item.Caption, item.Image) { Enabled = item.Enabled, Checked = item is DXMenuCheckItem c && c.Checked };
                if (item is DXSubMenuItem sub) Fill(mi.DropDownItems, sub.Items);
                else mi.Click += (s, e) => item.RaiseClick();
                target.Add(mi);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardCaptionCustomDrawEventArgs : EventArgs
    {
        public CardCaptionCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, AppearanceObject appearance)
        {
            Graphics = graphics; Cache = new Utils.Drawing.GraphicsCache(graphics); Bounds = bounds; RowHandle = rowHandle; Appearance = appearance;
        }
        public Graphics Graphics { get; }
        public Utils.Drawing.GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public string CardCaption { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CardCaptionCustomDrawEventHandler(object sender, CardCaptionCustomDrawEventArgs e);

    /// <summary>The card view of a grid: each row is one card; the row header shows its caption.</summary>
    public class CardView : ColumnView
    {
        /// <summary>
        /// A card view here stays a table, with one row per card and the card's caption in the row
        /// header, and FocusedCardTopFieldIndex changes nothing. DevExpress lays each card out as a
        /// block of field captions and values.
        /// </summary>
        public CardView() { }
        public CardView(GridControl grid) : base(grid) { }
        public int FocusedCardTopFieldIndex { get; set; }
        public string CardCaptionFormat { get; set; }
        public event CardCaptionCustomDrawEventHandler CustomDrawCardCaption;

        internal override void Bind()
        {
            OptionsView.ShowIndicator = OptionsView.ShowCardCaption;
            base.Bind();
            if (Grid != null && OptionsView.ShowCardCaption) Grid.RowHeadersWidth = Math.Max(Grid.RowHeadersWidth, 60);
        }

        internal override void PaintIndicator(Graphics graphics, Rectangle bounds, int rowHandle)
        {
            var appearance = new AppearanceObject();
            var caption = string.IsNullOrEmpty(CardCaptionFormat) ? (rowHandle + 1).ToString() : string.Format(CardCaptionFormat, rowHandle + 1);
            var e = new CardCaptionCustomDrawEventArgs(graphics, bounds, rowHandle, appearance) { CardCaption = caption };
            CustomDrawCardCaption?.Invoke(this, e);
            if (!e.Handled) TextRenderer.DrawText(graphics, e.CardCaption, appearance.Font, bounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
