/*
 * Lock setting for one category and addon that names which leaf the lock applies to.
 */
namespace CydeTo.DataTools
{
    public class CCLeafLockSetting
    {
        public int id { get; set; }
        public int category_id { get; set; }
        public int addon_id { get; set; }
        public LeafLockType type { get; set; }
        public bool is_hidden_lock { get; set; }
        /// <summary>
        /// Plain numeric cast: values 100 to 104 match LeafLock through DrivenScreenLeafLock, while
        /// None (0) becomes SideLock.
        /// </summary>
        public CCLockSolutionItem.LockType SolutionLockType { get { return (CCLockSolutionItem.LockType)type; } }
        public enum LeafLockType
        {
            None = 0,
            Leaf = 100,
            ScreenLeaf = 101,
            LeafAndScreen = 102,
            DrivenLeaf = 103,
            DrivenScreenLeaf = 104,
        }
    }
}
