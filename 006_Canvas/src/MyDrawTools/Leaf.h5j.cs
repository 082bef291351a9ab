using System.Collections.Generic;
using System.Linq;

namespace Canvas.MyDrawTools
{
    // 扇里的玻璃：横档之间各一块，编号 LF1、LF2 … 按扇在框里从左到右、从下到上的次序
    public partial class Leaf
    {
        public List<Glass> Glasses
        {
            get
            {
                if (TopBar == null) ReCorrectSelfBars();
                var number = 1 + (DockingFrame?.Layer?.Objects.OfType<Leaf>().Where(l => l.DockingFrame == DockingFrame)
                    .OrderBy(l => l.P1.X).ThenBy(l => l.P1.Y).TakeWhile(l => l != this).Count() ?? 0);
                var ys = new[] { BottomBar.Top, TopBar.Bottom }.Concat(HorizontalBars.SelectMany(b => new[] { b.Bottom, b.Top })).OrderBy(y => y).ToList();
                var glasses = new List<Glass>();
                for (int i = 0; i + 1 < ys.Count; i += 2)
                {
                    var glass = new Glass { IsFixed = false, DockingFrame = DockingFrame, Mark = "LF" + number };
                    glass.P1 = new UnitPoint(LeftBar.Right, ys[i]);
                    glass.P2 = new UnitPoint(RightBar.Left, ys[i + 1]);
                    glasses.Add(glass);
                }
                return glasses;
            }
        }
    }
}
