/*
 * Places a fence in the frame cell that is clicked, the same way a fly screen is added. It draws
 * the cell outline, a top rail at the fence height measured from the cell bottom, and upright
 * posts spaced evenly between the sides. The number of posts comes from the constant spacing, so
 * the gaps are stretched to fill the width exactly.
 */
using System;
using System.Drawing;
using Canvas.DrawTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 护栏：装在框格里代替玻璃，立杆从格子底起到护栏高度
    /// </summary>
    [ProtoContract]
    public class Fence : ClosedObjectLite
    {
        public static string ObjectType
        {
            get { return "fence"; }
        }

        /// <summary>
        /// 立杆的间距
        /// </summary>
        private const double PostSpacing = 110;

        /// <summary>
        /// 护栏高度，从格子底量起；小于 0 时护栏占满格子
        /// </summary>
        [ProtoMember(1)]
        public double FenceHeight { get; set; } = -1;

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// 画出的高度：FenceHeight 小于 0 或高过格子时就是格子高
        /// </summary>
        public double ActualFenceHeight
        {
            // With a 1200-high cell, a FenceHeight of -1 gives 1200, 900 gives 900 and 1500 gives
            // 1200. Abs keeps this positive whichever way the points are ordered.
            get { return FenceHeight < 0 || FenceHeight > Math.Abs(TotalHeight) ? Math.Abs(TotalHeight) : FenceHeight; }
        }

        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            var frame = Frame.FindFrame(canvas, Layer, point);
            // Fails, ending the command and dropping the fence, when the click hits no frame or
            // the frame refuses the opening.
            if (frame == null || frame.AddOpening(this, point) == null)
                return eDrawObjectMouseDown.FinishCommand_RemoveObject;
            return eDrawObjectMouseDown.Done;
        }

        public override IDrawObject Clone()
        {
            // FenceHeight and the two corner points are carried over by hand around Copy.
            var fence = new Fence { FenceHeight = FenceHeight };
            fence.Copy(this);
            fence.m_p1 = m_p1;
            fence.m_p2 = m_p2;
            return fence;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            Pen pen = Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Color, Width);
            RectangleF rc = ScreenUtils.ToScreen(canvas, GetUnitRect());
            canvas.Graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
            double left = Math.Min(m_p1.X, m_p2.X), right = Math.Max(m_p1.X, m_p2.X);
            // The bottom is the lower of the two Y values, so the rail sits above the bottom
            // whichever corner is m_p1.
            double bottom = Math.Min(m_p1.Y, m_p2.Y), top = bottom + ActualFenceHeight;
            canvas.Graphics.DrawLine(pen, canvas.ToScreen(new UnitPoint(left, top)), canvas.ToScreen(new UnitPoint(right, top)));
            // posts is the number of bays, and the loop draws only the posts inside the cell. A
            // width of 500 gives 4 bays, with posts at 125, 250 and 375 from the left; widths
            // under 220 draw no posts.
            int posts = (int)Math.Floor((right - left) / PostSpacing);
            for (int i = 1; i < posts; i++)
            {
                double x = left + (right - left) * i / posts;
                canvas.Graphics.DrawLine(pen, canvas.ToScreen(new UnitPoint(x, bottom)), canvas.ToScreen(new UnitPoint(x, top)));
            }
        }
    }
}
