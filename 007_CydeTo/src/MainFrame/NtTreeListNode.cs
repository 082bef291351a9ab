using DevExpress.XtraTreeList.Nodes;

namespace CydeTo.MainFrame
{
    /// <summary>
    /// A tree-list node built before it is added to a tree, holding its own cell values.
    /// </summary>
    public class NtTreeListNode : TreeListNode
    {
    }

    /// <summary>
    /// A node of a goods type.
    /// </summary>
    public class NtGoodsTypeTreeListNode : NtTreeListNode
    {
    }
}
