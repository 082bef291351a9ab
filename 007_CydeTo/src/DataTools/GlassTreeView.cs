/*
 * Wraps a TreeView in a UserControl. SetDataSource rebuilds the whole tree: one top node per glass
 * type, with one child per glass solution item, and the item itself stored in the child's Tag.
 * Double-clicking a child raises GlassDoubleClicked with that item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CydeTo.DataTools;

namespace CydeTo.UiTools
{
    /// <summary>
    /// 一个系列可用的玻璃，按玻璃类型分组；双击一种玻璃时报告它
    /// </summary>
    public class GlassTreeView : UserControl
    {
        private readonly TreeView treeView1;

        public event Action<CCGlassSolutionItem> GlassDoubleClicked;

        public GlassTreeView()
        {
            treeView1 = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            treeView1.NodeMouseDoubleClick += (s, e) =>
            {
                // Type nodes have no Tag, so double-clicking one gives null and raises nothing.
                var item = e.Node.Tag as CCGlassSolutionItem;
                if (item != null) GlassDoubleClicked?.Invoke(item);
            };
            Controls.Add(treeView1);
        }

        /// <summary>
        /// Only records the id passed to SetDataSource; the tree content does not depend on it.
        /// </summary>
        public int SeriesId { get; private set; }

        public void SetDataSource(int seriesId, List<CCGlassSolutionItem> items)
        {
            SeriesId = seriesId;
            // Suspends redrawing while the nodes are rebuilt, so the tree is not repainted once
            // per node.
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            // A null list gives an empty tree, and items without cc_glass are dropped. Groups
            // appear in the order their type first occurs, and each label is the type's ToString.
            foreach (var group in (items ?? new List<CCGlassSolutionItem>()).Where(i => i.cc_glass != null).GroupBy(i => i.cc_glass.type))
            {
                var node = treeView1.Nodes.Add(group.Key.ToString());
                foreach (var item in group)
                    node.Nodes.Add(new TreeNode(item.cc_glass.name) { Tag = item });
            }
            treeView1.ExpandAll();
            treeView1.EndUpdate();
        }
    }
}
