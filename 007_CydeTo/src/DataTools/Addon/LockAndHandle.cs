using System.Collections.Generic;

namespace CydeTo.DataTools.Addon
{
    /// <summary>
    /// A piece of hardware on a sash (a lock or a handle) that carries its addon: where it sits and on which side.
    /// </summary>
    public interface IHaveWhAddon
    {
        AddonData AddonData { get; }

        LockAndHandlePosition Position { get; }

        PositionSide Side { get; }
    }

    /// <summary>
    /// The locks and handles of one leaf of a sliding sash.
    /// </summary>
    public class LockAndHandle
    {
        public List<Lock> Locks { get; } = new List<Lock>();

        public List<Handle> Handles { get; } = new List<Handle>();
    }

    /// <summary>
    /// A piece of hardware of a sliding sash's leaf: its addon, where it sits, on which side, on what leaf.
    /// </summary>
    public abstract class WhAddon : IHaveWhAddon
    {
        public AddonData AddonData { get; set; }

        public LockAndHandlePosition Position { get; set; }

        public PositionSide Side { get; set; }

        public SashLeafType LeafType { get; set; }
    }

    public class Lock : WhAddon
    {
        /// <summary>
        /// The lock has an auxiliary lock with it.
        /// </summary>
        public bool IsContainAuxLock { get; set; }
    }

    public class Handle : WhAddon
    {
    }
}
