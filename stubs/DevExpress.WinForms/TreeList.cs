// Stands in for DevExpress (DevExpress.XtraTreeList): a tree list on a TreeView. Bound to a DataSource it builds its
// nodes from KeyFieldName/ParentFieldName (or from a list's child lists); each node shows its first visible column in
// the tree and, with more columns visible, each further column's value (a check box where its cell editor is a check
// edit, ticked by a click) under a header of their captions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool EnableFiltering { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool DragNodes { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public DefaultBoolean ShowFilterPanelMode { get; set; }
    }

    public class TreeListOptionsSelection
    {
        /// <summary>
        /// MultiSelect is only stored, and the TreeView always keeps a single selected node, unlike
        /// DevExpress, which then lets several nodes be selected.
        /// </summary>
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class TreeListOptionsCustomization
    {
        /// <summary>
        /// This stub has no sorting, filtering or column moving, so these flags, EnableFiltering
        /// and a column's SortOrder change nothing, unlike DevExpress.
        /// </summary>
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedNode { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
        public bool CanExpand { get; set; } = true;
    }
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class BeforeCheckNodeEventArgs : NodeEventArgs
    {
        public BeforeCheckNodeEventArgs(TreeListNode node, CheckState prev, CheckState state) : base(node) { PrevState = prev; State = state; }
        public CheckState PrevState { get; }
        public CheckState State { get; set; }
    }

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column) { Node = node; Column = column; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) { Node = node; Column = column; Value = value; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class GetNodeDisplayValueEventArgs : EventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value) { Node = node; Column = column; Value = value; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Value { get; set; }
    }

    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) : base(node) { }
    }

    public enum HitInfoType { None, Cell, Button, Column, ColumnEdge, Empty, RowIndicator, Row, StateImage, SelectImage, CheckBox }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public Point MousePoint { get; internal set; }
    }

    /// <summary>The tree list.</summary>
    public partial class TreeList : XtraEditors.Container.EditorContainer, ISupportInitialize
    {
        internal readonly TreeView View;
        readonly TreeListNodes nodes;
        object dataSource; bool building; TreeListNode prevFocused; int nextId;
        readonly Dictionary<object, TreeListNode> byRecord = new Dictionary<object, TreeListNode>();
        readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 20, Visible = false };

        public TreeList()
        {
            View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            nodes = new TreeListNodes(this, null, View.Nodes);
            Columns = new TreeListColumnCollection(this);
            View.AfterSelect += (s, e) => { if (!building) FireFocusedNodeChanged(); };
            View.AfterCheck += OnAfterCheck;
            View.BeforeExpand += (s, e) => { var n = Node(e.Node); var a = new BeforeExpandEventArgs(n); BeforeExpand?.Invoke(this, a); e.Cancel = !a.CanExpand; };
            View.AfterExpand += (s, e) => AfterExpand?.Invoke(this, new NodeEventArgs(Node(e.Node)));
            View.AfterCollapse += (s, e) => AfterCollapse?.Invoke(this, new NodeEventArgs(Node(e.Node)));
            // DragNodes only starts a drag that carries the TreeListNode; nothing moves the node
            // when it is dropped. In DevExpress a dropped node is moved.
            View.ItemDrag += (s, e) => { if (OptionsBehavior.DragNodes && e.Item is TreeNode tn) View.DoDragDrop(Node(tn), DragDropEffects.Move | DragDropEffects.Copy); };
            View.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) View.SelectedNode = e.Node; };
            View.NodeMouseClick += OnCellClick;
            View.DrawNode += OnDrawNode;
            View.Resize += (s, e) => { header.Invalidate(); View.Invalidate(); };
            header.Paint += OnHeaderPaint;
            View.Click += (s, e) => OnClick(e);
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.MouseDown += (s, e) => OnMouseDown(e);
            View.MouseUp += (s, e) => OnMouseUp(e);
            View.MouseMove += (s, e) => OnMouseMove(e);
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.KeyUp += (s, e) => OnKeyUp(e);
            View.KeyPress += (s, e) => OnKeyPress(e);
            View.DragEnter += (s, e) => OnDragEnter(e);
            View.DragOver += (s, e) => OnDragOver(e);
            View.DragDrop += (s, e) => OnDragDrop(e);
            View.DragLeave += (s, e) => OnDragLeave(e);
            Controls.Add(View);
            Controls.Add(header);
            Size = new Size(200, 200);
        }

        internal static TreeListNode Node(TreeNode node) => node?.Tag as TreeListNode;
        internal int NextId() => nextId++;

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes => nodes;
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public StyleFormatConditions.StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditions.StyleFormatConditionCollection();
        public Rectangle CustomizationFormBounds { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string ChildListFieldName { get; set; }
        public object ImageList { get => View.ImageList; set => View.ImageList = value as ImageList ?? (value as ImageCollection)?.ImageList; }
        /// <summary>
        /// RowHeight is only stored: rows keep the TreeView's item height, unlike DevExpress.
        /// </summary>
        public int RowHeight { get; set; }
        public object DataSource { get => dataSource; set { dataSource = value; Build(); } }
        public string DataMember { get; set; }
        /// <summary>
        /// This gives the single focused node, whereas in DevExpress Selection is the collection of
        /// all selected nodes.
        /// </summary>
        public TreeListNode Selection => FocusedNode;

        public TreeListNode FocusedNode
        {
            get => Node(View.SelectedNode);
            set { View.SelectedNode = value?.TreeNode; FireFocusedNodeChanged(); }
        }
        /// <summary>
        /// The getter gives the first visible column in collection order, ignoring VisibleIndex,
        /// and the setter drops its value. In DevExpress the focused column follows the cell the
        /// user focused, and setting it moves focus there.
        /// </summary>
        public TreeListColumn FocusedColumn { get => Columns.Cast<TreeListColumn>().FirstOrDefault(c => c.Visible); set { } }

        void FireFocusedNodeChanged()
        {
            var now = FocusedNode;
            if (now == prevFocused) return;
            var old = prevFocused;
            prevFocused = now;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, now));
        }

        void OnAfterCheck(object sender, TreeViewEventArgs e)
        {
            if (building) return;
            var node = Node(e.Node);
            if (node == null) return;
            // Recursive checking here only pushes the new state down to the children and leaves
            // the parents as they were. DevExpress also updates the parents to checked, unchecked
            // or indeterminate.
            if (OptionsBehavior.AllowRecursiveNodeChecking)
            {
                building = true;
                try { SetChildren(e.Node, e.Node.Checked); }
                finally { building = false; }
            }
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }
        static void SetChildren(TreeNode node, bool value) { foreach (TreeNode c in node.Nodes) { c.Checked = value; SetChildren(c, value); } }

        // ---- building from the data source
        IEnumerable<object> Records()
        {
            object source = dataSource;
            // DataMember is ignored: a DataSet always supplies its first table, unlike DevExpress,
            // which takes the table named by DataMember.
            if (source is System.Data.DataSet ds) source = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            if (source is IListSource ls) source = ls.GetList();
            if (source is IEnumerable e && !(source is string)) foreach (var r in e) yield return r;
        }

        internal object Value(object record, string field) => RepositoryItemLookUpEditBase.GetValue(record, field);

        void Build()
        {
            object focusedRecord = FocusedNode?.Record;
            building = true;
            View.BeginUpdate();
            try
            {
                // The view flags reach the TreeView only here, when the nodes are rebuilt.
                // Changing ShowCheckBoxes, ShowRoot or ShowButtons later has no effect until
                // DataSource is set again or RefreshDataSource runs, unlike DevExpress, which
                // applies them at once.
                View.CheckBoxes = OptionsView.ShowCheckBoxes;
                View.ShowRootLines = OptionsView.ShowRoot;
                View.ShowPlusMinus = OptionsView.ShowButtons;
                View.Nodes.Clear();
                byRecord.Clear();
                nextId = 0;
                if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
                var records = Records().ToList();
                if (!string.IsNullOrEmpty(ChildListFieldName)) foreach (var r in records) AddRecursive(nodes, r);
                else
                {
                    var keyOf = records.ToDictionary(r => r, r => Value(r, KeyFieldName));
                    var byKey = new Dictionary<string, object>();
                    foreach (var r in records) { var k = keyOf[r]?.ToString(); if (k != null && !byKey.ContainsKey(k)) byKey[k] = r; }
                    var made = new Dictionary<object, TreeListNode>();
                    TreeListNode Make(object r, HashSet<object> path)
                    {
                        if (made.TryGetValue(r, out var done)) return done;
                        var parentKey = Value(r, ParentFieldName)?.ToString();
                        TreeListNodes target = nodes;
                        if (parentKey != null && byKey.TryGetValue(parentKey, out var parent) && parent != r && path.Add(r)) target = Make(parent, path).Nodes;
                        var n = target.AddRecord(r);
                        made[r] = n;
                        return n;
                    }
                    foreach (var r in records) Make(r, new HashSet<object>());
                }
                View.CheckBoxes = OptionsView.ShowCheckBoxes;
            }
            finally { View.EndUpdate(); building = false; }
            if (focusedRecord != null && byRecord.TryGetValue(focusedRecord, out var again)) View.SelectedNode = again.TreeNode;
            else if (View.Nodes.Count > 0) View.SelectedNode = View.Nodes[0];
            FireFocusedNodeChanged();
        }

        void AddRecursive(TreeListNodes target, object record)
        {
            var node = target.AddRecord(record);
            if (Value(record, ChildListFieldName) is IEnumerable children && !(children is string))
                foreach (var c in children) AddRecursive(node.Nodes, c);
        }

        internal void Register(TreeListNode node) { if (node.Record != null) byRecord[node.Record] = node; }

        public void PopulateColumns()
        {
            var first = Records().FirstOrDefault();
            if (first == null) return;
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(first))
                if (p.Name != KeyFieldName && p.Name != ParentFieldName) Columns.AddField(p.Name).Visible = true;
        }

        internal string NodeText(TreeListNode node)
        {
            var column = Columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault();
            if (column == null) return node.Record?.ToString() ?? (node.Values.Count > 0 ? node.Values.Values.First()?.ToString() : "");
            return node.GetDisplayText(column);
        }
        internal string DisplayText(TreeListNode node, TreeListColumn column, object value)
        {
            var text = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column.Format.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(node, column, value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }
        internal void ColumnsChanged()
        {
            bool more = Columns.Cast<TreeListColumn>().Count(c => c.Visible) > 1;
            header.Visible = more;
            View.DrawMode = more ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
            header.Invalidate();
            if (!building && View.Nodes.Count > 0) foreach (var n in AllNodes()) n.Refresh();
        }

        // ---- the columns beside the tree: the visible columns share its width in proportion to theirs
        List<(TreeListColumn Column, int X, int Width)> Cells()
        {
            var visible = Columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            int total = visible.Sum(c => Math.Max(1, c.Width)), x = 0;
            var cells = new List<(TreeListColumn, int, int)>();
            foreach (var c in visible)
            {
                int width = View.ClientSize.Width * Math.Max(1, c.Width) / total;
                cells.Add((c, x, width));
                x += width;
            }
            return cells;
        }

        RepositoryItem CellEdit(TreeListNode node, TreeListColumn column)
        {
            var e = new GetCustomNodeCellEditEventArgs(node, column) { RepositoryItem = column.ColumnEdit };
            CustomNodeCellEdit?.Invoke(this, e);
            return e.RepositoryItem;
        }

        static bool Same(object value, object other) => Equals(value, other) || value != null && other != null && value.ToString() == other.ToString();

        void OnHeaderPaint(object sender, PaintEventArgs e)
        {
            foreach (var (column, x, width) in Cells())
            {
                var box = new Rectangle(x, 0, width, header.Height - 1);
                ControlPaint.DrawBorder3D(e.Graphics, box, Border3DStyle.RaisedInner);
                var font = column.AppearanceHeader.Options.UseFont ? column.AppearanceHeader.Font : Font;
                TextRenderer.DrawText(e.Graphics, column.Caption ?? column.FieldName, font, box, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        void OnDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            var node = Node(e.Node);
            if (node == null || e.Bounds.Width <= 0 || e.Bounds.Height <= 0) return;
            var cells = Cells();
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            var fore = selected ? SystemColors.HighlightText : e.Node.ForeColor.IsEmpty ? View.ForeColor : e.Node.ForeColor;
            if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds.X, e.Bounds.Y, View.ClientSize.Width - e.Bounds.X, e.Bounds.Height);
            for (int i = 0; i < cells.Count; i++)
            {
                var (column, x, width) = cells[i];
                var box = i == 0 ? new Rectangle(e.Bounds.X, e.Bounds.Y, x + width - e.Bounds.X, e.Bounds.Height) : new Rectangle(x, e.Bounds.Y, width, e.Bounds.Height);
                if (i > 0 && CellEdit(node, column) is RepositoryItemCheckEdit check)
                {
                    var value = node.GetValue(column);
                    var state = Same(value, check.ValueChecked) ? ButtonState.Checked : Same(value, check.ValueGrayed) ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal;
                    ControlPaint.DrawCheckBox(e.Graphics, box.X + (box.Width - 13) / 2, box.Y + (box.Height - 13) / 2, 13, 13, state | ButtonState.Flat);
                }
                else TextRenderer.DrawText(e.Graphics, i == 0 ? e.Node.Text : node.GetDisplayText(column), e.Node.NodeFont ?? View.Font, box, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        // A click on a check box cell of an editable column ticks or clears it.
        void OnCellClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            var node = Node(e.Node);
            if (e.Button != MouseButtons.Left || node == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly) return;
            var column = Cells().Skip(1).FirstOrDefault(c => e.X >= c.X && e.X < c.X + c.Width).Column;
            if (column == null || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
            // Only check-edit cells can be changed by the user in this stub; other cells never
            // open an editor, unlike DevExpress.
            if (!(CellEdit(node, column) is RepositoryItemCheckEdit check) || check.ReadOnly) return;
            node.SetValue(column, Same(node.GetValue(column), check.ValueChecked) ? check.ValueUnchecked : check.ValueChecked);
            View.Invalidate();
        }

        public void RefreshDataSource() => Build();
        public object GetDataRecordByNode(TreeListNode node) => node?.Record;
        public TreeListNode FindNodeByID(int id) => AllNodes().FirstOrDefault(n => n.Id == id);
        public IEnumerable<TreeListNode> AllNodes() => nodes.Descendants();
        public List<TreeListNode> GetAllCheckedNodes() => AllNodes().Where(n => n.Checked).ToList();
        public void ExpandAll() => View.ExpandAll();
        public void CollapseAll() => View.CollapseAll();
        public void ExpandToLevel(int level) { foreach (var n in AllNodes()) if (n.Level <= level) n.Expanded = true; }
        /// <summary>
        /// This does nothing in this stub, unlike DevExpress, where it resizes the columns to fit
        /// their contents.
        /// </summary>
        public void BestFitColumns() { }
        public void BeginUpdate() => View.BeginUpdate();
        public void EndUpdate() => View.EndUpdate();
        public void SetNodeIndex(TreeListNode node, int index)
        {
            var parent = node.TreeNode.Parent;
            var list = parent?.Nodes ?? View.Nodes;
            index = Math.Max(0, Math.Min(index, list.Count - 1));
            node.TreeNode.Remove();
            list.Insert(index, node.TreeNode);
        }
        public int GetNodeIndex(TreeListNode node) => node?.TreeNode.Index ?? -1;

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var target = parentNode?.Nodes ?? nodes;
            var node = target.AddRecord(null);
            node.Tag = tag;
            if (nodeData is object[] values)
                for (int i = 0; i < values.Length && i < Columns.Count; i++) node.Values[Columns[i].FieldName] = values[i];
            else if (nodeData != null) { node.Record = nodeData; Register(node); }
            node.Refresh();
            return node;
        }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId));

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var info = new TreeListHitInfo { MousePoint = point };
            var hit = View.HitTest(point);
            info.Node = Node(hit.Node);
            // Column is always FocusedColumn, whatever point is given, and the hit type is only
            // Empty, CheckBox, Button or Cell. DevExpress reports the column under the point and
            // also hits on headers and other parts.
            info.Column = FocusedColumn;
            info.HitInfoType = hit.Node == null ? HitInfoType.Empty : hit.Location == TreeViewHitTestLocations.StateImage ? HitInfoType.CheckBox : hit.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button : HitInfoType.Cell;
            return info;
        }

        public void BeginInit() { }
        public void EndInit() { }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterCheckNode;
        public event BeforeExpandEventHandler BeforeExpand;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        /// <summary>
        /// PopupMenuShowing is never raised in this stub, unlike DevExpress, which raises it before
        /// showing a context menu.
        /// </summary>
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        internal void RaiseCellValueChanged(TreeListNode node, TreeListColumn column, object value) => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, value));
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(TreeListNode node, TreeListColumn column, object value, string displayText) { Node = node; Column = column; Value = value; DisplayText = displayText; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class NodeCellStyleEventArgs : EventArgs
    {
        public NodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance) { Node = node; Column = column; Appearance = appearance; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public Point Point { get; set; }
        public Utils.Menu.DXPopupMenu Menu { get; set; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
    }

    public class TreeListColumn : Component
    {
        bool visible; int visibleIndex = -1; string fieldName = "";
        internal TreeList Tree;
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Tree?.ColumnsChanged(); } }
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = 0; Tree?.ColumnsChanged(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Tree?.ColumnsChanged(); } }
        /// <summary>
        /// Width acts only as a share: the visible columns split the tree's client width in
        /// proportion to their widths, so a column is never drawn at exactly this many pixels.
        /// MinWidth is ignored, unlike DevExpress.
        /// </summary>
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public FormatInfo Format { get; } = new FormatInfo();
        public global::DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public global::DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// This does nothing here, unlike DevExpress, where it sizes the column to fit its
        /// contents.
        /// </summary>
        public void BestFit() { }
    }

    public class TreeListColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
    {
        readonly TreeList tree;
        public TreeListColumnCollection(TreeList tree) { this.tree = tree; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) { c.Tree = tree; InnerList.Add(c); } tree.ColumnsChanged(); }
        public TreeListColumn Add() => Add(new TreeListColumn());
        public TreeListColumn Add(TreeListColumn column) { column.Tree = tree; InnerList.Add(column); tree.ColumnsChanged(); return column; }
        public TreeListColumn AddField(string fieldName) => Add(new TreeListColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName });
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.VisibleIndex = Count - 1; return c; }
        public TreeListColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public int IndexOf(TreeListColumn column) => InnerList.IndexOf(column);
        public TreeListColumn this[int index] => (TreeListColumn)InnerList[index];
        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public TreeListColumn ColumnByFieldName(string fieldName) => InnerList.Cast<TreeListColumn>().FirstOrDefault(c => c.FieldName == fieldName);
        IEnumerator<TreeListColumn> IEnumerable<TreeListColumn>.GetEnumerator() => InnerList.Cast<TreeListColumn>().GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list; holds its data record (or its own values) and its TreeNode.</summary>
    public partial class TreeListNode
    {
        internal TreeListNode(TreeList tree, TreeListNode parent, int id)
        {
            TreeList = tree; ParentNode = parent; Id = id;
            TreeNode = new TreeNode { Tag = this };
            Nodes = new TreeListNodes(tree, this, TreeNode.Nodes);
        }
        public TreeList TreeList { get; }
        internal TreeNode TreeNode { get; }
        internal Dictionary<string, object> Values { get; } = new Dictionary<string, object>();
        internal object Record { get; set; }
        public int Id { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public TreeListNodes Owner => ParentNode?.Nodes ?? TreeList.Nodes;
        public object Tag { get; set; }
        public int Level => TreeNode.Level;
        public bool HasChildren => TreeNode.Nodes.Count > 0;
        public TreeListNode FirstNode => Nodes.FirstNode;
        public TreeListNode LastNode => Nodes.LastNode;
        public TreeListNode NextNode => TreeList.Node(TreeNode.NextNode);
        public TreeListNode PrevNode => TreeList.Node(TreeNode.PrevNode);
        public bool Expanded { get => TreeNode.IsExpanded; set { if (value) TreeNode.Expand(); else TreeNode.Collapse(); } }
        public bool Checked { get => TreeNode.Checked; set => TreeNode.Checked = value; }
        /// <summary>
        /// Indeterminate is stored as unchecked and never read back, whereas DevExpress nodes keep
        /// an indeterminate check state.
        /// </summary>
        public CheckState CheckState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value == CheckState.Checked; }
        public bool Selected { get => TreeNode.TreeView?.SelectedNode == TreeNode; set { if (value && TreeNode.TreeView != null) TreeNode.TreeView.SelectedNode = TreeNode; } }
        /// <summary>
        /// Visible is only stored and the node stays shown, unlike DevExpress, where false hides
        /// the node.
        /// </summary>
        public bool Visible { get; set; } = true;
        public bool Focused => Selected;
        public int ImageIndex { get => TreeNode.ImageIndex; set => TreeNode.ImageIndex = value; }
        /// <summary>
        /// An int gives back that same number in this stub, unlike DevExpress, where node[i] gives
        /// the value of the cell in column i.
        /// </summary>
        public int this[int index] => index;

        public object GetValue(string fieldName) => Record != null ? TreeList.Value(Record, fieldName) : Values.TryGetValue(fieldName ?? "", out var v) ? v : null;
        public object GetValue(TreeListColumn column) => column == null ? null : GetValue(column.FieldName);
        public object GetValue(int columnIndex) => GetValue(TreeList.Columns[columnIndex]);
        public string GetDisplayText(TreeListColumn column) => TreeList.DisplayText(this, column, GetValue(column));
        public string GetDisplayText(string fieldName) => GetDisplayText(TreeList.Columns.ColumnByFieldName(fieldName) ?? new TreeListColumn { FieldName = fieldName });
        public string GetDisplayText(int columnIndex) => GetDisplayText(TreeList.Columns[columnIndex]);

        public void SetValue(string fieldName, object value)
        {
            if (Record != null)
            {
                if (Record is System.Data.DataRowView drv) drv[fieldName] = value ?? DBNull.Value;
                else TypeDescriptor.GetProperties(Record).Find(fieldName, true)?.SetValue(Record, value);
            }
            else Values[fieldName] = value;
            Refresh();
            TreeList.RaiseCellValueChanged(this, TreeList.Columns.ColumnByFieldName(fieldName), value);
        }
        public void SetValue(TreeListColumn column, object value) => SetValue(column.FieldName, value);
        public void SetValue(int columnIndex, object value) => SetValue(TreeList.Columns[columnIndex], value);
        public object this[object column] { get => column is TreeListColumn c ? GetValue(c) : GetValue(column?.ToString()); set { if (column is TreeListColumn c) SetValue(c, value); else SetValue(column?.ToString(), value); } }

        public void ExpandAll() => TreeNode.ExpandAll();
        public void Remove() => TreeNode.Remove();
        internal void Refresh()
        {
            TreeNode.Text = TreeList.NodeText(this);
            // Only enabled Equal conditions on a column are applied, compared as strings, and
            // always to the whole node; Expression and ApplyToRow are ignored and other condition
            // kinds never match. DevExpress evaluates all of them.
            foreach (StyleFormatConditions.StyleFormatCondition c in TreeList.FormatConditions)
                if (c.Enabled && c.Condition == XtraGrid.FormatConditionEnum.Equal && c.Column != null && Equals(GetValue(c.Column)?.ToString(), c.Value1?.ToString()))
                {
                    if (c.Appearance.Options.UseFont) TreeNode.NodeFont = c.Appearance.Font;
                    if (c.Appearance.Options.UseForeColor) TreeNode.ForeColor = c.Appearance.ForeColor;
                    if (c.Appearance.Options.UseBackColor) TreeNode.BackColor = c.Appearance.BackColor;
                }
        }
    }

    public partial class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly TreeList tree; readonly TreeListNode parent; readonly TreeNodeCollection items;
        internal TreeListNodes(TreeList tree, TreeListNode parent, TreeNodeCollection items) { this.tree = tree; this.parent = parent; this.items = items; }
        public int Count => items.Count;
        public TreeListNode this[int index] => TreeList.Node(items[index]);
        public TreeListNode FirstNode => Count > 0 ? this[0] : null;
        public TreeListNode LastNode => Count > 0 ? this[Count - 1] : null;
        public TreeListNode ParentNode => parent;
        public TreeList TreeList => tree;
        internal TreeListNode AddRecord(object record)
        {
            var node = new TreeListNode(tree, parent, tree.NextId()) { Record = record };
            items.Add(node.TreeNode);
            tree.Register(node);
            node.Refresh();
            return node;
        }
        public TreeListNode Add(object nodeData) => tree.AppendNode(nodeData, parent);
        public void Remove(TreeListNode node) => items.Remove(node.TreeNode);
        public void Clear() => items.Clear();
        public int IndexOf(TreeListNode node) => node == null ? -1 : items.IndexOf(node.TreeNode);
        internal IEnumerable<TreeListNode> Descendants()
        {
            foreach (var n in this)
            {
                yield return n;
                foreach (var d in n.Nodes.Descendants()) yield return d;
            }
        }
        public IEnumerator<TreeListNode> GetEnumerator() => items.Cast<TreeNode>().Select(TreeList.Node).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    public class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(XtraGrid.FormatConditionEnum condition, TreeListColumn column, object tag, object value1) { Condition = condition; Column = column; Tag = tag; Value1 = value1; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public TreeListColumn Column { get; set; }
        public XtraGrid.FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public string Expression { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class StyleFormatConditionCollection : CollectionBase
    {
        public void AddRange(StyleFormatCondition[] conditions) => InnerList.AddRange(conditions);
        public int Add(StyleFormatCondition condition) => InnerList.Add(condition);
        public StyleFormatCondition this[int index] => (StyleFormatCondition)InnerList[index];
    }
}
