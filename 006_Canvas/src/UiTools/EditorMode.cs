namespace Canvas.UiTools
{
    /// <summary>
    /// 小窗口显示模式
    /// </summary>
    public enum EditorMode
    {
        /// <summary>
        /// 设计模式
        /// </summary>
        Design,
        /// <summary>
        /// Sits between Design and Order, so inserting a member shifts the underlying values of
        /// later ones.
        /// </summary>
        PendingOrder,
        /// <summary>
        /// 订单只读模式
        /// </summary>
        Order,
        /// <summary>
        /// 设计变成订单
        /// </summary>
        ToOrder,
        /// <summary>
        /// 不可编辑
        /// </summary>
        NotEdit,
        /// <summary>
        /// 审核订单
        /// </summary>
        CheckOrder,
    }
}
