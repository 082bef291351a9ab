/*
 * Draws the top-view opening-way symbols for each leaf of a frame and collects the screen points
 * those symbols cover. CurDimArrow walks leafList once: push or fixed leaves that are not sash or
 * raise leaves get a box with a direction arrow and stop there. Other leaves get slanted lines for
 * 左开/右开, a tilt outline for 倒/悬, and an optional text label. Model lengths pass through MyToScreen
 * and are placed from cptr.X plus the leaf's P1.X minus leftX, with cpt.Y as the baseline. Points
 * go into the caller's list, many only for the side chosen by isdoor, and full-mode hinged leaves
 * register hotspot rectangles in _dimLeafHotspots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using Canvas.DrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 俯视图
    /// </summary>
    public partial class TopView : DrawObjectBase, IDrawObject, ITransform
    {
        /// <summary>
        /// 显示开启方式
        /// </summary>
        private void CurDimArrow(ICanvas canvas, Frame frame, IEnumerable<Leaf> screenLeaf, IEnumerable<Leaf> leafList, PointF cpt, PointF cptr, float leftX, bool isdoor, Pen pen, Font font, List<PointF> points, bool hasCornerObject)
        {
            // Each runs the lambda once per leaf, so a return inside it only ends the current leaf
            // and moves on to the next one.
            leafList.Each(lf =>
            {
                // Every later branch tests substrings of this description, so one leaf can match
                // several branches, for example both 左开 and 倒.
                string text = lf.LeafOpenWay.GetDescription(false);
                // Sash and raise leaves skip this box even if their description mentions push or
                // fixed, and fall through to the hinged drawing below.
                if (lf.LeafSourceType != LeafSourceType.SashLeaf && lf.LeafSourceType != LeafSourceType.RaiseLeaf && (text.Contains("左推") || text.Contains("右推") || text.Contains("固定"))) //推拉/固定
                {
                    #region BEGIN 画推拉方式的方框及箭头
                    // The box top is cpt.Y minus offset and its height is 40 model units scaled,
                    // so its corners follow directly from offset and the leaf's scaled width.
                    float offset = this.MyToScreen(canvas, -38d);
                    RectangleF rect = new RectangleF(cptr.X + MyToScreen(canvas, lf.P1.X - leftX), cpt.Y + offset * -1, this.MyToScreen(canvas, lf.TotalWidth), this.MyToScreen(canvas, 40d));
                    canvas.Graphics.DrawRectangles(pen, new RectangleF[] { rect });
                    // Only LeafOpenWay.None gets a text label here; the box itself is drawn for
                    // every push or fixed leaf.
                    if (lf.LeafOpenWay == LeafOpenWay.None)
                    {
                        // The English label is used only when cc_vipCustomer equals 12; the label
                        // is centred on the box and sits one text height above its top edge.
                        string fixedText = Program.CurrentUserEntity.Parameters.cc_vipCustomer == 12 ? "FIXED" : "固定";
                        SizeF fixedSize = canvas.Graphics.MeasureString(fixedText, font);
                        canvas.Graphics.DrawString(fixedText, font, new SolidBrush(this.Color), rect.X + rect.Width / 2 - fixedSize.Width / 2, rect.Y - fixedSize.Height);
                    }
                    // These two corner points let the caller include the push/fixed box in its
                    // extents.
                    points.Add(new PointF(cptr.X + MyToScreen(canvas, lf.P1.X - leftX), cpt.Y + offset));
                    points.Add(new PointF(cptr.X + MyToScreen(canvas, lf.P1.X - leftX + this.MyToScreen(canvas, lf.TotalWidth)), cpt.Y + offset + this.MyToScreen(canvas, 40d)));
                    //将扇头的这条线头设为带箭头的Cap，其它的扇线就都有箭头了
                    var arrowCap = new AdjustableArrowCap(canvas.ToScreen(40d), canvas.ToScreen(40d), false);
                    // The arrow end cap is put on the shared pen for this arrow only and taken
                    // off after it is drawn, so later lines drawn with the pen end flat.
                    pen.CustomEndCap = arrowCap; //完成线头的定制
                    // With neither 右推 nor 左推 in the text the path stays empty and DrawPath draws
                    // nothing; 右推 runs left to right and 左推 right to left, so the arrow cap lands
                    // at the pushing end.
                    var lines = new GraphicsPath();
                    if (text.Contains("右推"))
                        lines.AddLine(rect.X, rect.Y + -2 * offset, rect.X + rect.Width, rect.Y + -2 * offset);
                    else if (text.Contains("左推"))
                        lines.AddLine(rect.X + rect.Width, rect.Y + -2 * offset, rect.X, rect.Y + -2 * offset);
                    canvas.Graphics.DrawPath(pen, lines);
                    pen.EndCap = LineCap.Flat;
                    #endregion
                    return;
                }

                // The slant is 20 degrees for a LeafWindow whose open way matches some screen
                // leaf's open way, and 15 degrees otherwise.
                double tanAngle = (lf is LeafWindow && screenLeaf.Any(l => l.LeafOpenWay == lf.LeafOpenWay) || lf is LeafWindow && screenLeaf.Any(l => l.LeafOpenWay == lf.LeafOpenWay)) ? 20d : 15d; //斜线与底边夹角

                float totalW = this.MyToScreen(canvas, lf.TotalWidth);
                float totalH = this.MyToScreen(canvas, lf.TotalHeight);

                // At 15 degrees the cosine is about 0.966 and the sine about 0.259; at 20 degrees
                // about 0.940 and 0.342.
                float aside2 = (float)Math.Cos(tanAngle * Math.PI / 180);  //夹角余弦
                float aside3 = (float)Math.Sin(tanAngle * Math.PI / 180);  //夹角 正弦

                // The leaf face runs totalW long at the slant angle, so a is its horizontal span
                // and b its vertical rise; b is negative when the text holds 内 for doors or 外
                // otherwise. Example: totalW 100 px at 15 degrees gives a about 96.6 and b about
                // plus or minus 25.9.
                float a = totalW * aside2 ; //x方向长度
                float b = ((text.Contains(isdoor ? "内" : "外")) ? -(totalW * aside3) : totalW * aside3); //y方向长度
                // In full mode c becomes twice the cosine times the 40-unit thickness, d is the
                // signed thickness, f is thickness times the tangent and g the signed thickness
                // opposite to d. Example: 40 px at 15 degrees gives c about 77.3 and f about 10.7.
                float c = this.MyToScreen(canvas, 40d);
                float d = (text.Contains(isdoor ? "内" : "外") ? -c : c);

                c *= 2 * aside2;

                float f = this.MyToScreen(canvas, 40d);
                float g = (text.Contains(isdoor ? "内" : "外")) ? f :  -f;
                f = f / aside2 * aside3;

                // Simple mode replaces these with a short tick: c is thickness times cosine and f
                // thickness times sine, d and g carry the sign. Example: 40 px at 15 degrees gives
                // c about 38.6, d about 10.4, f about 10.4, g about 38.6.
                if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                {
                    c = this.MyToScreen(canvas, 40d);
                    d = (text.Contains(isdoor ? "内" : "外") ? -c * aside3 : c * aside3);
                    c *= aside2;

                    f = this.MyToScreen(canvas, 40d);
                    g = (text.Contains(isdoor ? "内" : "外") ? f * aside2 : -f * aside2); 
                    f *= aside3;
                }

                // The hinge baseline stays at cpt.Y for the marker side and drops by 40 scaled
                // units for the other side.
                float lineHeight = text.Contains(isdoor ? "内" : "外") ? this.MyToScreen(canvas, 0d) : this.MyToScreen(canvas, 40d); //线头的偏移高度

                #region BEGIN 画左开的线 该段绘制开启方式线头 点的坐标
                if (text.Contains("左开")) 
                {
                    // A left-opening leaf hinges at its left edge; p2 is the free end of the
                    // slanted face.
                    PointF p1 = new PointF(cptr.X + MyToScreen(canvas, lf.P1.X - leftX), cpt.Y + lineHeight);
                    PointF p2 = new PointF(p1.X + a, p1.Y + b); //靠近大边的点

                    #region 画线头
                    if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                    {
                        //用虚线连接两点
                        if (lf is ScreenLeaf)
                        {
                            // Screen leaves are drawn with a 10-on, 7-off dash, and the style is
                            // set back to Solid right after the face line so later lines stay
                            // solid.
                            pen.DashStyle = DashStyle.Custom;
                            pen.DashPattern = new float[] { 10, 7 };
                        }
                        canvas.Graphics.DrawLine(pen, p1.X, p1.Y, p2.X, p2.Y); 
                        pen.DashStyle = DashStyle.Solid;

                        // p5 and p6 are only computed as extents; nothing is drawn between them in
                        // simple mode.
                        PointF p5 = new PointF(p2.X - c, p2.Y - d);
                        PointF p6 = new PointF(text.Contains(isdoor ? "内" : "外") ? p5.X + f : p5.X - f, text.Contains(isdoor ? "内" : "外") ? p5.Y + g : p5.Y - g);

                        // Points are recorded only when the leaf opens toward the side chosen by
                        // isdoor.
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p5);
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p6); 
                    }
                    else
                    {
                        // Full mode outlines the quadrilateral p1, p2, p4, p7: the leaf face plus
                        // a parallel edge shifted by (f, g); p3 is the same point as p2.
                        canvas.Graphics.DrawLine(pen, p1.X, p1.Y, p2.X, p2.Y); //靠近大边的线

                        //画最外侧的两条线头

                        PointF p3 = new PointF(p2.X, p2.Y);
                        PointF p4 = new PointF(p3.X + f, p3.Y + g);
                        canvas.Graphics.DrawLine(pen, p3.X, p3.Y, p4.X, p4.Y);

                        PointF p7 = new PointF(p1.X + f, p1.Y + g);
                        canvas.Graphics.DrawLine(pen, p4.X, p4.Y, p7.X, p7.Y);

                        canvas.Graphics.DrawLine(pen, p7.X, p7.Y, p1.X, p1.Y); //另一条边
                                                                               //画封闭的方框
                        double[] x = new double[] { p1.X, p3.X, p4.X, p7.X };
                        double[] y = new double[] { p1.Y, p3.Y, p4.Y, p7.Y };
                        float x1 = (float)x.Min();
                        float x2 = (float)x.Max();
                        float y1 = (float)y.Min();
                        float y2 = (float)y.Max();

                        if (!this._dimLeafHotspots.ContainsKey(new RectangleF(x1, y1, x2 - x1, y2 - y1)))
                            this._dimLeafHotspots.Add(new RectangleF(x1, y1, x2 - x1, y2 - y1), lf);

                        if (lf is ScreenLeaf)
                        {
                            // The centre line starts 80 scaled units divided by the cosine along x
                            // from p1, rising or falling by tan times 80 over cosine. Example: 80
                            // px at 15 degrees gives an x offset of about 82.8 and a height of
                            // about 22.2. It is positive only when the text has 外 and the
                            // component is a Leaf.
                            float height = (float)((Math.Tan(tanAngle * Math.PI / 180) * MyToScreen(canvas, 80 * 1)) / aside2) * 
                                ((text.Contains("外") && lf.ComponentType == ComponentType.Leaf) ? 1 : -1); //中心连线高度差
                            PointF v8 = new PointF(p1.X + MyToScreen(canvas, 80 * 1) / aside2, p1.Y + height);
                            PointF v9 = new PointF(p1.X + c, v8.Y + d);
                            canvas.Graphics.DrawLine(pen, v8.X, v8.Y, v9.X, v9.Y);

                            // The hatch uses magenta at alpha 235 when selected, otherwise the
                            // object colour, over white at alpha 90, and fills the strip v8, v9,
                            // p2, p4.
                            canvas.Graphics.FillPolygon(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross, this.Selected ? Color.FromArgb(235, Color.Magenta) : this.Color, Color.FromArgb(90, Color.White)), new PointF[] { v8, v9, p2, p4 });

                            if (text.Contains(isdoor ? "内" : "外")) points.Add(v8);
                            if (text.Contains(isdoor ? "内" : "外")) points.Add(v9);
                        }
                        // All five corners are added for the marker side, so the caller's extents
                        // cover the whole outline.
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p1);
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p2);
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p3);
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p4);
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p7);
                    }
                    #endregion
                }
                #endregion

                #region BEGIN 画右开的线 该段绘制开启方式线头 点的坐标
                if (text.Contains("右开")) //将向外开的向下挪动lineHeight
                {
                    // A right-opening leaf mirrors the left case: it hinges at the leaf's right
                    // edge and every x offset is negated.
                    PointF p1 = new PointF(cptr.X + MyToScreen(canvas, lf.P1.X + lf.TotalWidth - leftX), cpt.Y + lineHeight);
                    PointF p2 = new PointF(p1.X - a, p1.Y + b); //靠近大边的点

                    #region 画线头
                    if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                    {
                        //用虚线连接两点 
                        if (lf is ScreenLeaf)
                        {
                            pen.DashStyle = DashStyle.Custom;
                            pen.DashPattern = new float[] { 10, 7 };
                        }
                        canvas.Graphics.DrawLine(pen, p1.X, p1.Y, p2.X, p2.Y);
                        pen.DashStyle = DashStyle.Solid;

                        PointF p5 = new PointF(p2.X + c, p2.Y - d);
                        PointF p6 = new PointF(text.Contains(isdoor ? "内" : "外") ? p5.X - f : p5.X + f, text.Contains(isdoor ? "内" : "外") ? p5.Y + g : p5.Y - g);

                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p5);
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p6); 
                    }
                    else
                    {
                        canvas.Graphics.DrawLine(pen, p1.X, p1.Y, p2.X, p2.Y); //靠近大边的线

                        //画最外侧的两条线头
                        pen.DashStyle = DashStyle.Solid;
                        PointF p3 = new PointF(p2.X, p2.Y);
                        PointF p4 = new PointF(p3.X - f, p3.Y + g);
                        canvas.Graphics.DrawLine(pen, p3.X, p3.Y, p4.X, p4.Y);

                        PointF p7 = new PointF(p1.X - f, p1.Y + g);
                        canvas.Graphics.DrawLine(pen, p4.X, p4.Y, p7.X, p7.Y);

                        canvas.Graphics.DrawLine(pen, p7.X, p7.Y, p1.X, p1.Y); //另一条边
                                                                               //画封闭的方框
                        double[] x = new double[] { p1.X, p3.X, p4.X, p7.X };
                        double[] y = new double[] { p1.Y, p3.Y, p4.Y, p7.Y };
                        float x1 = (float)x.Min();
                        float x2 = (float)x.Max();
                        float y1 = (float)y.Min();
                        float y2 = (float)y.Max();

                        if (!this._dimLeafHotspots.ContainsKey(new RectangleF(x1, y1, x2 - x1, y2 - y1)))
                            this._dimLeafHotspots.Add(new RectangleF(x1, y1, x2 - x1, y2 - y1), lf);

                        if (lf is ScreenLeaf)
                        {
                            float height = (float)((Math.Tan(tanAngle * Math.PI / 180) * MyToScreen(canvas, 80 * 1)) / aside2) * 
                                (text.Contains("外") ? 1 : -1); //中心连线高度差
                            PointF v8 = new PointF(p1.X - MyToScreen(canvas, 80 * 1) / aside2, p1.Y + height);
                            PointF v9 = new PointF(p1.X - c, v8.Y + d);
                            canvas.Graphics.DrawLine(pen, v8.X, v8.Y, v9.X, v9.Y);

                            canvas.Graphics.FillPolygon(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross, this.Selected ? Color.FromArgb(235, Color.Magenta) : this.Color, Color.FromArgb(90, Color.White)), new PointF[] { v8, v9, p2, p4 });

                            if (text.Contains(isdoor ? "内" : "外")) points.Add(v8);
                            if (text.Contains(isdoor ? "内" : "外")) points.Add(v9);
                        }
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p3);
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p4);
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(p7);
                    }
                    // For right-opening leaves p1 and p2 are added on either side, not just the
                    // marker side.
                    points.Add(p1);
                    points.Add(p2);
                    #endregion
                }
                #endregion

                #region BEGIN 画倒向的线 该段绘制开启方式线头 点的坐标
                // The tilt or hung symbol is a quadrilateral from the right hinge point to v3, 150
                // scaled units further right and half the leaf height away, then back across the
                // leaf width to v1 and v2.
                if (text.Contains("倒") || text.Contains("悬"))
                {
                    if (!Program.CurrentUserEntity.Parameters.cc_topviewShowSimple) //简化时(简化的尺寸计算)不显示该线头
                    {
                        PointF p1 = new PointF(cptr.X + MyToScreen(canvas, lf.P1.X + lf.TotalWidth - leftX), cpt.Y + lineHeight);
                        // This test uses the opposite marker to the other branches: 外 for doors
                        // and 内 otherwise.
                        float centerH = text.Contains(isdoor ? "外" : "内") ? p1.Y + totalH / 2 : p1.Y - totalH / 2;
                        PointF v3 = new PointF(p1.X + this.MyToScreen(canvas, 150), centerH);

                        canvas.Graphics.DrawLine(pen, p1.X, p1.Y, v3.X, v3.Y);

                        PointF v1 = new PointF(v3.X - totalW, v3.Y);
                        canvas.Graphics.DrawLine(pen, v3.X, v3.Y, v1.X, v1.Y);

                        PointF v2 = new PointF(p1.X - totalW, cpt.Y + lineHeight);
                        canvas.Graphics.DrawLine(pen, v1.X, v1.Y, v2.X, v2.Y);
                        
                        // For the ES line type a V runs from the midpoint of the far edge down to
                        // both hinge-line ends; otherwise it runs from the baseline midpoint up to
                        // both far corners.
                        if (this.LeafAuxLineType == LeafAuxLineType.ES)
                        {
                            PointF v5 = new PointF(v3.X - totalW / 2, v3.Y);
                            canvas.Graphics.DrawLine(pen, v5.X, v5.Y, p1.X, p1.Y);
                            canvas.Graphics.DrawLine(pen, v5.X, v5.Y, v2.X, v2.Y);

                            if (text.Contains(isdoor ? "内" : "外")) points.Add(v5);
                        }
                        else
                        {
                            PointF v4 = new PointF(p1.X - totalW / 2, p1.Y);
                            canvas.Graphics.DrawLine(pen, v4.X, v4.Y, v3.X, v3.Y);
                            canvas.Graphics.DrawLine(pen, v4.X, v4.Y, v1.X, v1.Y);

                            if (text.Contains(isdoor ? "内" : "外")) points.Add(v4);
                        }

                        if (text.Contains(isdoor ? "内" : "外")) points.Add(v3);
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(v1);
                        if (text.Contains(isdoor ? "内" : "外")) points.Add(v2);
                    }
                }
                #endregion

                // The label step is skipped for Frame components only; the return ends just this
                // leaf.
                if (Program.CurrentUserEntity.Parameters.cc_topviewShowOpenWay)
                {
                    if (lf.ComponentType == ComponentType.Frame) return;
                    string st = string.Empty;
                    // US language uses the enum name; otherwise windows get the 玻 prefix and
                    // screens the 纱 prefix before the description, and any other leaf type keeps
                    // an empty label.
                    if (lf is LeafWindow) st = Program.LanguageIsUS ? lf.LeafOpenWay.ToString() : string.Format("玻{0} ", text);
                    else if (lf is ScreenLeaf) st = Program.LanguageIsUS ? lf.LeafOpenWay.ToString() : string.Format("纱{0} ", text);

                    SizeF size = canvas.Graphics.MeasureString(st, font);

                    // The label's distance from the baseline is 220 units, or 280 with a corner
                    // object, plus 80 when a screen leaf has a glass leaf at its LeafIndex.
                    // Example: corner object and matching glass gives 360.
                    double unitLength = hasCornerObject ? 280d : 220d;

                    LeafWindow glass = lf is ScreenLeaf && frame.LeafWindowList.Count > ((ScreenLeaf)lf).LeafIndex ? frame.LeafWindowList[((ScreenLeaf)lf).LeafIndex] : null;
                    if (glass != null)
                    {
                        unitLength = unitLength + 80d;
                    }

                    // Labels align with the leaf's left edge, except for 右开, where the text is
                    // shifted left by its width so it ends at the right edge.
                    float e = !text.Contains("右开") ? cptr.X + MyToScreen(canvas, lf.P1.X - leftX) : cptr.X + MyToScreen(canvas, lf.P1.X + lf.TotalWidth - leftX) - size.Width;
                    // The label goes below the baseline for the opposite marker side and above it
                    // otherwise.
                    float labelY = text.Contains(isdoor ? "外" : "内") ? cpt.Y + lineHeight + this.MyToScreen(canvas, unitLength) : cpt.Y + lineHeight - this.MyToScreen(canvas, unitLength);
                    if (lf.MatchedSingleLeaves.Any())
                    {
                        Leaf corLeaf = lf.MatchedSingleLeaves.FirstOrDefault();
                        // When the leaf's TrackNo is higher than that of its first matched single
                        // leaf, the label moves a further 380 scaled units (400 minus 20).
                        labelY += (lf.TrackNo > corLeaf.TrackNo) ? this.MyToScreen(canvas, 400d - 20d) : 0f;
                    }
                    // No label is drawn for an empty text or for LeafOpenWay.None.
                    if (!string.IsNullOrWhiteSpace(st) && lf.LeafOpenWay != LeafOpenWay.None)
                        canvas.Graphics.DrawString(st, font, new SolidBrush(this.Color), e, labelY);
                }
            });
        }
    }
}
