/*
 * Builds the tree and its menu in code. The TreeList nests flat rows by their id and parent_id
 * fields, each menu button calls one action of the view, and the move submenu is filled again from
 * the product types each time it opens.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CydeTo.DataTools;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace CydeTo
{
    /// <summary>
    /// The tree and its menu: delete, set default, copy a solution, copy and paste items, move to
    /// another type, library on and off, copy and paste a series; nodes are sorted by dragging.
    /// </summary>
    partial class ProductSeriesTreeView
    {
        private TreeList treeList;
        private TreeListColumn tlcName;
        private BarManager barManager;
        private PopupMenu pmTree;
        private BarSubItem bsiMove;

        /// <summary>
        /// Called once from the constructor, before any data is bound. Cells cannot be edited in
        /// place. A right click anywhere opens the menu, on a node or on blank space, while
        /// MouseDown records which of the two it was in IsClickBlank.
        /// </summary>
        private void InitializeComponent()
        {
            treeList = new TreeList { Dock = DockStyle.Fill, KeyFieldName = "id", ParentFieldName = "parent_id", AllowDrop = true };
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsBehavior.DragNodes = true;
            tlcName = new TreeListColumn { Caption = Localization.CommonWords.ProductSeries, FieldName = "name", Visible = true };
            treeList.Columns.Add(tlcName);
            treeList.MouseDown += (s, e) => IsClickBlank = treeList.CalcHitInfo(e.Location).Node == null;
            treeList.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) pmTree.ShowPopup(treeList.PointToScreen(e.Location)); };
            treeList.DragOver += (s, e) => e.Effect = DragDropEffects.Move;
            treeList.DragDrop += TreeList_DragDrop;

            barManager = new BarManager { Form = this };
            pmTree = new PopupMenu { Manager = barManager };
            AddMenuItem("删除", DeleteSerise);
            AddMenuItem("设为默认", SetSolutionNodeToDefault);
            AddMenuItem("复制方案", CopyProtfileSolutionAsync);
            AddMenuItem("复制材料", CopySolutionItems);
            AddMenuItem("粘贴材料", () => PasteSolution(null));
            bsiMove = new BarSubItem { Caption = Localization.CommonWords.Move };
            bsiMove.Popup += (s, e) => FillMoveTargets();
            barManager.Items.Add(bsiMove);
            pmTree.AddItem(bsiMove);
            AddMenuItem("库", IsLibrary_select);
            AddMenuItem("复制系列", CopySeries);
            AddMenuItem("粘贴系列", PasteProfileSolution);

            Controls.Add(treeList);
            Size = new Size(300, 500);
        }

        private void AddMenuItem(string caption, System.Action action)
        {
            // Each button goes into barManager.Items as well as into the menu, the same way
            // FillMoveTargets adds its type buttons.
            var item = new BarButtonItem { Caption = caption };
            item.ItemClick += (s, e) => action();
            barManager.Items.Add(item);
            pmTree.AddItem(item);
        }

        /// <summary>
        /// The product types a node can move to; each item's Tag is the type's id.
        /// </summary>
        private void FillMoveTargets()
        {
            // The links are cleared on each opening, so the submenu always matches the types
            // loaded at that moment.
            bsiMove.ItemLinks.Clear();
            // Types are listed in Index order; with no types loaded the submenu is left empty.
            foreach (var type in (ProductTypeHelper.ProductTypes ?? new System.Collections.Generic.List<ProductType>()).OrderBy(t => t.Index))
            {
                // The Tag carries the id as text, for example "12" for id 12, for
                // ProductSeries_select to read from the click.
                var item = new BarButtonItem { Caption = type.name, Tag = type.id.ToString() };
                item.ItemClick += (s, e) => ProductSeries_select(e);
                barManager.Items.Add(item);
                bsiMove.AddItem(item);
            }
        }
    }
}
