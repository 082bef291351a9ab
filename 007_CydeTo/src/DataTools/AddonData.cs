namespace CydeTo.DataTools
{
    public partial class AddonData
    {
        /// <summary>
        /// 锁的种类：0 暗锁，3 执手
        /// </summary>
        public int lock_type { get; set; }
    }
}
