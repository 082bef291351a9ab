/*
 * Builds the top-view outline of a sash's leaves as screen points appended to the class's points
 * list. Each leaf's position comes from its track number, its P1.X offset from leftX and its
 * TotalWidth, scaled by MyToScreen around the cptr/cpt reference points. The sash and screen-sash
 * methods hand each leaf to a per-leaf method, which appends a corner pair; screen leaves also
 * append a zigzag. drawHolesLine adds the swing or tilt marking for one leaf from the text
 * description of its opening way. The corner-angle methods total the angles of cr's children.
 */
using Canvas.DrawTools;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.Extensions;
using DevExpress.XtraPrinting.Native;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Canvas.MyDrawTools
{
    public partial class TopView : DrawObjectBase, IDrawObject, ITransform
    {
        /// <summary>
        /// Leaf windows are appended before screen leaves, so their points come first in the list;
        /// the per-leaf methods read the class's canvas member for scaling.
        /// </summary>
        private void drawTopViewSash(Canvas canvas, Sash s)
        {
            s.LeafWindows.ForEach(drawTopVewLeafWindows);
            s.ScreenLeafs.ForEach(drawTopVewScreenLeafs);
        }

        private void drawTopViewScreenSash(Canvas canvas, ScreenSash s)
        {
            // Hidden screen leaves are skipped, and the unshifted variant is used, so screen-sash
            // leaves get no left/right-open offset.
            s.ScreenLeafs.Where(o => !o.IsHidden).ForEach(drawTopVewScreenLeafs2);
        }

        private void drawTopVewLeafWindows(LeafWindow lf)
        {
            if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)//化简
            {
                // Track rows are stacked upward from the reference line: track 1 sits at -200, and
                // track 2 with depth 50 sits at -(50 + 200) = -250 model units.
                float h1 = ((lf.TrackNo - 1) * depth + 200) * -1;
                float xo = 0;
                // Leaves that do not open to the left are shifted right by 6 model units, so two
                // leaves sharing a track do not draw on top of each other.
                if (lf.IsLeftOpen)
                {
                    xo = 0;
                }
                else
                {
                    xo = 6;
                }
                xo = MyToScreen(canvas, xo);
                float x = cptr.X + MyToScreen(canvas, lf.P1.X - leftX) + xo;
                float y = cpt.Y + MyToScreen(canvas, h1);
                PointF a0 = new PointF(x, y);
                // In simplified mode both points lie on the same y, so the leaf becomes a flat
                // line; the offset xo is added again to the end point.
                PointF a1 = new PointF(a0.X + MyToScreen(canvas, lf.TotalWidth) + xo, cpt.Y + MyToScreen(canvas, h1));
                points.Add(a0); points.Add(a1);
            }
            else
            {
                float h1 = ((lf.TrackNo - 1) * depth + 200) * -1;
                // In full mode the two points are opposite corners of a band 100 model units deep:
                // top-left at the leaf start, bottom-right at the leaf end.
                points.Add(new PointF(cptr.X + MyToScreen(canvas, lf.P1.X - leftX), cpt.Y + MyToScreen(canvas, h1)));
                points.Add(new PointF(cptr.X + MyToScreen(canvas, lf.P1.X - leftX) + MyToScreen(canvas, (lf.TotalWidth)), cpt.Y + MyToScreen(canvas, h1) + MyToScreen(canvas, 100)));
            }
        }

        /// <summary>
        /// Screen leaves use the same track height and the same 6-unit offset for non-left-opening
        /// leaves as the simplified leaf-window line.
        /// </summary>
        private void drawTopVewScreenLeafs(ScreenLeaf ls)
        {
            float h1 = ((ls.TrackNo - 1) * depth + 200) * -1;
            float xo = 0;
            if (ls.IsLeftOpen)
            {
                xo = 0;
            }
            else
            {
                xo = 6;
            }
            xo = MyToScreen(canvas, xo);
            RectangleF r = new RectangleF(cptr.X + MyToScreen(canvas, ls.P1.X - leftX) + xo, cpt.Y + MyToScreen(canvas, h1), MyToScreen(canvas, ls.TotalWidth), MyToScreen(canvas, 100));

            List<PointF> lpts = new List<PointF>();
            float f = MyToScreen(canvas, 80);
            float xx = r.X;
            float yy = r.Y;
            float hh = r.Height;
            // ct is the number of 80-unit steps that fit in the width; for example, a 400-unit
            // leaf gives ct = 5.
            float ct = r.Width / f;
            lpts.Add(new PointF(xx + xo, yy));
            // The loop runs while i < ct, so a 400-unit leaf adds zigzag points at 80, 160, 240
            // and 320, on the bottom, top, bottom and top edges in turn. A zero width adds only
            // the start point.
            for (int i = 1; i < ct; i++)
            {
                lpts.Add(new PointF(xx + i * f + xo, i % 2 == 0 ? yy : yy + hh));
            }
            // The corner pair is appended before the zigzag points, so each screen leaf
            // contributes two corners followed by its mesh pattern.
            points.Add(new PointF(cptr.X + MyToScreen(canvas, ls.P1.X - leftX) + xo, cpt.Y + MyToScreen(canvas, h1)));
            points.Add(new PointF(cptr.X + MyToScreen(canvas, ls.P1.X - leftX) + xo + MyToScreen(canvas, (ls.TotalWidth)), cpt.Y + MyToScreen(canvas, h1) + MyToScreen(canvas, 100)));
            lpts.ForEach(p => points.Add(p));
        }

        /// <summary>
        /// Same zigzag and corner pair as drawTopVewScreenLeafs, but with no horizontal offset by
        /// opening side.
        /// </summary>
        private void drawTopVewScreenLeafs2(ScreenLeaf ls)
        {
            float h1 = ((ls.TrackNo - 1) * depth + 200) * -1;
            RectangleF r = new RectangleF(cptr.X + MyToScreen(canvas, ls.P1.X - leftX), cpt.Y + MyToScreen(canvas, h1), MyToScreen(canvas, ls.TotalWidth), MyToScreen(canvas, 100));

            List<PointF> lpts = new List<PointF>();
            float f = MyToScreen(canvas, 80);
            float xx = r.X;
            float yy = r.Y;
            float hh = r.Height;
            float ct = r.Width / f;
            lpts.Add(new PointF(xx, yy));
            for (int i = 1; i < ct; i++)
            {
                lpts.Add(new PointF(xx + i * f, i % 2 == 0 ? yy : yy + hh));
            }
            points.Add(new PointF(cptr.X + MyToScreen(canvas, ls.P1.X - leftX), cpt.Y + MyToScreen(canvas, h1)));
            points.Add(new PointF(cptr.X + MyToScreen(canvas, ls.P1.X - leftX) + MyToScreen(canvas, ls.TotalWidth), cpt.Y + MyToScreen(canvas, h1) + MyToScreen(canvas, 100)));
            lpts.ForEach(p => points.Add(p));
        }

        private void drawHolesLine(Canvas canvas, Leaf lf)
        {
            string direction = EnumConvertorHelper.GetDescription(lf.LeafOpenWay);
            // Descriptions containing "左推" or "右推" get no swing marking at all.
            if (direction.Contains("左推") || direction.Contains("右推"))
            {
                return;
            }
            //斜向
            double angle = 30;
            // A leaf window whose opening way also appears among the screen leaves is drawn at 45
            // degrees instead of 30, so it stays apart from the screen leaf's marking.
            if (lf is LeafWindow && screenLeaf.Any(l => l.LeafOpenWay == lf.LeafOpenWay) || lf is LeafWindow && screenLeaf.Any(l => l.LeafOpenWay == lf.LeafOpenWay))
            {
                //纱扇内有相同开启方式，绘制成45
                angle = 45;
            }
            // At 30 degrees, cos ≈ 0.866 and sin = 0.5, so an 800-unit leaf swings to xi1 ≈ 692.8
            // and yi1 = ±400.
            float xo1 = (float)Math.Cos(angle * Math.PI / 180);
            float yo1 = (float)Math.Sin(angle * Math.PI / 180);
            float xi1 = MyToScreen(canvas, lf.TotalWidth) * xo1;
            // The sign is negative, drawing upward, when the description contains "内" for doors or
            // "外" otherwise; every later side test uses the same character.
            float yi1 = direction.Contains(isdoor ? "内" : "外") ? -(MyToScreen(canvas, lf.TotalWidth) * yo1) : MyToScreen(canvas, lf.TotalWidth) * yo1;
            float xo2 = MyToScreen(canvas, 100);
            float yi2 = direction.Contains(isdoor ? "内" : "外") ? -xo2 : xo2;
            // In full mode the side step is twice 100·cos along x, and the outer step becomes
            // 100·tan(angle) wide by 100 deep.
            xo2 = xo2 * 2 * xo1;
            float yo3 = MyToScreen(canvas, 100);
            float yi3 = direction.Contains(isdoor ? "内" : "外") ? yo3 : -yo3;
            yo3 = yo3 / xo1 * yo1;
            // Simplified mode replaces these with steps of exactly 100 units: one along the swung
            // leaf (cos, sin) and one perpendicular to it (sin, cos).
            if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
            {
                xo2 = MyToScreen(canvas, 100);
                yi2 = direction.Contains(isdoor ? "内" : "外") ? -xo2 * yo1 : xo2 * yo1;
                xo2 = xo2 * xo1;
                yo3 = MyToScreen(canvas, 100);
                yi3 = direction.Contains(isdoor ? "内" : "外") ? yo3 * xo1 : -yo3 * xo1;
                yo3 = yo3 * yo1;
            }
            // The marking starts on the near face (0) for the matching side and 100 units away
            // otherwise.
            float yo0 = direction.Contains(isdoor ? "内" : "外") ? MyToScreen(canvas, 0) : MyToScreen(canvas, 100);
            // The opening-way branches are separate ifs, so a description containing several
            // keywords collects points from each branch.
            if (direction.Contains("左开"))
            {
                PointF p0 = new PointF(cptr.X + MyToScreen(canvas, lf.P1.X - leftX), cpt.Y + yo0);
                PointF p1 = new PointF(p0.X + xi1, p0.Y + yi1);

                // Simplified mode adds only p2, stepped back along the leaf from its tip, and p3,
                // offset perpendicular from p2, and only for the matching side.
                if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                {
                    PointF p2 = new PointF(p1.X - xo2, p1.Y - yi2);
                    PointF p3 = new PointF(direction.Contains(isdoor ? "内" : "外") ? p2.X + yo3 : p2.X - yo3, direction.Contains(isdoor ? "内" : "外") ? p2.Y + yi3 : p2.Y - yi3);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(p2);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(p3);

                }
                else
                {
                    // l1 to l3 trace a strip offset by (yo3, yi3) along the swung leaf; screen
                    // leaves first add ls1/ls2, a shorter marking from the hinge.
                    PointF l1 = new PointF(p1.X, p1.Y);
                    PointF l2 = new PointF(l1.X + yo3, l1.Y + yi3);
                    PointF l3 = new PointF(p0.X + yo3, p0.Y + yi3);
                    if (lf is ScreenLeaf)
                    {
                        PointF ls1 = new PointF(p0.X + MyToScreen(canvas, 200) / xo1, p0.Y);
                        PointF ls2 = new PointF(p0.X + xo2, p0.Y + yi2);
                        if (direction.Contains(isdoor ? "内" : "外"))
                            points.Add(ls1);
                        if (direction.Contains(isdoor ? "内" : "外"))
                            points.Add(ls2);
                    }
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(p0);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(p1);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(l1);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(l2);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(l3);
                }
            }
            if (direction.Contains("右开"))
            {
                // The right-opening case mirrors the left: the hinge sits at the leaf's right edge
                // and the x offsets are subtracted.
                PointF p0 = new PointF(cptr.X + MyToScreen(canvas, lf.P1.X + lf.TotalWidth - leftX), cpt.Y + yo0);
                PointF p1 = new PointF(p0.X - xi1, p0.Y + yi1);
                if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                {

                    PointF p2 = new PointF(p1.X + xo2, p1.Y - yi2);
                    PointF p3 = new PointF(direction.Contains(isdoor ? "内" : "外") ? p2.X - yo3 : p2.X + yo3, direction.Contains(isdoor ? "内" : "外") ? p2.Y + yi3 : p2.Y - yi3);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(p2);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(p3);
                }
                else
                {
                    PointF l1 = new PointF(p1.X, p1.Y);
                    PointF l2 = new PointF(l1.X - yo3, l1.Y + yi3);
                    PointF l3 = new PointF(p0.X - yo3, p0.Y + yi3);
                    if (lf is ScreenLeaf)
                    {
                        PointF ls1 = new PointF(p0.X - MyToScreen(canvas, 200) / xo1, p0.Y);
                        PointF ls2 = new PointF(p0.X - xo2, p0.Y + yi2);
                        if (direction.Contains(isdoor ? "内" : "外"))
                            points.Add(ls1);
                        if (direction.Contains(isdoor ? "内" : "外"))
                            points.Add(ls2);
                    }
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(l1);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(l2);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(l3);
                }
                // Unlike the left-opening branch, the hinge and tip are added here whatever side
                // the description names.
                points.Add(p0);
                points.Add(p1);
            }
            // Tilt or hung markings ("倒", "悬") are drawn only outside simplified mode.
            if (direction.Contains("倒")||direction.Contains("悬"))
            {
                if (!Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                {
                    PointF p0 = new PointF(cptr.X + MyToScreen(canvas, lf.P1.X + lf.TotalWidth - leftX), cpt.Y + yo0);
                    // ye is half the leaf width below p0 when the description holds the
                    // opposite-side character, and above it otherwise.
                    float ye = direction.Contains(isdoor ? "外" : "内") ? p0.Y + MyToScreen(canvas, lf.TotalWidth / 2d) : p0.Y - MyToScreen(canvas, lf.TotalWidth / 2d);
                    PointF p1 = new PointF(p0.X + MyToScreen(canvas, 150), ye);
                    PointF p2 = new PointF(p1.X - MyToScreen(canvas, lf.TotalWidth), p1.Y);
                    PointF p3 = new PointF(cptr.X + MyToScreen(canvas, lf.P1.X - leftX), cpt.Y + yo0);

                    // ES places p4 at the middle of the p1–p2 line; any other type places it half
                    // a width left of p0 on the frame line.
                    if (LeafAuxLineType == LeafAuxLineType.ES)
                    {
                        PointF p4 = new PointF(p1.X - MyToScreen(canvas, lf.TotalWidth / 2d), p1.Y);
                        if (direction.Contains(isdoor ? "内" : "外"))
                            points.Add(p4);
                    }
                    else
                    {
                        PointF p4 = new PointF(p0.X - MyToScreen(canvas, lf.TotalWidth / 2d), p0.Y);
                        if (direction.Contains(isdoor ? "内" : "外"))
                            points.Add(p4);
                    }
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(p1);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(p2);
                    if (direction.Contains(isdoor ? "内" : "外"))
                        points.Add(p3);
                }
            }
        }

        /// <summary>
        /// Sums CornerAngle over cr's children; with no children the result is 0.
        /// </summary>
        public double GetTopViewCornerAngle()
        {
            double angle = 0;
            cr.Children.ForEach(corner => angle += corner.CornerAngle);
            return angle;
        }

        /// <summary>
        /// Returns the negated sum of the same corner angles, for example -90 for two 45-degree
        /// corners.
        /// </summary>
        public double GetTopViewCornerAngleNegative()
        {
            double angle = 0;
            cr.Children.ForEach(corner => angle -= corner.CornerAngle);
            return angle;
        }

    }
}
