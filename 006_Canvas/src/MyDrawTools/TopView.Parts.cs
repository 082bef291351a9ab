/*
 * Holds the state a top-view paint pass uses: positions, a pen, outline points, and per-leaf
 * heights for hardware labels, with scopes that carry this state per frame and per sliding sash.
 * The depth of the view grows with the highest track. Hardware marks are drawn as small squares
 * with their names stacked beneath, and each call returns where the next name goes. The label
 * heights are cleared when a pass ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CydeTo;

namespace Canvas.MyDrawTools
{
    // 俯视图画一趟时的状态：中线位置、画笔、轮廓点、五金标注的高度，以及按框、按推拉扇的作用域
    public partial class TopView
    {
        /// <summary>
        /// 一条轨道在俯视图里的深度(设计单位)
        /// </summary>
        private const float depth = 40;

        private PointF cpt;
        private PointF cptr;
        private readonly List<PointF> points = new List<PointF>();
        private readonly Pen pen = new Pen(Color.Black);
        private float leftX;
        private double frame_sumWidth;
        private bool _lockHandleSettingFunctionkey;

        /// <summary>
        /// Keyed by leafIndex * 2, plus 1 for the outer row, so leaf 3's outer entry is key 7.
        /// PositionHeights uses this dictionary for left sides and the next for right sides.
        /// </summary>
        internal Dictionary<int, float> sashInnerPositionHeight = new Dictionary<int, float>();
        internal Dictionary<int, float> sashOuterPositionHeight = new Dictionary<int, float>();

        /// <summary>
        /// 推拉扇在俯视图上的热点
        /// </summary>
        internal readonly Dictionary<RectangleF, Sash> _dimSashHotspots = new Dictionary<RectangleF, Sash>();

        /// <summary>
        /// 室内朝上：轨道顺序倒过来画
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public bool InsideAtTop { get; set; }

        internal float MyToScreen(ICanvas canvas, double value)
        {
            return canvas.ToScreen(value);
        }

        /// <summary>
        /// 俯视图的深度：最多的轨道加上前后的余量
        /// </summary>
        private double _TopViewHeight
        {
            get
            {
                var frames = AllFrames;
                if (frames.Count == 0) return 0;
                // Each sash counts MaxTrackNo + 1 tracks, and the most over all sashes of all
                // frames is taken, or 1 with no sashes. A highest track of 2 gives 3 tracks and
                // 160 + 3 × 40 = 280.
                int tracks = frames.SelectMany(f => f.SashList).Select(s => s.MaxTrackNo + 1).DefaultIfEmpty(1).Max();
                return 160 + tracks * depth;
            }
        }

        /// <summary>
        /// 俯视图在可见高度里可占的比例：俯视图深度与最高的框之比
        /// </summary>
        private double SetDisplayScale()
        {
            // With that 280 and a tallest frame 2000 high, the ratio is 0.14; with no frames or
            // zero height it is 1.
            double tallest = AllFrames.Select(f => Math.Abs(f.TotalHeight)).DefaultIfEmpty(0).Max();
            return tallest <= 0 ? 1 : _TopViewHeight / tallest;
        }

        /// <summary>
        /// 俯视图中线在屏幕上的 Y：放置点 P1
        /// </summary>
        private float SetDrawTopViewCenterY(ICanvas canvas)
        {
            return canvas.ToScreen(m_p1).Y;
        }

        /// <summary>
        /// 框在俯视图里转过的角度：它和它之前各框的夹角之和
        /// </summary>
        private double GetRotationAngle(List<Frame> frames, Frame frame)
        {
            // Angles add up along the list through the frame itself, so the third frame turns by
            // the sum of the first three frames' angles.
            return frames.TakeWhile(f => f != frame).Concat(new[] { frame }).Sum(f => f.FirstFrameAngleForTopView);
        }

        private Dictionary<int, float> PositionHeights(bool left)
        {
            return left ? sashInnerPositionHeight : sashOuterPositionHeight;
        }

        /// <summary>
        /// 一扇一边的五金标注写到的高度；outer 时取室外那一排
        /// </summary>
        private float _getLeafTextPostionHeight(int leafIndex, bool left, bool outer = false)
        {
            float height;
            // A side with no stored height reads 0, so its first label sits level with the mark.
            return PositionHeights(left).TryGetValue(leafIndex * 2 + (outer ? 1 : 0), out height) ? height : 0;
        }

        private void _setLeafTextPostionHeight(int leafIndex, bool left, float height)
        {
            // Writes the inner row.
            _setLeafTextPostionHeight(leafIndex, left, false, height);
        }

        private void _setLeafTextPostionHeight(int leafIndex, bool left, bool outer, float height)
        {
            PositionHeights(left)[leafIndex * 2 + (outer ? 1 : 0)] = height;
        }

        /// <summary>
        /// 这扇右边的五金与下一扇左边的五金在同一处：两件都记为相撞
        /// </summary>
        internal void _CalcLeafAddonIsCollusion(Leaf leaf, Leaf next)
        {
            // If either leaf or its addons are missing, nothing is changed.
            if (leaf?.Addons == null || next?.Addons == null) return;
            // Every right addon of leaf is paired with every left addon of next on the same side,
            // inside or out, and both are flagged. Flags are only set here, never cleared.
            foreach (var right in leaf.Addons.Where(a => a.Postion == Leaf.HanlePostion.Right))
                foreach (var left in next.Addons.Where(a => a.Postion == Leaf.HanlePostion.Left && a.IsOuter == right.IsOuter))
                    right.IsCollisonPosition = left.IsCollisonPosition = true;
        }

        /// <summary>
        /// 这一趟画完：五金标注的高度不再留给下一趟
        /// </summary>
        private void ClearUnUseDrawObject(ICanvas canvas)
        {
            // Emptied so the next pass starts each label at height 0.
            sashInnerPositionHeight.Clear();
            sashOuterPositionHeight.Clear();
        }

        private float DrawLockHandle(ICanvas canvas, UnitPoint pt, Leaf leaf, RectangleF unitrect, Font font, Brush brush, float textHeight, bool left, bool outer = false)
        {
            // The five mark methods differ only in the label they pass to DrawAddonMark.
            return DrawAddonMark(canvas, pt, font, brush, textHeight, left, outer, "暗锁");
        }

        private float DrawHookLock(ICanvas canvas, UnitPoint pt, Leaf leaf, RectangleF unitrect, Font font, Brush brush, float textHeight, bool left, bool outer = false)
        {
            return DrawAddonMark(canvas, pt, font, brush, textHeight, left, outer, "钩锁");
        }

        private float DrawHandle(ICanvas canvas, UnitPoint pt, Leaf leaf, RectangleF unitrect, Font font, Brush brush, float textHeight, bool left, bool outer = false)
        {
            return DrawAddonMark(canvas, pt, font, brush, textHeight, left, outer, "拉手");
        }

        private float DrawNormalHandle(ICanvas canvas, UnitPoint pt, Leaf leaf, RectangleF unitrect, Font font, Brush brush, float textHeight, bool left, bool outer = false)
        {
            return DrawAddonMark(canvas, pt, font, brush, textHeight, left, outer, "执手");
        }

        private float DrawLiftHandle(ICanvas canvas, UnitPoint pt, Leaf leaf, RectangleF unitrect, Font font, Brush brush, float textHeight, bool left, bool outer = false)
        {
            return DrawAddonMark(canvas, pt, font, brush, textHeight, left, outer, "扣手");
        }

        /// <summary>
        /// 五金记号：扇一边的一个小方块，名称写在上一件的名称下面；返回下一件名称的高度
        /// </summary>
        private float DrawAddonMark(ICanvas canvas, UnitPoint pt, Font font, Brush brush, float textHeight, bool left, bool outer, string name)
        {
            var p = canvas.ToScreen(pt);
            // At least 2 pixels; otherwise 30 units scaled to the screen.
            float size = Math.Max(2, canvas.ToScreen(30));
            // A left mark sits just left of the point and a right one just right; an outer mark is
            // raised by twice the square's size.
            float x = left ? p.X - size : p.X;
            float y = outer ? p.Y - size * 2 : p.Y;
            canvas.Graphics.FillRectangle(brush, x, y, size, size);
            var text = canvas.Graphics.MeasureString(name, font);
            // The name goes beside the square, on the side away from the point, lowered by
            // textHeight. Returning textHeight plus this text's height stacks the next name below:
            // starting from 0 with a 12-pixel text, the next call gets 12.
            canvas.Graphics.DrawString(name, font, brush, left ? x - text.Width : x + size, y + textHeight);
            return textHeight + text.Height;
        }

        /// <summary>
        /// 一个框的作用域：框的起点和画它的画笔、字体
        /// </summary>
        private sealed partial class FrameScope
        {
            public TopView view;
            public ICanvas canvas;
            public Pen pen;
            public PointF cpt;
            public PointF cptr;
            public float leftX;
            public List<PointF> points;
            public Font font;
            public bool isdoor;
            public RectangleF unitrect;

            /// <summary>
            /// 推拉扇的作用域
            /// </summary>
            internal sealed partial class SashScope
            {
                /// <summary>
                /// Points back to the enclosing frame scope.
                /// </summary>
                public FrameScope owner;
            }

            /// <summary>
            /// 折叠扇的作用域：左扇依次往右折
            /// </summary>
            internal sealed partial class FoldLeafDrawer
            {
            }
        }
    }
}
