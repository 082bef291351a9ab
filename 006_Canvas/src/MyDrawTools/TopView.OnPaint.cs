/*
 * Paints the top (plan) view of a set of frames. OnPaint defines a local DrawFrame routine and
 * runs it over AllFrames in list order, placing each frame along one screen row that starts at
 * this object's screen origin. For each frame, DrawFrame draws its corner angle marks, then the
 * frame body (a bar outline, or an arc band for a cylinder frame), then its dimension lines,
 * coupling blocks and opening-direction marks for leaves and sashes. Locals declared before
 * DrawFrame carry state from one frame to the next: the cylinder X shift, the running total width,
 * the left-corner half width and a counter. Because of this, the order of AllFrames changes the
 * result. Corner drawing changes the shared Graphics transform without restoring it, so later
 * drawing uses the changed coordinates until something resets it.
 */
using CydeTo;
using CydeTo.MathUtil;
using Canvas.DrawTools;
using DevExpress.XtraPrinting.Native;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using CydeTo.Extensions;

namespace Canvas.MyDrawTools
{
    public partial class TopView : DrawObjectBase, IDrawObject, ITransform
    {
        /// <summary>
        /// Returns nothing. All output goes straight onto canvas.Graphics through the pens, brushes
        /// and fonts built below.
        /// </summary>
        public override void OnPaint(ICanvas canvas)
        {
            // Collects the screen start point of each frame, plus extra points added for frames
            // turned by certain rotation angles.
            List<PointF> points = new List<PointF>();


            // Most lines, arcs and outlines below are drawn with this pen in the object's Color.
            Pen pen = canvas.CreatePen(Color);
            // The font size is DefaultFontSize converted from model units to screen pixels, so
            // text scales with zoom. The next line re-creates the font from the same family and
            // size in pixel units.
            Font font = new Font("Arial", canvas.ToScreen(this.DefaultFontSize), FontStyle.Regular, GraphicsUnit.Pixel);
            font = new Font(font.FontFamily, font.Size, GraphicsUnit.Pixel);
            // No wrapping, and centring on both axes, so every DrawString point below acts as the
            // centre of its text.
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // cptr is the fixed screen origin of the whole view. cpt is reused as the current
            // frame's start point: its Y comes from P1 and its X is recomputed for each frame.
            PointF cptr = new PointF(ScreenPoint.X, ScreenPoint.Y);
            PointF cpt = canvas.ToScreen(P1);
            // leftX is subtracted from each frame's model X. It stays 0 here, so each frame's P1.X
            // is used directly as its offset from cptr.
            double leftX = 0d;
            // For doors, corner angles change sign and dimension lines are drawn on the negative-Y
            // side instead of the positive-Y side.
            bool isdoor = Frame.IsDoor;
            // Counts frames turned into the (-180, 0) range, so each new one pushes its extra
            // point one more frame width down.
            int upFrameCount = 0;
            // True when any frame has a Corner among its JoinCoupleObjects. If so, every frame
            // also gets an outer-size dimension on the opposite side.
            bool hasCornerObject = AllFrames.Any(f => f.JoinCoupleObjects.OfType<Corner>().Any());
            // Sums TotalWidth minus ChordLength over the cylinder frames already drawn. A cylinder
            // occupies only its chord on screen, so later frames are shifted left by this amount.
            // Example: TotalWidth 1200 with chord 1000 moves every following frame left by 200
            // units.
            double Cylinderwidthoffset = 0d;
            // Sums the widths of the earlier frames in a straight coupled run. The last frame of
            // the run uses it to stretch the total dimension across the whole run, then resets it
            // to 0.
            double totalWidthOffset = 0d;
            // Holds plus or minus half the coupling width of the most recent left Corner, with the
            // sign taken from the corner angle. It is only assigned when a frame has a left
            // corner, so otherwise the previous value carries over.
            double isLeftBar = 0d;

            // Draws everything for one frame. Being a local function, it reads and updates the
            // shared state declared above.
            void DrawFrame(Frame frame)
            {
                // Arc frames are skipped entirely: they add no point and change no running offset.
                if (frame is FrameArc) return;

                // The screen X is the frame's model X scaled onto the row, minus the accumulated
                // cylinder shift. Y stays at P1's screen Y for every frame.
                cpt.X = cptr.X + this.MyToScreen(canvas, frame.P1.X - leftX);
                cpt.X -= this.MyToScreen(canvas, Cylinderwidthoffset);
                points.Add(cpt);

                // Every Corner joined to this frame, in list order. Each one gets an angle mark
                // below.
                List<Corner> CornerAngleNot90OrNot180 = frame.JoinCoupleObjects.OfType<Corner>().ToList();

                //top角度
                foreach (var d in CornerAngleNot90OrNot180)
                {
                    #region
                    // The loop stops at the first corner that is this frame's own right coupling
                    // object, so that corner and any listed after it draw no mark here.
                    if (frame.RightCoupleObject == d) break;
                    // The pre-rotation about cpt is applied only when no frame names this one as
                    // its LeftFrame, that is, when no frame is coupled on its right.
                    if (this.AllFrames.All(f => f.LeftFrame == null || !f.LeftFrame.Equals(frame)))
                    {
                        // Translating to cpt, rotating, then translating back rotates later
                        // drawing about cpt instead of about the Graphics origin.
                        canvas.Graphics.TranslateTransform(cpt.X, cpt.Y);
                        canvas.Graphics.RotateTransform(-(float)d.CornerAngle);
                        canvas.Graphics.TranslateTransform(-cpt.X, -cpt.Y);
                    }
                    // The sign decides on which side of cpt the arc is drawn. For doors the sign
                    // is flipped first.
                    double angle = isdoor ? -d.CornerAngle : d.CornerAngle;
                    bool isPositive = angle > 0;
                    // radius is a fixed 40 model units on screen, and r2 is the coupling width.
                    // Together they set the circle's centre at cpt.X minus r2: below cpt for a
                    // positive angle, level with cpt for a negative one.
                    float radius = this.MyToScreen(canvas, 40);
                    float r2 = this.MyToScreen(canvas, d.CoupleWidth);//凸,垛的宽度
                    RectangleF rectangleF = new RectangleF(cpt.X - radius - r2, isPositive ? cpt.Y : cpt.Y - radius, 2 * radius, 2 * radius);

                    // The sweep is the supplement of the angle. Example: an angle of 135 gives a
                    // 45-degree sector starting at 270 and sweeping +45. An angle of -135 starts
                    // at 90 and sweeps -45.
                    float tmp = 180 - (float)Math.Abs(angle);
                    canvas.Graphics.DrawArc(pen, rectangleF, isPositive ? 270 : 90, isPositive ? tmp : -tmp);

                    // Fills the same sector black, so the mark appears as a solid wedge.
                    canvas.Graphics.FillPie(Brushes.Black,rectangleF.X ,rectangleF.Y, rectangleF.Width, rectangleF.Height, isPositive ? 270 : 90, isPositive ? tmp : -tmp);
                    // interval is (√2-1)·radius. Moving the rectangle out by it and using side
                    // 2√2·radius gives a circle with the same centre and √2 times the radius.
                    float interval = (float)(Math.Sqrt(2) - 1) * radius;
                    RectangleF tmpRectangleF = new RectangleF(rectangleF.X - interval, rectangleF.Y - interval, (float)Math.Sqrt(2) * 2 * radius, (float)Math.Sqrt(2) * 2 * radius);
                    // For a positive angle the outer arc starts at 180 and sweeps tmp-180, a
                    // negative sweep. Example: tmp 45 sweeps -135. For a negative angle the sweep
                    // is 180-tmp instead.
                    canvas.Graphics.DrawArc(pen, tmpRectangleF, 180,
                        isPositive ? tmp - 180 : 180 - tmp);


                    // The label shows the absolute value of the stored CornerAngle, not the
                    // door-flipped value.
                    string angleText = $"{Math.Abs(d.CornerAngle)}° ";
                    // The label is anchored at the outer circle box's left edge: on its bottom
                    // edge for positive angles and its top edge for negative ones. sf centres the
                    // text on that point.
                    PointF pointF = new PointF(tmpRectangleF.X, isPositive ? tmpRectangleF.Y + tmpRectangleF.Height : tmpRectangleF.Y);
                    canvas.Graphics.DrawString(angleText, new Font(font.FontFamily, font.Size), new SolidBrush(Color), pointF, sf);

                    // Rotates later drawing by 180 minus the angle about a pivot level with the
                    // arc side. The first translation uses cpt.X minus r2 while the second uses
                    // cpt.X, so a net leftward shift of r2 also remains. This transform is not
                    // undone.
                    canvas.Graphics.TranslateTransform((float)(cpt.X - r2), isPositive ? cpt.Y + radius : cpt.Y);
                    canvas.Graphics.RotateTransform(180 - (float)angle);
                    canvas.Graphics.TranslateTransform(-cpt.X, isPositive ? -cpt.Y - radius : -cpt.Y);
                    #endregion
                }

                //框宽度
                bool angle360 = MyMath.IsZero(Math.Abs(frame.FirstFrameAngleForTopView));


                // A zero FirstFrameAngleForTopView (angle360 true) skips the extra-point logic
                // below.
                if (!angle360)
                {
                    // For doors the rotation angle is negated, matching the corner sign flip
                    // above.
                    double rotationAngle1 = this.GetRotationAngle(AllFrames, frame) * (isdoor ? -1 : 1);
                    // Example: the second frame in this range with TotalWidth 800 adds a point 40
                    // units right of cpt and two screen-scaled 800s below it.
                    if (rotationAngle1 < 0 && rotationAngle1 > -180)
                    {
                        upFrameCount++;
                        float h = this.MyToScreen(canvas, frame.TotalWidth);
                        points.Add(new PointF(cpt.X + this.MyToScreen(canvas, 40), cpt.Y + h * upFrameCount));
                    }
                    // Only the first Corner counts here, and both it and the frame rotation must
                    // lie strictly between 180 and 360. The point added is one frame width below
                    // cpt and is not scaled by upFrameCount.
                    Corner firstTopviewCornerCoupleObjects = frame.JoinCoupleObjects.OfType<Corner>().FirstOrDefault();
                    if (rotationAngle1 > 180 && rotationAngle1 < 360 && frame.JoinCoupleObjects.Count > 0 && firstTopviewCornerCoupleObjects!=null &&
                        firstTopviewCornerCoupleObjects.CornerAngle > 180 && firstTopviewCornerCoupleObjects.CornerAngle<360)
                    {
                        float h = this.MyToScreen(canvas, frame.TotalWidth);
                        points.Add(new PointF(cpt.X + this.MyToScreen(canvas, 40), cpt.Y + h));
                    }
                }

                // Non-cylinder frames draw a plain body, but only when they have no sashes and no
                // screen sashes.
                if (!frame.IsCylinder)
                {

                    //底边横标线
                    if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                    {
                        // Simple mode draws a single line along the frame's full TotalWidth. Full
                        // mode draws a 40-unit-deep rectangle instead.
                        if (frame.SashList.Count < 1 && frame.ScreenSashList.Count < 1)
                        {
                            canvas.Graphics.DrawLine(pen, cpt.X, cpt.Y, cpt.X + this.MyToScreen(canvas, frame.TotalWidth), cpt.Y);

                        }
                    }
                    else
                    {
                        RectangleF rectangleF = new RectangleF(cpt.X, cpt.Y, this.MyToScreen(canvas, frame.TotalWidth), this.MyToScreen(canvas, 40));
                        if (frame.SashList.Count < 1 && frame.ScreenSashList.Count < 1)
                            canvas.Graphics.DrawRectangles(pen, new[] { rectangleF });
                    }
                }

                else //弧柱
                {
                    // Works in model units. p1 is the frame start and p2 lies one chord length to
                    // its right at the same Y. p3 is derived from both ends and the arc height,
                    // and p4 is the circle centre through p1, p3 and p2.
                    UnitPoint p1 = canvas.ToUnit(cpt);
                    UnitPoint p2 = new UnitPoint(p1.X + frame.ChordLength, p1.Y);
                    UnitPoint p3 = HitUtil.ArcCenterPointFrom2PointsAndArcHeight(p1, p2, frame.CylinderArcHeight);
                    UnitPoint p4 = HitUtil.CenterPointFrom3Points(p1, p3, p2);

                    // The outer arc runs clockwise from p1 to p2 at CylinderRadius.
                    ArcInfo arcInfo = new ArcInfo(ArcDirection.Clockwise)
                    {
                        StartPoint = p1,
                        EndPoint = p2,
                        Center = p4,
                        Radius = (float)frame.CylinderRadius
                    };
                    GraphicsPath gp = new GraphicsPath();
                    arcInfo.AddArcPath(canvas, gp);
                    // Full mode adds an inner arc 40 units closer to the centre and runs it back
                    // from p6 to p5. Closing the figures then turns the two arcs into one band
                    // outline.
                    if (!Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                    {
                        double cylinderBarWidth = 40;
                        // p5 and p6 are the chord ends moved 40 units along their lines toward the
                        // centre p4.
                        UnitPoint p5 = p1.Move(new Line(p1, p4).Direction * cylinderBarWidth);
                        UnitPoint p6 = p2.Move(new Line(p2, p4).Direction * cylinderBarWidth);
                        ArcInfo arcScreen2Info = new ArcInfo(ArcDirection.CountClockwise)
                        {
                            StartPoint = p6,
                            EndPoint = p5,
                            Center = p4,
                            Radius = (float)(frame.CylinderRadius - cylinderBarWidth)
                        };

                        arcScreen2Info.AddArcPath(canvas, gp);
                        gp.CloseAllFigures();
                    }
                    canvas.Graphics.DrawPath(pen, gp);
                    // The arc label sits 20 model units off p3 in Y, converted to screen.
                    PointF tmpNamePosition = canvas.ToScreen(new UnitPoint(p3.X, p3.Y + 20));
                    // Shows the arc height and ActualWidth with at most one decimal.
                    var arcText = $"弧高:{frame.CylinderArcHeight:0.#},弧长{frame.ActualWidth:0.#}";
                    canvas.Graphics.DrawString(arcText, font, new SolidBrush(Color), tmpNamePosition, sf);

                    // Only cylinder frames add to this shift, and only frames drawn after this one
                    // move.
                    Cylinderwidthoffset += frame.TotalWidth - frame.ChordLength;
                }

                // A positive left corner sets isLeftBar to +CoupleWidth/2 and a negative one to
                // -CoupleWidth/2. An angle of exactly 0 leaves the previous value in place.
                Corner leftCorner = frame.LeftCoupleObject as Corner;
                if (leftCorner != null)
                {
                    if (leftCorner.CornerAngle > 0)
                        isLeftBar = frame.LeftCoupleObject.CoupleWidth / 2;
                    else if (leftCorner.CornerAngle < 0)
                        isLeftBar = -(frame.LeftCoupleObject.CoupleWidth / 2);
                }
                // The right corner, if any, extends the size text and shifts the right extension
                // lines below.
                Corner r = frame.RightCoupleObject as Corner;

                //尺寸线偏移
                float sizeLineOffset = this.MyToScreen(canvas, 40);
                // Each extension line runs from 1 to 4 size offsets away from cpt: toward negative
                // Y for doors and positive Y otherwise.
                PointF leftSizePoint = new PointF(cpt.X, isdoor ? cpt.Y - sizeLineOffset : cpt.Y + sizeLineOffset);
                PointF leftSizePoint2 = new PointF(cpt.X, isdoor ? cpt.Y - 4 * sizeLineOffset : cpt.Y + 4 * sizeLineOffset);

                //上面尺寸
                double innerLenth = frame.IsCylinder ? frame.ChordLength : frame.RightBar.Right - frame.LeftBar.Left;

                // The screen span is taken before corner widths are added. The dimension lines
                // therefore span only the bar-to-bar length (the chord for cylinders), while the
                // label value includes the corner widths.
                float frameWidthInch = this.MyToScreen(canvas, innerLenth);
                if (leftCorner != null)
                {
                    // A negative left corner adds OuterLeftWidth and any other corner adds
                    // InnerLeftWidth.
                    innerLenth += leftCorner.CornerAngle < 0 ? leftCorner.OuterLeftWidth : leftCorner.InnerLeftWidth;
                    if (leftCorner.CornerAngle < 0)
                    {
                        // For a negative corner, the left extension lines move left by
                        // offset·tan((180-|a|)/2). Example: -90 gives tan 45 = 1, a shift of one
                        // full offset. -135 gives about 0.41 of an offset.
                        float tmp = 180 - (float)Math.Abs(leftCorner.CornerAngle);
                        double angle = HitUtil.DegressToRadians(tmp);
                        leftSizePoint.X = (float)(leftSizePoint.X - sizeLineOffset * Math.Tan(angle / 2));
                        leftSizePoint2.X = (float)(leftSizePoint2.X - sizeLineOffset * Math.Tan(angle / 2));
                    }
                }

                // Mirrors the left side. The right extension lines start frameWidthInch to the
                // right of cpt.
                PointF rightSizePoint = new PointF(cpt.X + frameWidthInch, isdoor ? cpt.Y - sizeLineOffset : cpt.Y + sizeLineOffset);
                PointF rightSizePoint2 = new PointF(cpt.X + frameWidthInch, isdoor ? cpt.Y - 4 * sizeLineOffset : cpt.Y + 4 * sizeLineOffset);
                if (r != null)
                {
                    // Same rule as the left corner, using OuterRightWidth or InnerRightWidth and
                    // shifting the right lines to the right.
                    innerLenth += r.CornerAngle < 0 ? r.OuterRightWidth : r.InnerRightWidth;
                    if (r.CornerAngle < 0)
                    {
                        float tmp = 180 - (float)Math.Abs(r.CornerAngle);
                        double angle = HitUtil.DegressToRadians(tmp);
                        rightSizePoint.X = (float)(rightSizePoint.X + sizeLineOffset * Math.Tan(angle / 2));
                        rightSizePoint2.X = (float)(rightSizePoint2.X + sizeLineOffset * Math.Tan(angle / 2));
                    }
                }

                //顶视图下移
                if (!frame.FoldLeafList.Any(l => l != null))
                {
                    // Applies only when there are no fold leaves and some leaf, other than a sash
                    // or raise leaf, has an open-way description containing one of three keywords.
                    // Then the far ends of both extension lines move by +76 screen-scaled units in
                    // Y.
                    if (frame.LeafList.Any(lf => lf.LeafSourceType != LeafSourceType.SashLeaf && lf.LeafSourceType != LeafSourceType.RaiseLeaf && (lf.LeafOpenWay.GetDescription(false).Contains("左推") || lf.LeafOpenWay.GetDescription(false).Contains("右推") || lf.LeafOpenWay.GetDescription(false).Contains("固定"))))
                    {
                        float offset2 = this.MyToScreen(canvas, -38);
                        rightSizePoint2.Y -= 2 * offset2;
                        leftSizePoint2.Y -= 2 * offset2;
                    }
                }

                // le and re are the midpoints of the two extension lines. mine is midway between
                // them, and the size text is centred there.
                PointF le = CydeTo.MathUtil.HitUtil.LineMidpoint(leftSizePoint, leftSizePoint2);
                PointF re = CydeTo.MathUtil.HitUtil.LineMidpoint(rightSizePoint, rightSizePoint2);

                PointF mine = CydeTo.MathUtil.HitUtil.LineMidpoint(le, re);
                // When not printing, frames of 450 or less use a fixed 12-unit font instead of the
                // scaled font.
                Font tempFont = innerLenth > 450 || IsPrint ? font : new Font("微软雅黑", canvas.ToScreen(12));
                string text = $"内尺:{innerLenth:0.#}";
                // && binds tighter than ||. So the bare number is used when the frame has no
                // corner on either side, or when the length is at most 450. Otherwise the
                // inner-size label with its prefix is used.
                if (leftCorner == null && r == null || innerLenth <= 450)
                {
                    text = $"{innerLenth:0.#}";
                }

                // The text size sets the gap: each half of the dimension line stops half a text
                // width from mine.
                SizeF textSize = canvas.Graphics.MeasureString(text, tempFont);
                canvas.CreatePen(this.Color, 0.5f);

                // Simple mode draws no inner-size dimension at all.
                if (!Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                {
                    canvas.Graphics.DrawLine(pen, le, new PointF(mine.X - textSize.Width / 2, mine.Y));
                    canvas.Graphics.DrawLine(pen, re, new PointF(mine.X + textSize.Width / 2, mine.Y));

                    canvas.Graphics.DrawLine(pen, leftSizePoint, leftSizePoint2);
                    canvas.Graphics.DrawLine(pen, rightSizePoint, rightSizePoint2);

                    canvas.Graphics.DrawString(text, tempFont, new SolidBrush(Color), mine, sf);
                }

                //底部外形总尺寸
                if (Program.CurrentUserEntity.Parameters.cc_showTopViewTotalWidth)
                {
                    // A total is drawn only for frames inside a straight run, meaning frames with
                    // at least one neighbour joined by a coupling that is not a Corner.
                    if ((frame.RightFrame != null && !(frame.RightCoupleObject is Corner)) || (frame.LeftFrame != null && !(frame.LeftCoupleObject is Corner)))
                    {
                        // The run ends at this frame when there is no right frame or the right
                        // joint is a Corner. Otherwise the else branch adds this frame's
                        // TotalWidth plus its right coupling width to totalWidthOffset.
                        if (frame.RightFrame == null || frame.RightCoupleObject is Corner)  //最后一个
                        {
                            // A negative isLeftBar adds its magnitude back to the total.
                            double totalWidth = innerLenth + totalWidthOffset;
                            if (isLeftBar < 0)
                            {
                                totalWidth -= isLeftBar;
                            }

                            text = $"{totalWidth:0.#}";
                            textSize = canvas.Graphics.MeasureString(text, font);
                            // The first total line sits one text height beyond the inner
                            // dimension. Looking from outside flips it to the other side.
                            float ch = textSize.Height;
                            if (Program.CurrentUserEntity.Parameters.cc_lookFromOutside)
                                ch = -ch;

                            if (!Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                            {
                                // The left ends shift left by the accumulated run width, and the
                                // text centre shifts by half of it, so the line spans the whole
                                // run.
                                canvas.Graphics.DrawLine(pen,
                                    new PointF(le.X - canvas.ToScreen(totalWidthOffset), le.Y + ch),
                                    new PointF(mine.X - textSize.Width / 2 - canvas.ToScreen(totalWidthOffset) / 2, mine.Y + ch));
                                canvas.Graphics.DrawLine(pen,
                                    new PointF(re.X, re.Y + ch),
                                    new PointF(mine.X + textSize.Width / 2 - canvas.ToScreen(totalWidthOffset) / 2, mine.Y + ch));
                                canvas.Graphics.DrawLine(pen,
                                    new PointF(leftSizePoint.X - canvas.ToScreen(totalWidthOffset), leftSizePoint.Y + ch),
                                    new PointF(leftSizePoint2.X - canvas.ToScreen(totalWidthOffset), leftSizePoint2.Y + ch));

                                canvas.Graphics.DrawLine(pen,
                                    new PointF(rightSizePoint.X, rightSizePoint.Y + ch),
                                    new PointF(rightSizePoint2.X, rightSizePoint2.Y + ch));

                                canvas.Graphics.DrawString(text, font, new SolidBrush(Color),
                                    new PointF(mine.X - canvas.ToScreen(totalWidthOffset) / 2, mine.Y + ch), sf);
                            }

                            //下面

                            ch *= -2.5f;

                            // The second total line uses ch after it is scaled by -2.5. That
                            // places it 2.5 text heights on the side opposite the first total
                            // line.
                            PointF left2 = new PointF(le.X - canvas.ToScreen(totalWidthOffset), le.Y + ch);
                            PointF middle2 = new PointF(mine.X - textSize.Width / 2 - canvas.ToScreen(totalWidthOffset) / 2, mine.Y + ch);
                            PointF right21 = new PointF(re.X, re.Y + ch);
                            PointF right22 = new PointF(mine.X + textSize.Width / 2 - canvas.ToScreen(totalWidthOffset) / 2, mine.Y + ch);
                            PointF left3 = new PointF(leftSizePoint.X - canvas.ToScreen(totalWidthOffset), leftSizePoint.Y + ch);
                            PointF left4 = new PointF(leftSizePoint2.X - canvas.ToScreen(totalWidthOffset), leftSizePoint2.Y + ch);
                            // t is the first total parsed back from its formatted text, so it has
                            // already been rounded to one decimal.
                            double t = Convert.ToDouble(text);
                            PointF right = new PointF(rightSizePoint.X, rightSizePoint.Y + ch);
                            PointF right2 = new PointF(rightSizePoint2.X, rightSizePoint2.Y + ch);

                            if (!Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                            {
                                // Example: run width 3000 with isLeftBar -25. The first label
                                // reads 3025; here t adds -25, so the second reads 3000. The left
                                // end also moves one offset further out.
                                if (isLeftBar != 0)
                                {
                                    left2.X = left2.X - sizeLineOffset;
                                    left3.X = left3.X - sizeLineOffset;
                                    left4.X = left4.X - sizeLineOffset;
                                    t += isLeftBar;
                                }

                                // Either corner sign moves the right end one offset outward.
                                // Positive corners add half the coupling width to t, and negative
                                // ones subtract it.
                                if (r != null)
                                {
                                    if (r.CornerAngle > 0)
                                    {
                                        right21.X = right21.X + sizeLineOffset;
                                        right.X = right.X + sizeLineOffset;
                                        right2.X = right2.X + sizeLineOffset;
                                        t += frame.RightCoupleObject.CoupleWidth / 2;
                                    }
                                    else if (r.CornerAngle < 0)
                                    {
                                        right21.X = right21.X + sizeLineOffset;
                                        right.X = right.X + sizeLineOffset;
                                        right2.X = right2.X + sizeLineOffset;
                                        t -= frame.RightCoupleObject.CoupleWidth / 2;
                                    }

                                }

                                text = $"{t:0.#}";
                                canvas.Graphics.DrawLine(pen, left2, middle2);
                                canvas.Graphics.DrawLine(pen, right21, right22);
                                canvas.Graphics.DrawLine(pen, left3, left4);
                                canvas.Graphics.DrawLine(pen, right, right2);

                                canvas.Graphics.DrawString(text, font, new SolidBrush(Color),
                                    new PointF(mine.X - canvas.ToScreen(totalWidthOffset) / 2, mine.Y + ch), sf);
                            }

                            // Ends the run, so the next run starts counting from zero.
                            totalWidthOffset = 0;
                        }
                        else
                        {
                            // 宽
                            totalWidthOffset += frame.TotalWidth + (frame.RightCoupleObject == null ? 0 : frame.RightCoupleObject.CoupleWidth);
                        }
                    }
                }

                // Outer-size lines go on the opposite side of cpt from the inner ones. Positive
                // corners push their ends outward with the same tan rule used for negative corners
                // above.
                if (hasCornerObject)
                {
                    PointF leftSizePoint3 = new PointF(cpt.X, isdoor ? cpt.Y + sizeLineOffset : cpt.Y - sizeLineOffset);
                    PointF leftSizePoint4 = new PointF(cpt.X, isdoor ? cpt.Y + 4 * sizeLineOffset : cpt.Y - 4 * sizeLineOffset);

                    if (leftCorner != null && leftCorner.CornerAngle > 0)
                    {
                        float tmp1 = 180 - (float)Math.Abs(leftCorner.CornerAngle);
                        double tmp2 = HitUtil.DegressToRadians(tmp1);
                        leftSizePoint3.X = (float)(leftSizePoint3.X - sizeLineOffset * Math.Tan(tmp2 / 2));
                        leftSizePoint4.X = (float)(leftSizePoint4.X - sizeLineOffset * Math.Tan(tmp2 / 2));
                    }

                    PointF rightSizePoint3 = new PointF(cpt.X + frameWidthInch, isdoor ? cpt.Y + sizeLineOffset : cpt.Y - sizeLineOffset);
                    PointF rightSizePoint4 = new PointF(cpt.X + frameWidthInch, isdoor ? cpt.Y + 4 * sizeLineOffset : cpt.Y - 4 * sizeLineOffset);
                    if (r != null && r.CornerAngle > 0)
                    {
                        float tmp1 = 180 - (float)Math.Abs(r.CornerAngle);
                        double tmp2 = HitUtil.DegressToRadians(tmp1);
                        rightSizePoint3.X = (float)(rightSizePoint3.X + sizeLineOffset * Math.Tan(tmp2 / 2));
                        rightSizePoint4.X = (float)(rightSizePoint4.X + sizeLineOffset * Math.Tan(tmp2 / 2));
                    }
                    PointF le2 = HitUtil.LineMidpoint(leftSizePoint3, leftSizePoint4);
                    PointF re2 = HitUtil.LineMidpoint(rightSizePoint3, rightSizePoint4);

                    PointF mine2 = HitUtil.LineMidpoint(le2, re2);

                    // Uses the same 450 threshold and font rule as the inner size, but based on
                    // OuterWidth.
                    tempFont = frame.OuterWidth > 450 || IsPrint ? font : new Font("微软雅黑", canvas.ToScreen(12));

                    text = $"外尺:{frame.OuterWidth:0.#}";
                    // Widths of 450 or less get a shorter prefix before the outer width.
                    if (frame.OuterWidth <= 450)
                    {
                        text = $"外:{frame.OuterWidth:0.#}";
                    }

                    textSize = canvas.Graphics.MeasureString(text, tempFont);
                    canvas.Graphics.DrawLine(pen, le2, new PointF(mine2.X - textSize.Width / 2, mine2.Y));
                    canvas.Graphics.DrawLine(pen, re2, new PointF(mine2.X + textSize.Width / 2, mine2.Y));

                    canvas.Graphics.DrawLine(pen, leftSizePoint3, leftSizePoint4);
                    canvas.Graphics.DrawLine(pen, rightSizePoint3, rightSizePoint4);

                    canvas.Graphics.DrawString(text, tempFont, new SolidBrush(Color), mine2, sf);
                }

                //绘制连接横梁的左右小方向标题位置
                if (frame.RightCoupleObject is Couple)
                {
                    // In full mode, draws a solid block of coupling width, 40 units deep, at the
                    // frame's right end: the chord end for cylinders and the TotalWidth end
                    // otherwise.
                    Couple c = frame.RightCoupleObject as Couple;
                    if (!Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                    {
                        if (frame.IsCylinder)
                        {
                            PointF jointPoint2 = new PointF(cpt.X + this.MyToScreen(canvas, frame.ChordLength), cpt.Y);
                            canvas.Graphics.FillRectangle(Brushes.Black, new RectangleF(jointPoint2, new SizeF(this.MyToScreen(canvas, c.CoupleWidth), this.MyToScreen(canvas, 40))));
                        }
                        else
                        {
                            PointF jointPoint2 =  new PointF(cpt.X + this.MyToScreen(canvas, frame.TotalWidth), cpt.Y);
                            canvas.Graphics.FillRectangle(Brushes.Black, new RectangleF(jointPoint2, new SizeF(this.MyToScreen(canvas, c.CoupleWidth), this.MyToScreen(canvas, 40))));
                        }
                    }
                }

                //弧柱
                if (frame.IsCylinder) return;

                // Follows the DockingFrame chain until it reaches a frame with leaves. From here
                // on, frame refers to that frame, including its sashes, but cpt is unchanged.
                while (frame.LeafList.Count == 0 && frame.DockingFrame != null)
                {
                    frame = frame.DockingFrame;
                }

                #region 绘制折叠开启方向

                IEnumerable<Leaf> screenLeaf = frame.LeafList.Where(l => l is ScreenLeaf);
                // Null entries are dropped from the fold lists, and only the first fold leaf is
                // drawn.
                IEnumerable<FoldLeaf> foldLeaf = frame.FoldLeafList.Where(l => l != null);
                IEnumerable<FoldScreenLeaf> fold_screenLeaf = frame.FoldScreenLeafList.Where(l => l != null);

                #region 多页折叠扇页开启方向

                if (foldLeaf.Any())
                {
                    FoldLeaf firstFoldLeaf = foldLeaf.FirstOrDefault();
                    if (firstFoldLeaf != null)
                    {
                        bool isDrawToInner = true;
                        // Each left leaf draws its P3–P4 line and then a mark chosen by its open
                        // way.
                        firstFoldLeaf.LeftLeafs.ForEach(l =>
                        {
                            canvas.Graphics.DrawLine(pen, l.P3, l.P4);

                            switch (l.LeafOpenWay)
                            {
                                case LeafOpenWay.BiStopScreen:
                                    // These marks appear only when the leaf's style priority check
                                    // for FoldDouble passes.
                                    if (l.GetScreenLeafStyleWithPriority(ScreenLeafStyle.FoldDouble))
                                    {
                                        // The path is built from P3's coordinates. A clone is
                                        // filled black and the original is outlined, giving a
                                        // solid shape with an edge.
                                        GraphicsPath gp = GraphicsPath.FolderPathPolyLine(l.P3.ToPointArray());
                                        GraphicsPath gp1 = gp.Clone() as GraphicsPath;
                                        gp1.FillGraphicsPath(canvas.Graphics, Color.Black);
                                        canvas.Graphics.DrawPath(pen, gp);
                                    }
                                    break;
                                case LeafOpenWay.NinnyDegreeScreen:
                                    if (l.GetScreenLeafStyleWithPriority(ScreenLeafStyle.FoldDouble))
                                    {
                                        // An arrow arc spanning the two directions of the P1A–P3A
                                        // line, with radius 30.
                                        GraphicsPath gp = canvas.DrawArrowArc90To180(pen, HitUtil.LineAngle(l.P1A, l.P3A), HitUtil.LineAngle(l.P3A, l.P1A), 30, this.MyToScreen(canvas, 6), false, out _, out _);
                                        canvas.Graphics.DrawPath(pen, gp);
                                    }
                                    break;
                                default:
                                    // The callbacks translate to each corner and label each line
                                    // with its length divided by 10, with no decimals (450 gives
                                    // "45"). The final callback resets the Graphics transform,
                                    // which also clears any corner rotations.
                                    canvas.DrawFoldLines(pen, Color, Brushes.Black, font, new[] { l.P3.X, l.P3.Y },
                                    corner => { canvas.Graphics.TranslateTransform(corner.X, corner.Y); },
                                    line => { return $"{(line.Length / 10d):f0}"; }, () => { canvas.Graphics.ResetTransform(); });
                                    break;
                            }
                        });
                        isDrawToInner = false;
                        // Right leaves are sorted by P1A.X descending, so they are drawn from
                        // right to left.
                        List<LeafWindow> reverseRightLeafs = firstFoldLeaf.RightLeafs.OrderByDescending(o => o.P1A.X).ToList();
                        reverseRightLeafs.ForEach(r2 =>
                        {
                            canvas.Graphics.DrawLine(pen, r2.P3, r2.P4);
                            switch (r2.LeafOpenWay)
                            {
                                case LeafOpenWay.BiStopScreen:
                                    if (r2.GetScreenLeafStyleWithPriority(ScreenLeafStyle.FoldDouble))
                                    {
                                        GraphicsPath gp = GraphicsPath.FolderPathPolyLine(r2.P3.ToPointArray());
                                        GraphicsPath gp1 = gp.Clone() as GraphicsPath;
                                        gp1.FillGraphicsPath(canvas.Graphics, Color.Black);
                                        canvas.Graphics.DrawPath(pen, gp);
                                    }
                                    break;
                                case LeafOpenWay.NinnyDegreeScreen:
                                    if (r2.GetScreenLeafStyleWithPriority(ScreenLeafStyle.FoldDouble))
                                    {
                                        // Right leaves use a fixed 90 to 180 arc instead of angles
                                        // taken from the leaf.
                                        GraphicsPath gp = canvas.DrawArrowArc90To180(pen, 90, 180, 30, this.MyToScreen(canvas, 6), false, out PointF startPoint, out PointF endPoint);
                                        canvas.Graphics.DrawPath(pen, gp);
                                    }
                                    break;
                                default:
                                    canvas.DrawFoldLines(pen, Color, Brushes.Black, font, new[] { r2.P3.X, r2.P3.Y },
                                    corner => { canvas.Graphics.TranslateTransform(corner.X, corner.Y); },
                                    line => { return $"{(line.Length / 10d):f0}"; }, () => { canvas.Graphics.ResetTransform(); });
                                    break;
                            }
                        });
                    }
                }

                #endregion

                #region 绘制折叠纱窗开启方向

                // Fold screen leaves follow the same steps as fold leaves above, using the first
                // non-null FoldScreenLeaf.
                if (fold_screenLeaf.Any())
                {
                    FoldScreenLeaf firstFoldScreenLeaf = fold_screenLeaf.FirstOrDefault();
                    if (firstFoldScreenLeaf != null)
                    {
                        bool isDrawToInner = true;
                        firstFoldScreenLeaf.LeftLeafs.ForEach(l =>
                        {
                            canvas.Graphics.DrawLine(pen, l.P3, l.P4);

                            switch (l.LeafOpenWay)
                            {
                                case LeafOpenWay.BiStopScreen:
                                    if (l.GetScreenLeafStyleWithPriority(ScreenLeafStyle.FoldDouble))
                                    {
                                        GraphicsPath gp = GraphicsPath.FolderPathPolyLine(l.P3.ToPointArray());
                                        GraphicsPath gp1 = gp.Clone() as GraphicsPath;
                                        gp1.FillGraphicsPath(canvas.Graphics, Color.Black);
                                        canvas.Graphics.DrawPath(pen, gp);
                                    }
                                    break;
                                case LeafOpenWay.NinnyDegreeScreen:
                                    if (l.GetScreenLeafStyleWithPriority(ScreenLeafStyle.FoldDouble))
                                    {
                                        GraphicsPath gp = canvas.DrawArrowArc90To180(pen, HitUtil.LineAngle(l.P1A, l.P3A), HitUtil.LineAngle(l.P3A, l.P1A), 30, this.MyToScreen(canvas, 6), false, out _, out _);
                                        canvas.Graphics.DrawPath(pen, gp);

                                    }
                                    break;
                                default:
                                    canvas.DrawFoldLines(pen, Color, Brushes.Black, font, new[] { l.P3.X, l.P3.Y },
                                       corner => { canvas.Graphics.TranslateTransform(corner.X, corner.Y); },
                                       line => { return $"{(line.Length / 10d):f0}"; }, () => { canvas.Graphics.ResetTransform(); });
                                    break;
                            }
                        });
                        isDrawToInner = false;
                        List<ScreenLeaf> reverseRightLeafs = firstFoldScreenLeaf.RightLeafs.OrderByDescending(o => o.P1A.X).ToList();
                        reverseRightLeafs.ForEach(r2 =>
                        {
                            canvas.Graphics.DrawLine(pen, r2.P3, r2.P4);
                            switch (r2.LeafOpenWay)
                            {
                                case LeafOpenWay.BiStopScreen:
                                    if (r2.GetScreenLeafStyleWithPriority(ScreenLeafStyle.FoldDouble))
                                    {
                                        GraphicsPath gp = GraphicsPath.FolderPathPolyLine(r2.P3.ToPointArray());
                                        GraphicsPath gp1 = gp.Clone() as GraphicsPath;
                                        gp1.FillGraphicsPath(canvas.Graphics, Color.Black);
                                        canvas.Graphics.DrawPath(pen, gp);
                                    }
                                    break;
                                case LeafOpenWay.NinnyDegreeScreen:
                                    if (r2.GetScreenLeafStyleWithPriority(ScreenLeafStyle.FoldDouble))
                                    {
                                        GraphicsPath gp = canvas.DrawArrowArc90To180(pen, 90, 180, 30, this.MyToScreen(canvas, 6), false, out _, out _);
                                        canvas.Graphics.DrawPath(pen, gp);
                                    }
                                    break;
                                default:
                                    canvas.DrawFoldLines(pen, Color, Brushes.Black, font, new[] { r2.P3.X, r2.P3.Y },
                                    corner => { canvas.Graphics.TranslateTransform(corner.X, corner.Y); },
                                    line => { return $"{(line.Length / 10d):f0}"; }, () => { canvas.Graphics.ResetTransform(); });
                                    break;
                            }
                        });
                    }
                }

                #endregion
                #endregion

                #region 绘制非折叠开启方向

                //设计修改 开启方向

                frame.LeafList.Where(l => !(l.Owner is FoldLeaf) && !(l.Owner is FoldScreenLeaf))
                    .ForEach(leaf =>
                    {
                        // Covers leaves not owned by a fold leaf or fold screen leaf. Unlike the
                        // fold marks, these draw without any style check.
                        switch (leaf.LeafOpenWay)
                        {
                            case LeafOpenWay.BiStopScreen:
                                GraphicsPath gp = GraphicsPath.FolderPathPolyLine(leaf.P3.ToPointArray());
                                GraphicsPath gp1 = gp.Clone() as GraphicsPath;
                                gp1.FillGraphicsPath(canvas.Graphics, Color.Black);
                                canvas.Graphics.DrawPath(pen, gp);
                                break;
                            case LeafOpenWay.NinnyDegreeScreen:
                                // The arrow arc is built at the leaf's P1, spanning both
                                // directions of its P1A–P3A line.
                                GraphicsPath gp5 = leaf.P1.DrawArrowArc90To180(canvas, pen, HitUtil.LineAngle(leaf.P1A, leaf.P3A), HitUtil.LineAngle(leaf.P3A, leaf.P1A), 30,
        MyToScreen(canvas, 6), false, out _, out _);
                                //外部虚线
                                if ((frame.RightFrame == null || frame.RightFrame.IsArc || frame.RightFrame.JoinCoupleObjects.Count == 0) && frame.TopViewDisplayOuterLine)
                                {
                                    // The dashed outer line is drawn only when nothing is joined
                                    // on the right and the frame enables TopViewDisplayOuterLine.
                                    Pen pen2 = new Pen(pen.Color)
                                    {
                                        DashStyle = DashStyle.Dash
                                    };
                                    PointF p71 = leaf.P3; PointF p81 = leaf.P1;
                                    if (frame.RightCoupleObject != null && frame.RightCoupleObject.Verticals.Count > 0)
                                    {
                                        var start = frame.RightCoupleObject.Verticals[0].P1A;
                                        var end = frame.RightCoupleObject.Verticals[0].P2A;
                                        // For every LeafSide point of the leaf, takes its
                                        // direction from the leaf centre. It keeps the smallest
                                        // absolute angle against the first vertical of the right
                                        // coupling, then rotates P3 and a point 50000 units away
                                        // by that angle.
                                        var angle = Enum.GetValues((typeof(LeafSide)))
                                            .Cast<LeafSide>()
                                            .SelectMany(l => leaf.PsDictionary[l], (l, p) => HitUtil.LineAngle(leaf.CenterPoint, p))
                                            .Min(l => Math.Abs(HitUtil.LineAngle(start, end, l)));
                                        var p6 = HitUtil.RotationPoint(p71, p71.MoveXY(50000, HitUtil.AngleToRadian(angle + 180)), angle, false);
                                        p71 = p6[0];
                                        p81 = p6[1];
                                    }

                                    // Extends the line to ten times the P3-to-P1 distance beyond
                                    // P3.
                                    var p7 = p71.Move(p71, p81, HitUtil.LengthFormPoint(p71, p81) * 10);

                                    // Nothing is drawn when Move returns PointF.Empty.
                                    if (p7 != PointF.Empty)
                                    {
                                        canvas.Graphics.DrawLine(pen2, p71, p7);
                                    }
                                }
                                // The arrow is shown by widening its path with the pen and filling
                                // it black, not by stroking it.
                                gp5.WidenGraphicsPath(pen).FillGraphicsPath(canvas.Graphics, Color.Black);
                                break;
                        }
                    });

                // Each sash gets a mark chosen by its open way, then its hit lines.
                frame.SashList.ForEach(s =>
                {
                    // 绘制辅框的开启方向---三角形
                    switch (s.SashOpenWay)
                    {
                        case SashOpenWay.BiStop_Sash:

                            // Offsets of 15 and 8 are in raw coordinates, not MyToScreen. Example:
                            // a horizontal sash centred at (100, 50) gives (100, 50), (85, 42),
                            // (115, 50). A vertical sash keeps every X at 100.
                            GraphicsPath gp = GraphicsPath.FolderPathPolyLine(new[]
                            {
                                s.Center.X, s.Center.Y, s.IsVertical ? s.Center.X : s.Center.X - 15, s.Center.Y - 8, s.IsVertical ? s.Center.X : s.Center.X + 15, s.Center.Y
                            });

                            GraphicsPath gp1 = gp.Clone() as GraphicsPath;
                            gp1.FillGraphicsPath(canvas.Graphics, Color.Black);
                            canvas.Graphics.DrawPath(pen, gp);

                            break;
                        case SashOpenWay.NinnyDegree_Sash:
                            // The rotation info for TempLeafSide supplies the start direction, and
                            // the arc ends at 0.
                            var ro = s.GetRotationInfo(TempLeafSide);
                            GraphicsPath gp4 = canvas.DrawArrowArc90To180(pen, ro.Direction, 0, 30, this.MyToScreen(canvas, 6), false, out PointF startPoint, out PointF endPoint);

                            gp4.WidenGraphicsPath(pen).FillGraphicsPath(canvas.Graphics, Color.Black);
                            break;
                        // Up sashes get no direction mark, only hit lines.
                        case SashOpenWay.Up_Sash:
                            break;
                    }

                    // Every sash draws its hit lines with a fresh empty path.
                    canvas.DrawHitLines(s, new GraphicsPath(), true);
                });

                // Screen sashes get hit lines only, with no direction mark.
                frame.ScreenSashList.ForEach(s =>
                {
                    canvas.DrawHitLines(s, new GraphicsPath(), true);
                });

                #endregion
            }

            // Frames are drawn in list order, so the running offsets build up from left to right.
            AllFrames.ForEach(DrawFrame);
        }
    }
}
