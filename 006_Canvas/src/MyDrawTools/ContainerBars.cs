/*
 * Carries the four bars that bound a cell. A set of bars is read either from the cell a piece is
 * docked in or from a piece's own four bars. It is then written into another piece's container
 * bars, so that piece grows into the same cell or inside the first piece.
 */
namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 一个图元所在格子的四根杆件，可以从一个图元取下再交给另一个
    /// </summary>
    public class ContainerBars
    {
        public IBar Left { get; private set; }
        public IBar Right { get; private set; }
        public IBar Top { get; private set; }
        public IBar Bottom { get; private set; }

        /// <summary>
        /// 图元停靠的格子
        /// </summary>
        public static ContainerBars FromGrowableObject(ClosedObjectLite obj)
        {
            return new ContainerBars { Left = obj.ContainerLeftBar, Right = obj.ContainerRightBar, Top = obj.ContainerTopBar, Bottom = obj.ContainerBottomBar };
        }

        /// <summary>
        /// 图元自身的四根杆件，作为长在它里面的图元的格子
        /// </summary>
        public static ContainerBars FromClosedObject(ClosedObjectBase obj)
        {
            return new ContainerBars { Left = obj.LeftBar, Right = obj.RightBar, Top = obj.TopBar, Bottom = obj.BottomBar };
        }

        /// <summary>
        /// All four sides are written, nulls included, so the target docks in exactly the cell that
        /// was captured, even where a side has no bar.
        /// </summary>
        public void ApplyTo(ClosedObjectLite obj)
        {
            obj.ContainerLeftBar = Left;
            obj.ContainerRightBar = Right;
            obj.ContainerTopBar = Top;
            obj.ContainerBottomBar = Bottom;
        }
    }
}
