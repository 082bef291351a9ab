/*
 * Frames with changed outlines. FrameCorner keeps up to two missing corners in slots A and B, each
 * with its own width and height; it draws the base frame, then blanks each notch in white and
 * outlines it. FrameQuadrangle only carries a bar join type. Both set their own settings in Clone,
 * then copy the base data and corners.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Canvas.DrawTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 缺角框：最多缺两个角，每个缺角是框宽、框高的一部分
    /// </summary>
    [ProtoContract]
    public class FrameCorner : Frame
    {
        public new static string ObjectType
        {
            get { return "frameCorner"; }
        }

        [ProtoMember(1)]
        public MissingCorner MissingCorner { get; set; }

        [ProtoMember(2)]
        public MissingCorner MissingCornerB { get; set; }

        [ProtoMember(3)]
        public double CornerWidth { get; set; }

        [ProtoMember(4)]
        public double CornerHeight { get; set; }

        [ProtoMember(5)]
        public double CornerWidthB { get; set; }

        [ProtoMember(6)]
        public double CornerHeightB { get; set; }

        public override string Id
        {
            get { return ObjectType; }
        }

        public bool isAbleToAddCorner
        {
            get { return MissingCorner == MissingCorner.None || MissingCornerB == MissingCorner.None; }
        }

        public void addCorner(MissingCorner corner, double width, double height)
        {
            // Ignores None and any corner already held, and does nothing when both slots are full.
            if (corner == MissingCorner.None || corner == MissingCorner || corner == MissingCornerB) return;
            if (MissingCorner == MissingCorner.None)
            {
                MissingCorner = corner;
                CornerWidth = width;
                CornerHeight = height;
            }
            else if (MissingCornerB == MissingCorner.None)
            {
                MissingCornerB = corner;
                CornerWidthB = width;
                CornerHeightB = height;
            }
        }

        public void deleteCorner(MissingCorner corner)
        {
            // Deleting a corner that is in neither slot changes nothing.
            if (MissingCorner == corner)
            {
                // The second corner moves up into the first place.
                MissingCorner = MissingCornerB;
                CornerWidth = CornerWidthB;
                CornerHeight = CornerHeightB;
                MissingCornerB = MissingCorner.None;
            }
            else if (MissingCornerB == corner)
            {
                MissingCornerB = MissingCorner.None;
            }
        }

        /// <summary>
        /// 缺角的矩形(设计单位)
        /// </summary>
        public RectangleF CornerRect(MissingCorner corner, double width, double height)
        {
            bool left = corner == MissingCorner.LeftTop || corner == MissingCorner.LeftBottom;
            bool top = corner == MissingCorner.LeftTop || corner == MissingCorner.RightTop;
            // The result's top-left is in unit coordinates with Y upward. Example: a frame 0–1200
            // by 0–1500 with RightTop 300 × 400 gives x 900 and y 1500, so the notch covers x
            // 900–1200 and y 1100–1500. A bottom corner starts at m_p1.Y + height and reaches down
            // to the bottom edge.
            double x = left ? m_p1.X : m_p2.X - width;
            double y = top ? m_p2.Y : m_p1.Y + height;
            return new RectangleF((float)x, (float)y, (float)width, (float)height);
        }

        public override IDrawObject Clone()
        {
            var frame = new FrameCorner { MissingCorner = MissingCorner, MissingCornerB = MissingCornerB, CornerWidth = CornerWidth, CornerHeight = CornerHeight, CornerWidthB = CornerWidthB, CornerHeightB = CornerHeightB, FrameBarWidth = FrameBarWidth };
            frame.Copy(this);
            frame.SetCorners(m_p1, m_p2);
            return frame;
        }

        /// <summary>
        /// 缺掉的角擦去，沿缺口画出框的两条边
        /// </summary>
        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            base.Draw(canvas, unitrect);
            foreach (var c in new[] { Tuple.Create(MissingCorner, CornerWidth, CornerHeight), Tuple.Create(MissingCornerB, CornerWidthB, CornerHeightB) })
            {
                if (c.Item1 == MissingCorner.None) continue;
                RectangleF rc = ScreenUtils.ToScreen(canvas, CornerRect(c.Item1, c.Item2, c.Item3));
                using (var brush = new SolidBrush(Color.White))
                    canvas.Graphics.FillRectangle(brush, rc.X - 1, rc.Y - 1, rc.Width + 2, rc.Height + 2);
                Pen pen = Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Color, Width);
                // The outline draws the two frame edges along the notch.
                canvas.Graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
            }
        }
    }

    /// <summary>
    /// 四边形框：上框与两边框按 QuaDrangleBarJoinType 连接
    /// </summary>
    [ProtoContract]
    public class FrameQuadrangle : Frame
    {
        public new static string ObjectType
        {
            get { return "frameQuadrangle"; }
        }

        [ProtoMember(1)]
        public QuaDrangleBarJoinType QuaDrangleBarJoinType { get; set; }

        public override string Id
        {
            get { return ObjectType; }
        }

        public override IDrawObject Clone()
        {
            var frame = new FrameQuadrangle { QuaDrangleBarJoinType = QuaDrangleBarJoinType, FrameBarWidth = FrameBarWidth };
            frame.Copy(this);
            frame.SetCorners(m_p1, m_p2);
            return frame;
        }
    }
}
