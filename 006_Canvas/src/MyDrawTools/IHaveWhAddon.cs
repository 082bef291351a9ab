using CydeTo.DataTools;
using CydeTo.DataTools.Addon;

namespace Canvas.MyDrawTools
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
}
