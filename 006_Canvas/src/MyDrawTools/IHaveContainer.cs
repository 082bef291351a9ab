namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 广义容器标识
    /// </summary>
    public interface IHaveContainer : IDrawObject
    {
        /// <summary>
        /// 容器标识
        /// </summary>
        string ContainerId { get; set; }

        /// <summary>
        /// 容器
        /// </summary>
        IContainer Container { get; set; }

        /// <summary>
        /// 需要保持正方形
        /// </summary>
        bool NeedSquard { get; }
    }
}
