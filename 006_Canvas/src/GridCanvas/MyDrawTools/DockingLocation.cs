/*
 * Four docking choices; default(DockingLocation) is DockingCross, the zero value.
 */
namespace GridCanvas.MyDrawTools
{
    /// <summary>
    /// 停靠位置
    /// </summary>
    public enum DockingLocation
    {
        DockingCross,
        DockingHCenter,
        DockingVCenter,
        DockingCenter,
    }
}
