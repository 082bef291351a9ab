namespace CydeTo.Extensions
{
    /// <summary>
    /// 表示可以按指定顺序排序的对象
    /// </summary>    
    public interface ISupportOrder
    {
        /// <summary>
        /// 优先级（整数）
        /// </summary>
        int? priority { set; get; }
    }
}
