/*
 * Frames whose top rises in an arc spanning the frame's width. The base class draws the
 * rectangular frame, and these classes then draw the arc's outer and inner edges over it. The
 * circle comes from the chord (the frame width) and ArcHeight. Radius feeds Center, StartAngle and
 * ArcLength, so all of them follow ArcHeight and the corners m_p1 and m_p2. FrameJoinedArc2 adds
 * an inner arc whose band is split by radial bars, and each clone rebuilds its bars from the
 * copied corners through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Canvas.DrawTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 圆弧框：框的上方起一道圆弧，弧高 ArcHeight，弦为框宽
    /// </summary>
    [ProtoContract]
    public class FrameArc : Frame
    {
        /// <summary>
        /// Hides Frame's ObjectType, and Id returns it, so each arc kind is identified by its own
        /// name.
        /// </summary>
        public new static string ObjectType
        {
            get { return "frameArc"; }
        }

        [ProtoMember(1)]
        public double ArcHeight { get; set; }

        /// <summary>
        /// 弧的玻璃
        /// </summary>
        public CydeTo.DataTools.GlassData GlassData { get; set; }

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// 弧所在圆的半径：弦长 c、弧高 h 时 r = (c²/4 + h²) / 2h
        /// </summary>
        public double Radius
        {
            get
            {
                double c = Math.Abs(TotalWidth), h = ArcHeight;
                // Example: width 1000 and arc height 250 give (250000 + 62500) / 500 = 625. A
                // height of zero or less gives 0, and ArcLength then returns 0.
                return h <= 0 ? 0 : (c * c / 4 + h * h) / (2 * h);
            }
        }

        /// <summary>
        /// 弧起点（右上角）相对圆心的角度，单位度；弧逆时针画到左上角（180 - StartAngle）
        /// </summary>
        public double StartAngle
        {
            // With the example circle and m_p2 at the right, the centre lies 375 below and 500
            // left of the corner, so atan2(375, 500) ≈ 36.87°.
            get { var c = Center; return Math.Atan2(m_p2.Y - c.Y, m_p2.X - c.X) * 180 / Math.PI; }
        }

        /// <summary>
        /// 弧所在圆的圆心，在框的竖中线上
        /// </summary>
        public new UnitPoint Center
        {
            // The arc's top is ArcHeight above m_p2.Y, and the centre is one radius below that
            // top; in the example it sits 375 below the corners.
            get { return new UnitPoint((m_p1.X + m_p2.X) / 2, m_p2.Y + ArcHeight - Radius); }
        }

        /// <summary>
        /// 弧长：2r·asin(c / 2r)，弧高超过半弦时取大弧
        /// </summary>
        public double ArcLength
        {
            get
            {
                double r = Radius, c = Math.Abs(TotalWidth);
                if (r <= 0) return 0;
                // Min(1, …) stops rounding from pushing the sine past 1, where Asin would return
                // NaN.
                double half = Math.Asin(Math.Min(1, c / (2 * r)));
                // Example: asin(1000 / 1250) ≈ 0.927 rad, so the length is 2 · 625 · 0.927 ≈ 1159.
                // Once the height passes half the chord, the arc covers more than half the circle,
                // so π − half is used instead.
                return 2 * r * (ArcHeight > c / 2 ? Math.PI - half : half);
            }
        }

        public override IDrawObject Clone()
        {
            var frame = new FrameArc { ArcHeight = ArcHeight };
            CopyTo(frame);
            return frame;
        }

        protected void CopyTo(FrameArc frame)
        {
            frame.FrameBarWidth = FrameBarWidth;
            frame.Copy(this);
            frame.m_p1 = m_p1;
            frame.m_p2 = m_p2;
            // The bar width and corners are copied first because CalcBars rebuilds the bars from
            // them.
            frame.CalcBars(FrameBarWidth);
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            base.Draw(canvas, unitrect);
            if (TopBar == null || ArcHeight <= 0) return;
            // The arc springs from the two top corners; its outer and inner edges are a bar width apart.
            double r = Radius;
            var c = Center;
            float start = (float)StartAngle;
            // The arc is symmetric about the centre line, so it sweeps to 180 minus the start
            // angle; in the example that is 180 − 73.74 ≈ 106.26°.
            float sweep = 180 - 2 * start;
            // The selected pen is cloned so that disposal at the end of the block leaves the
            // shared DrawUtils pen untouched.
            using (var pen = Selected ? (Pen)DrawUtils.SelectedPen.Clone() : canvas.CreatePen(Color, (float)Width))
            {
                foreach (var radius in new[] { r, r - FrameBarWidth })
                {
                    // When the bar is wider than the radius, the inner edge's radius is zero or
                    // less and is skipped.
                    if (radius <= 0) continue;
                    // The top-left corner of the circle's bounding square is at c.Y + radius, and
                    // the angles are negated before they reach DrawArc.
                    var tl = canvas.ToScreen(new UnitPoint(c.X - radius, c.Y + radius));
                    float d = canvas.ToScreen(radius * 2);
                    canvas.Graphics.DrawArc(pen, tl.X, tl.Y, d, d, -start, -sweep);
                }
            }
        }
    }

    /// <summary>
    /// 拼接的圆弧框：弧架在下面的框上
    /// </summary>
    [ProtoContract]
    public class FrameJoinedArc : FrameArc
    {
        public new static string ObjectType
        {
            get { return "frameJoinedArc"; }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        public override IDrawObject Clone()
        {
            var frame = new FrameJoinedArc { ArcHeight = ArcHeight };
            CopyTo(frame);
            return frame;
        }
    }

    /// <summary>
    /// 拱弧窗：弧内可再分内弧
    /// </summary>
    [ProtoContract]
    public class FrameJoinedArc2 : FrameArc
    {
        /// <summary>
        /// 内弧离外弧的距离、弧间竖梃的间距和内弧的格数
        /// </summary>
        [ProtoMember(1)]
        public double InnerArcLength { get; set; }

        [ProtoMember(2)]
        public double InnerMullionDistance { get; set; }

        [ProtoMember(3)]
        public int InnerArcCount { get; set; }

        /// <summary>
        /// 设定内弧；内弧和弧间竖梃由框自己画，不另加图元
        /// </summary>
        public List<IDrawObject> SetInnerArc(double innerLen, double mullionDis, int count)
        {
            // This only stores the values, which Draw reads at the next paint; the empty list
            // means no extra objects are added.
            InnerArcLength = innerLen;
            InnerMullionDistance = mullionDis;
            InnerArcCount = count;
            return new List<IDrawObject>();
        }

        public void Refresh()
        {
            ReCalcFrame();
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            base.Draw(canvas, unitrect);
            // The inner radius is the outer radius less the bar width and the band InnerArcLength.
            // Angles here are in radians and are converted to degrees for DrawArc.
            double r = Radius - FrameBarWidth - InnerArcLength;
            if (TopBar == null || ArcHeight <= 0 || InnerArcLength <= 0 || r <= 0) return;
            var c = Center;
            double start = Math.Atan2(m_p2.Y - c.Y, m_p2.X - c.X), sweep = Math.PI - 2 * start;
            using (var pen = canvas.CreatePen(Color, (float)Width))
            {
                var tl = canvas.ToScreen(new UnitPoint(c.X - r, c.Y + r));
                float d = canvas.ToScreen(r * 2);
                canvas.Graphics.DrawArc(pen, tl.X, tl.Y, d, d, (float)(-start * 180 / Math.PI), (float)(-sweep * 180 / Math.PI));
                // The band between the arcs is split into InnerArcCount parts by radial bars.
                for (int i = 1; i < InnerArcCount; i++)
                {
                    // Dividers sit at equal angular steps; an InnerArcCount of 3 gives lines at
                    // one third and two thirds of the sweep.
                    double a = start + sweep * i / InnerArcCount;
                    var inner = new UnitPoint(c.X + r * Math.Cos(a), c.Y + r * Math.Sin(a));
                    // Each divider runs from the inner arc out to the inner edge of the outer arc.
                    double ro = Radius - FrameBarWidth;
                    var outer = new UnitPoint(c.X + ro * Math.Cos(a), c.Y + ro * Math.Sin(a));
                    canvas.Graphics.DrawLine(pen, canvas.ToScreen(inner), canvas.ToScreen(outer));
                }
            }
        }

        public new static string ObjectType
        {
            get { return "frameJoinedArc2"; }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        public override IDrawObject Clone()
        {
            var frame = new FrameJoinedArc2 { ArcHeight = ArcHeight };
            CopyTo(frame);
            return frame;
        }
    }
}
