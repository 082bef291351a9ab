/*
 * Draws a top-down plan view of a frame assembly: for each frame it positions a cursor on screen,
 * then draws its screen leaves, sashes, screen sashes and folding leaves, with folding panels
 * shown as a zigzag of leaf outlines at 60 degrees. Draw is the entry point and sets the shared
 * state (cpt, cptr, pen, points) that the fold helpers and DrawLeafOutline read, so those helpers
 * only give correct positions while called from inside Draw's frame loop. Every leaf end point and
 * frame start point drawn is appended to the shared points list, which Draw empties at the start
 * of each pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CydeTo;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;
using Canvas.DrawTools;
using DevExpress.Printing;

namespace Canvas.MyDrawTools
{
    public partial class TopView : DrawObjectBase, IDrawObject, ITransform
    {
        /// <summary>
        /// Renders all frames in ascending Num order. The vertical anchor comes from
        /// SetDrawTopViewCenterY, and each frame's horizontal position is its P1.X relative to
        /// leftX, converted with MyToScreen.
        /// </summary>
        public override void Draw(ICanvas canvas)
        {
            // Cleared before the empty check, so an empty frame list leaves points empty rather
            // than holding the previous pass's points.
            points.Clear();
            int upFrameCount = 0;
            if (AllFrames.Count <= 0)
            {
                return;
            }


            double frameDisplayScale = SetDisplayScale();
            frame_sumWidth = AllFrames.Sum(e => e.TotalWidth);
            cptr = new PointF(MyToScreen(canvas, AllFrames.First().P1.X), SetDrawTopViewCenterY(canvas));
            cpt = cptr;

            // The display scale is capped at 0.85, so the vertical fit below uses at most 85% of
            // the visible height.
            if (frameDisplayScale >= 0.85)
            {
                frameDisplayScale = 0.85;
            }
            // Example: visible height 800 and scale 0.85 give 680; if the converted total width
            // plus 500 comes to 1360, yScale is 0.5. The next line caps it at 1.0, so the view is
            // never enlarged.
            double yScale = canvas.Graphics.VisibleClipBounds.Height * frameDisplayScale / (MyToScreen(canvas, frame_sumWidth) + MyToScreen(canvas, 500));
            yScale = yScale >= 1.0 ? 1.0 : yScale;
            pen.Width = MyToScreen(canvas, 5);
            // Starts half the summed width left of the first frame's P1.X, then moves right by
            // half the width of each frame whose top-view angle is zero.
            UnitPoint refPoint = new UnitPoint(AllFrames.First().P1.X - frame_sumWidth / 2.0, canvas.Height / 2.0 / yScale);
            AllFrames.ForEach(o => {
                if (MyMath.IsEqual(o.FirstFrameAngleForTopView, 0))
                {
                    refPoint.X += o.TotalWidth/2;
                }
            });
            float _ReX1 = (float)AllFrames.First().P1.X;
            Func<UnitPoint, UnitPoint> transF = x => new UnitPoint(2 * _ReX1 - x.X, x.Y);

            double angle_corner = 0;
            AllFrames.ForEach(o =>
            {
                if (Math.Abs(o.FirstFrameAngleForTopView) > 0)
                {
                    angle_corner = o.FirstFrameAngleForTopView;
                }
            });

            // Not awaited, so Draw carries on at once and the flag it sets may only change after
            // this pass has finished.
            CheckFunctionKeySetting();
            // Sorted copy, so drawing follows Num whatever order AllFrames is in. Arc frames are
            // skipped and add no point.
            AllFrames.OrderBy(f => f.Num).ToList().ForEach(frame =>
            {
                if (frame is FrameArc)
                {
                    return;
                }
                pen.Color = Selected ? Color.Magenta : Color.Black;
                // Only X moves per frame; Y stays at the centre line set from cptr, so all frames
                // share one baseline.
                cpt.X = cptr.X + MyToScreen(canvas, frame.P1.X - leftX);
                points.Add(cpt);

                var cornerList = frame.JoinCoupleObjects.OfType<Corner>().ToList();

                cornerList.ForEach(corner =>
                {
                    var isUp = corner.CornerAngle > 0;
                    var radius = MyToScreen(canvas, 100);
                    var coupleWidth = MyToScreen(canvas, corner.CoupleWidth);
                    RectangleF arcR = new RectangleF(cpt.X - radius - coupleWidth, isUp ? cpt.Y : cpt.Y - radius, radius * 2, radius * 2);
                    var currentAngle = Math.Abs(corner.CornerAngle);
                    var _mate = (float)(Math.Sqrt(2) - 1) * radius;
                    RectangleF arcRF = new RectangleF(arcR.X - _mate, arcR.Y - _mate,
                        (float)Math.Sqrt(2) * radius * 2, (float)Math.Sqrt(2) * radius * 2);
                    var _str = string.Format("{0}° ", Math.Abs(corner.CornerAngle));
                    PointF _p1 = new PointF(arcRF.X, isUp ? arcRF.Y + arcRF.Height : arcRF.Y);
                });

                // Only angled frames add these offset points. upFrameCount is shared across
                // frames, so the n-th frame with a rotation between -180 and 0 (exclusive) gets a
                // point n frame widths below the baseline.
                if (!MyMath.IsZero(Math.Abs(frame.FirstFrameAngleForTopView)))
                {
                    var rotateAngle = GetRotationAngle(AllFrames, frame);
                    if (rotateAngle < 0 && rotateAngle > -180)
                    {
                        upFrameCount++;
                        var offsetH = MyToScreen(canvas, frame.TotalWidth);
                        points.Add(new PointF(cpt.X + MyToScreen(canvas, 100), cpt.Y + offsetH * upFrameCount));
                    }

                    var corner = frame.JoinCoupleObjects.OfType<Corner>().FirstOrDefault();
                    // Needs both the frame rotation and its first corner's angle to be strictly
                    // between 180 and 360. The offset here is always a single frame width, not a
                    // running count.
                    if (rotateAngle > 180 && rotateAngle < 360 && frame.JoinCoupleObjects.Count > 0 && corner != null && corner.CornerAngle > 180 && corner.CornerAngle < 360)
                    {
                        var offsetH = MyToScreen(canvas, frame.TotalWidth);
                        points.Add(new PointF(cpt.X + MyToScreen(canvas, 100), cpt.Y + offsetH));
                    }
                }

                var screenLeaf = frame.LeafList.Where(l => l is ScreenLeaf);
                var foldLeaf = frame.FoldLeafList.Where(l => l != null);
                // One scope per frame bundles the current cursor, pen and shared points list for
                // the nested drawers. The font size is never below 1 pixel, even when MyToScreen
                // shrinks DefaultFontSize toward zero.
                var scope = new FrameScope { view = this, canvas = canvas, pen = pen, cpt = cpt, cptr = cptr, leftX = leftX, points = points, isdoor = frame.IsDoor, unitrect = m_unitrect,
                    font = new Font(FontFamily.GenericSansSerif, Math.Max(1, MyToScreen(canvas, DefaultFontSize)), GraphicsUnit.Pixel) };
                var sashScope = new FrameScope.SashScope { owner = scope };
                frame.LeafList.ForEach(leaf =>
                {
                    // The cast holds because screenLeaf was filtered with the same type test.
                    if (screenLeaf.Contains(leaf))
                        sashScope.DrawScreenLeaf((ScreenLeaf)leaf);
                });
                frame.SashList.ForEach(s =>
                {
                    sashScope.DrawSash(s);
                });
                frame.ScreenSashList.ForEach(s =>
                {
                    sashScope.DrawScreenSash(s);
                });
                // Folding leaves: the left ones fold from P1 rightwards, the right ones from P2 leftwards.
                foreach (var fold in foldLeaf)
                {
                    // Right leaves are drawn from P2 inward, so they are reversed. The same
                    // reversed list is passed on so each leaf's index counts how many leaves lie
                    // between it and P2.
                    var reverseRight = Enumerable.Reverse(fold.RightLeafs).ToList();
                    var left = new FrameScope.FoldLeafDrawer { owner = scope, sashScope = sashScope, foldScope = new FrameScope.FoldLeafScope { firstFoldLeaf = fold }, isDrawToInner = true, reverseRightLeafs = reverseRight };
                    fold.LeftLeafs.ForEach(left.DrawFoldLeaf);
                    // Shared by ref across the leaves of one fold, so consecutive leaves alternate
                    // direction and form a zigzag. It restarts at true for each fold.
                    bool toInner = true;
                    reverseRight.ForEach(lf => DrawFoldLeafRight(canvas, lf, fold, reverseRight, frame.IsDoor, ref toInner));
                }
                foreach (var fold in frame.FoldScreenLeafList)
                {
                    bool toInner = true;
                    // Left screen leaves keep their stored order, because they are measured from
                    // P1 and run rightwards.
                    fold.LeftLeafs.ForEach(lf => DrawFoldScreenLeafLeft(canvas, lf, fold, frame.IsDoor, ref toInner));
                    var reverseRight = Enumerable.Reverse(fold.RightLeafs).ToList();
                    // Reset so the right-hand zigzag starts in the same phase as the left-hand
                    // one.
                    toInner = true;
                    reverseRight.ForEach(lf => DrawFoldScreenLeafRight(canvas, lf, fold, reverseRight, frame.IsDoor, ref toInner));
                }
            });
        }

        /// <summary>
        /// Draws one right-hand folding leaf as a segment at 60 degrees, anchored at the fold's P2
        /// and stepping left by the horizontal projection of the leaves already drawn. It appends
        /// the segment end to points and flips isDrawToInner for the next leaf.
        /// </summary>
        private void DrawFoldLeafRight(ICanvas canvas, LeafWindow lf, FoldLeaf firstFoldLeaf, List<LeafWindow> reverseRightLeafs, bool isdoor, ref bool isDrawToInner)
        {
            var openWay = EnumConvertorHelper.GetDescription(lf.LeafOpenWay, false);
            // The open-way description is searched for a different marker for doors than for
            // windows. A match makes the leaf rise (negative Y) and start on the baseline;
            // otherwise it drops and starts 40 units lower.
            var isOpenSide = openWay.Contains(isdoor ? "内" : "外");
            double angle = 60;
            var cos = (float)Math.Cos(angle * Math.PI / 180);
            var sin = (float)Math.Sin(angle * Math.PI / 180);
            var leafWidth = MyToScreen(canvas, lf.TotalWidth);
            var offsetX = leafWidth * cos;
            var offsetY = isOpenSide ? -(leafWidth * sin) : leafWidth * sin;
            var thickness = MyToScreen(canvas, 40);
            var thicknessY = isOpenSide ? thickness : -thickness;
            // thickness × tan 60°: for a converted thickness of 40 this is about 69.3, the
            // horizontal shift that keeps the outline's outer edge parallel to the leaf.
            var thicknessX = thickness / cos * sin;
            var startY = isOpenSide ? MyToScreen(canvas, 0) : MyToScreen(canvas, 40);
            var index = reverseRightLeafs.IndexOf(lf);
            // Example with two converted leaf widths of 600: cos 60° is 0.5, so leaf 0 has
            // passedWidth 0 and leaf 1 has passedWidth 300.
            var passedWidth = reverseRightLeafs.Take(index).Sum(o => MyToScreen(canvas, o.TotalWidth) * cos);

            PointF start, end;
            // With width 600, leaf 0 (inner) runs from P2−300 to P2, and leaf 1 (outer) runs from
            // P2−300 to P2−600. Neighbours share a start X, and since both start at startY and end
            // at startY+offsetY, the outline forms a V.
            if (isDrawToInner)
            {
                start = new PointF(cptr.X - passedWidth - offsetX + MyToScreen(canvas, firstFoldLeaf.P2.X), cpt.Y + startY);
                end = new PointF(start.X + offsetX, start.Y + offsetY);
            }
            else
            {
                start = new PointF(cptr.X - passedWidth + MyToScreen(canvas, firstFoldLeaf.P2.X), cpt.Y + startY);
                end = new PointF(start.X - offsetX, start.Y + offsetY);
            }
            // Toggled after the points are computed, so the caller's flag already holds the next
            // leaf's direction.
            isDrawToInner = !isDrawToInner;
            points.Add(end);

            DrawLeafOutline(canvas, start, end, thicknessX, thicknessY, false);
        }

        /// <summary>
        /// Mirror of the right-hand version for screen leaves: anchored at the fold's P1 and
        /// stepping right. With width 600, leaf 0 runs from P1 to P1+300 and leaf 1 runs from
        /// P1+600 back to P1+300, so neighbours share an end X.
        /// </summary>
        private void DrawFoldScreenLeafLeft(ICanvas canvas, ScreenLeaf lf, FoldScreenLeaf firstFoldScreenLeaf, bool isdoor, ref bool isDrawToInner)
        {
            var openWay = EnumConvertorHelper.GetDescription(lf.LeafOpenWay, false);
            var isOpenSide = openWay.Contains(isdoor ? "内" : "外");
            double angle = 60;
            var cos = (float)Math.Cos(angle * Math.PI / 180);
            var sin = (float)Math.Sin(angle * Math.PI / 180);
            var leafWidth = MyToScreen(canvas, lf.TotalWidth);
            var offsetX = leafWidth * cos;
            var offsetY = isOpenSide ? -(leafWidth * sin) : leafWidth * sin;
            var thickness = MyToScreen(canvas, 40);
            var thicknessY = isOpenSide ? thickness : -thickness;
            var thicknessX = thickness / cos * sin;
            var startY = isOpenSide ? MyToScreen(canvas, 0) : MyToScreen(canvas, 40);
            var index = firstFoldScreenLeaf.LeftLeafs.IndexOf(lf);
            var passedWidth = firstFoldScreenLeaf.LeftLeafs.Take(index).Sum(o => MyToScreen(canvas, o.TotalWidth) * cos);

            PointF start, end;
            if (isDrawToInner)
            {
                start = new PointF(cptr.X + passedWidth + MyToScreen(canvas, firstFoldScreenLeaf.P1.X), cpt.Y + startY);
                end = new PointF(start.X + offsetX, start.Y + offsetY);
            }
            else
            {
                start = new PointF(cptr.X + passedWidth + offsetX + MyToScreen(canvas, firstFoldScreenLeaf.P1.X), cpt.Y + startY);
                end = new PointF(start.X - offsetX, start.Y + offsetY);
            }
            isDrawToInner = !isDrawToInner;
            points.Add(end);

            DrawLeafOutline(canvas, start, end, thicknessX, thicknessY, true);
        }

        /// <summary>
        /// Same geometry as DrawFoldLeafRight but for screen leaves. It passes isScreen true, so
        /// the outline is also hatched.
        /// </summary>
        private void DrawFoldScreenLeafRight(ICanvas canvas, ScreenLeaf lf, FoldScreenLeaf firstFoldScreenLeaf, List<ScreenLeaf> reverseRightLeafs, bool isdoor, ref bool isDrawToInner)
        {
            var openWay = EnumConvertorHelper.GetDescription(lf.LeafOpenWay, false);
            var isOpenSide = openWay.Contains(isdoor ? "内" : "外");
            double angle = 60;
            var cos = (float)Math.Cos(angle * Math.PI / 180);
            var sin = (float)Math.Sin(angle * Math.PI / 180);
            var leafWidth = MyToScreen(canvas, lf.TotalWidth);
            var offsetX = leafWidth * cos;
            var offsetY = isOpenSide ? -(leafWidth * sin) : leafWidth * sin;
            var thickness = MyToScreen(canvas, 40);
            var thicknessY = isOpenSide ? thickness : -thickness;
            var thicknessX = thickness / cos * sin;
            var startY = isOpenSide ? MyToScreen(canvas, 0) : MyToScreen(canvas, 40);
            var index = reverseRightLeafs.IndexOf(lf);
            var passedWidth = reverseRightLeafs.Take(index).Sum(o => MyToScreen(canvas, o.TotalWidth) * cos);

            PointF start, end;
            if (isDrawToInner)
            {
                start = new PointF(cptr.X - passedWidth - offsetX + MyToScreen(canvas, firstFoldScreenLeaf.P2.X), cpt.Y + startY);
                end = new PointF(start.X + offsetX, start.Y + offsetY);
            }
            else
            {
                start = new PointF(cptr.X - passedWidth + MyToScreen(canvas, firstFoldScreenLeaf.P2.X), cpt.Y + startY);
                end = new PointF(start.X - offsetX, start.Y + offsetY);
            }
            isDrawToInner = !isDrawToInner;
            points.Add(end);

            DrawLeafOutline(canvas, start, end, thicknessX, thicknessY, true);
        }

        /// <summary>
        /// Points arrive without the leftX shift; it is subtracted here at drawing time. The main
        /// segment is always drawn; the rest of the parallelogram (end, end+thickness,
        /// start+thickness, back to start) is drawn only when the simple top view is off.
        /// </summary>
        private void DrawLeafOutline(ICanvas canvas, PointF start, PointF end, float thicknessX, float thicknessY, bool isScreen)
        {
            var shiftX = MyToScreen(canvas, leftX);
            canvas.Graphics.DrawLine(pen, start.X - shiftX, start.Y, end.X - shiftX, end.Y);
            // In simple mode only the single leaf line is drawn, and the pen's dash style is set
            // back to solid before returning.
            if (CydeTo.Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
            {
                pen.DashStyle = DashStyle.Solid;
                return;
            }

            var endOuter = new PointF(end.X + thicknessX, end.Y + thicknessY);
            canvas.Graphics.DrawLine(pen, end.X - shiftX, end.Y, endOuter.X - shiftX, endOuter.Y);
            var startOuter = new PointF(start.X + thicknessX, start.Y + thicknessY);
            canvas.Graphics.DrawLine(pen, endOuter.X - shiftX, endOuter.Y, startOuter.X - shiftX, startOuter.Y);
            canvas.Graphics.DrawLine(pen, startOuter.X - shiftX, startOuter.Y, start.X - shiftX, start.Y);

            // Non-screen leaves stop at the outline; screen leaves also get a closing edge and a
            // cross-hatched fill.
            if (!isScreen)
            {
                return;
            }
            // hatchEnd equals the shifted startOuter, so the filled polygon covers exactly the
            // parallelogram drawn above.
            var hatchStart = new PointF(start.X - shiftX, start.Y);
            var hatchEnd = new PointF(hatchStart.X + thicknessX, hatchStart.Y + thicknessY);
            canvas.Graphics.DrawLine(pen, hatchStart.X, hatchStart.Y, hatchEnd.X, hatchEnd.Y);
            // A selected leaf is hatched in nearly opaque magenta; otherwise the object's Color is
            // used, over a semi-transparent white background.
            var hatchColor = Selected ? Color.FromArgb(235, Color.Magenta) : Color;
            canvas.Graphics.FillPolygon(new HatchBrush(HatchStyle.DiagonalCross, hatchColor, Color.FromArgb(90, Color.White)),
                new[] { hatchStart, hatchEnd, new PointF(endOuter.X - shiftX, endOuter.Y), new PointF(end.X - shiftX, end.Y) });
        }

        /// <summary>
        /// Fetches the center-service result for the top-view point-feature key and sets
        /// _lockHandleSettingFunctionkey true only when the result type is UserSetting. As an async
        /// void, nothing waits for it to finish.
        /// </summary>
        private async void CheckFunctionKeySetting()
        {
            var checkFunctionOutput = await CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.ShowPointFeatureOfTopView, false);
            _lockHandleSettingFunctionkey = checkFunctionOutput.Type == ResultType.UserSetting;
        }
    }
}
