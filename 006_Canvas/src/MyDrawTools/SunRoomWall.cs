/*
 * Keeps a rectangular wall as two corner points, m_p1 and m_p2, which are serialized with its
 * dimension positions, and draws it as a list of bars built from mouse clicks. OnMouseDown builds
 * up to two bars, each snapped to horizontal or vertical, and reports Done on the third click.
 * Move, Rotate and the flips change only the two corners; the sizes, bounding box and hit tests
 * are all derived from those corners. _DrawTotalSizeDim draws width and height dimension lines and
 * stores the screen rectangles of their labels. EditDim later tests a click against those stored
 * rectangles and moves m_p2 to the typed size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Canvas.DrawTools;
using CydeTo.DataTools;
using CydeTo.MathUtil;
using ProtoBuf;
using Canvas.UiTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 阳台 矩形Bar
    /// </summary>
    [ProtoContract]
    public class SunRoomWall : DrawObjectBase, IDrawObject, ITransform
    {
        /// <summary>
        /// Segments painted by Draw and appended by OnMouseDown. Copy and the transforms work on
        /// m_p1/m_p2 only, so these bars keep their own coordinates.
        /// </summary>
        public List<Bar> _bars = new List<Bar>();

        /// <summary>
        /// Corner points whose signed differences give TotalWidth and TotalHeight; for example p1
        /// (0,0) and p2 (3000,2400) give 3000 by 2400.
        /// </summary>
        protected UnitPoint m_p1;
        protected UnitPoint m_p2;

        [ProtoMember(1)]
        public UnitPoint P1
        {
            get { return m_p1; }
            set { m_p1 = value; }
        }

        [ProtoMember(2)]
        public UnitPoint P2
        {
            get { return m_p2; }
            set { m_p2 = value; }
        }

        /// <summary>
        /// Signed difference, so it turns negative if p2 ends up left of p1; the same holds for
        /// TotalHeight below.
        /// </summary>
        public double TotalWidth
        {
            get { return m_p2.X - m_p1.X; }
        }

        public double TotalHeight
        {
            get { return m_p2.Y - m_p1.Y; }
        }

        public new static string MenuName = "SunRoomWall";
        public new static string ObjectType
        {
            get { return "sunRoomWall"; }
        }

        /// <summary>
        /// 2016.04.28 与模型搭接 入口方向的墙体需要重新摆到模型边缘
        /// </summary>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        public void ReLocation(double offsetX, double offsetY)
        {
            // Shifts both corners by the same offset, so width and height stay unchanged.
            this.Move(new UnitPoint(offsetX, offsetY));
        }


        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            // Only the style comes from the layer; the corners are left as they are.
            Width = layer.Width;
            Color = layer.Color;

            // Starts selected; the first OnMouseDown clears the selection.
            this.Selected = true;
        }

        public string Id
        {
            get { return ObjectType; }
        }

        public UnitPoint RepeatStartingPoint
        {
            get { return m_p2; }
        }

        public virtual void Copy(SunRoomWall acopy)
        {
            // The base class copies the shared drawing state, then the two corners are copied.
            base.Copy(acopy);

            m_p1 = acopy.m_p1;
            m_p2 = acopy.m_p2;
        }

        #region IDrawObject 成员

        public IDrawObject Clone()
        {
            // A fresh instance receives this object's state through Copy.
            SunRoomWall b = new SunRoomWall();
            b.Copy(this);
            return b;
        }

        public System.Drawing.RectangleF GetBoundingRect(ICanvas canvas)
        {
            float width = (float)(m_p2.X - m_p1.X);
            float height = (float)(m_p2.Y - m_p1.Y);
            // The unit rectangle starts at p1.X and p2.Y, with the corner differences as its size:
            // p1 (0,0) and p2 (3000,2400) give (0, 2400, 3000, 2400) before ToScreen maps it to
            // screen space.
            System.Drawing.RectangleF rectInUnit = new System.Drawing.RectangleF((float)m_p1.X, (float)(m_p2.Y), width, height);

            System.Drawing.RectangleF rectInScreen = rectInUnit.ToScreen(canvas);

            return rectInScreen;
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            PointF p = canvas.ToScreen(point);
            // The point is compared in screen space. With a negative width or height,
            // RectangleF.Contains is false for every point.
            return GetBoundingRect(canvas).Contains(p);
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            RectangleF objectRect = this.GetBoundingRect(canvas);

            // With anyPoint, touching is enough: rect is mapped to screen and intersected with the
            // bounds; otherwise the bounds must lie wholly inside rect.
            if (anyPoint)
                return rect.ToScreen(canvas).IntersectsWith(objectRect);

            return rect.Contains(objectRect);
        }

        public RectangleF MissingRectangleF { get; set; }

        public void Draw(ICanvas canvas, System.Drawing.RectangleF unitrect)
        {
            // Hidden objects paint nothing, not even their bars.
            if (IsHidden)
                return;

            // Every bar paints itself with the same clip rectangle; the corner rectangle is not
            // drawn here.
            _bars.ForEach(bar =>
            {
                bar.Draw(canvas, unitrect);
            });
        }

        private TextureBrush BrickBrush(ICanvas canvas)
        {
            // Builds a 160 by 60 brick tile. The top row has two 80 by 30 bricks; the bottom row
            // has a centred brick from x 40 to 120 and half bricks at each end, so repeated tiles
            // form an offset brick pattern.
            using (Bitmap bitmap = new Bitmap(160, 60))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                System.Drawing.Pen pen = canvas.CreatePen(this.Color, this.Width);
                // Printing uses a white background; on screen the background is a translucent
                // light coral.
                SolidBrush sm = new SolidBrush(IsPrint ? Color.White : Color.FromArgb(90, Color.LightCoral));

                g.FillRectangle(sm, 0, 0, bitmap.Width, bitmap.Height);

                g.DrawRectangle(pen, 0, 0, bitmap.Width / 2, bitmap.Height / 2);
                g.DrawRectangle(pen, bitmap.Width / 2, 0, bitmap.Width / 2, bitmap.Height / 2);
                g.DrawLines(pen, new PointF[]
                {
                    new PointF(0,bitmap.Height/2),
                    new PointF(bitmap.Width/4,bitmap.Height/2),
                    new PointF(bitmap.Width/4,bitmap.Height),
                    new PointF(0,bitmap.Height)
                });

                g.DrawRectangle(pen, bitmap.Width / 4, bitmap.Height / 2, bitmap.Width / 2, bitmap.Height / 2);

                g.DrawLines(pen, new PointF[]
                {
                    new PointF(bitmap.Width,bitmap.Height/2),
                    new PointF(bitmap.Width*3/4,bitmap.Height/2),
                    new PointF(bitmap.Width*3/4,bitmap.Height),
                    new PointF(bitmap.Width,bitmap.Height)
                });

                TextureBrush b = new TextureBrush(bitmap);
                return b;
            }
        }

        #region Dim

        /// <summary>
        ///  垂直方向尺寸 安装在物体的左边或者右边
        /// </summary>
        private DimPosition _verticalDimPos = DimPosition.Right;
        [ProtoMember(3)]
        public DimPosition VerticalDimPos
        {
            get { return _verticalDimPos; }
            set { _verticalDimPos = value; }
        }

        /// <summary>
        ///  水平方向尺寸 安装在物体的上面或者下面
        /// </summary>
        private DimPosition _horizontalDimPos;
        /// <summary>
        /// The field has no initializer, so it starts at the enum's default value, while the
        /// vertical one starts at Right.
        /// </summary>
        [ProtoMember(4)]
        public DimPosition HorizontalDimPos
        {
            get { return _horizontalDimPos; }
            set { _horizontalDimPos = value; }
        }

        /// <summary>
        /// Screen rectangles of the width and height labels from the last dimension drawing, which
        /// EditDim hit-tests. _DimRect is only the white box painted behind the current label.
        /// </summary>
        private RectangleF _widthDimRect = RectangleF.Empty;
        private RectangleF _heightDimRect = RectangleF.Empty;
        private RectangleF _DimRect = RectangleF.Empty;

        /// <summary>
        /// 2016.04.19
        /// </summary>
        /// <param name="canvas"></param>
        private void _DrawTotalSizeDim(ICanvas canvas)
        {
            _heightDimRect = RectangleF.Empty;

            // With both positions at Center, no dimension is drawn and the stored rectangles are
            // left as they were.
            if (_horizontalDimPos == DimPosition.Center && _verticalDimPos == DimPosition.Center)
                return;

            // A zero height stops the method before either dimension is drawn, the width dimension
            // included.
            if (MyMath.IsEqual(TotalHeight, 0)) return;

            // Dimension lines sit flyLineLength + 40 = 205 units outside the edge; with Bottom and
            // p1.Y = 0, the width line runs at y = -205.
            double flyLineLength = 165;

            var arrowPen = CreateDimArrowPen(canvas);
            System.Drawing.Pen pen = CreateDimNormalPen(canvas);
            // Font size is given in drawing units and converted by canvas.ToScreen, so the text
            // scales with zoom; print output uses the larger 100.
            double fontSize = IsPrint ? 100 : 30;
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", canvas.ToScreen(fontSize));

            StringFormat fmt = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            var p2x = m_p2.X;
            var p0x = m_p1.X;
            var p2y = m_p2.Y;
            var p0y = m_p1.Y;

            #region 宽度尺寸
            if (_horizontalDimPos != DimPosition.Center)
            {
                // pidim1 to pidim2 is the extension line from the chosen edge, pidim2 to pidim3 is
                // the dimension line, and pidim3 to pidim4 runs back to the edge.
                var pidim1 = _horizontalDimPos == DimPosition.Bottom ? new UnitPoint(p0x, p0y) : new UnitPoint(p0x, p2y);
                var pidim2 = _horizontalDimPos == DimPosition.Bottom ? new UnitPoint(p0x, p0y - flyLineLength - 40) : new UnitPoint(p0x, p2y + flyLineLength + 40);
                var pidim3 = new UnitPoint(p2x, pidim2.Y);
                var pidim4 = _horizontalDimPos == DimPosition.Bottom ? new UnitPoint(p2x, p0y) : new UnitPoint(p2x, p2y);

                canvas.Graphics.DrawLine(pen, canvas.ToScreen(pidim1), canvas.ToScreen(pidim2));
                // The arrow lines run from each end toward the midpoint and stop half the text
                // width short of it, leaving a gap where the label goes.
                var midPoint = canvas.ToScreen(HitUtil.LineMidpoint(pidim2, pidim3));
                var sbound = canvas.Graphics.MeasureString(TotalWidth.ToString(), font);
                var pa1 = canvas.ToScreen(pidim2);
                var pa2 = canvas.ToScreen(pidim3);

                //箭头
                canvas.Graphics.DrawLine(arrowPen, pa1, new PointF(midPoint.X - sbound.Width / 2, midPoint.Y));
                canvas.Graphics.DrawLine(arrowPen, pa2, new PointF(midPoint.X + sbound.Width / 2, midPoint.Y));
                canvas.Graphics.DrawLine(pen, canvas.ToScreen(pidim3), canvas.ToScreen(pidim4));

                //尺寸在屏幕中的矩形
                _DimRect = new RectangleF(midPoint.X - sbound.Width / 2, midPoint.Y - (float)(sbound.Height * 0.7) / 2, sbound.Width, (float)(sbound.Height * 0.7));
                //覆盖原来的尺寸显示
                canvas.Graphics.FillRectangle(new SolidBrush(Color.White), _DimRect);
                //显示尺寸文字
                canvas.Graphics.DrawString(TotalWidth.ToString(), font, new SolidBrush(this.Color), midPoint, fmt);
                // The white cover box is 70% of the text height, but the hit rectangle kept for
                // EditDim uses the full measured size.
                _widthDimRect = new RectangleF(new PointF(midPoint.X - sbound.Width / 2, midPoint.Y - sbound.Height / 2), sbound);
            }
            #endregion

            #region 高度尺寸
            if (_verticalDimPos != DimPosition.Center)
            {
                // Right places the height dimension at p2.X + 205 and Left places it at p0.X -
                // 205, both spanning from p1.Y to p2.Y.
                var pidim1 = _verticalDimPos == DimPosition.Right ? new UnitPoint(p2x, p0y) : new UnitPoint(p0x, p0y);
                var pidim2 = _verticalDimPos == DimPosition.Right ? new UnitPoint(p2x + flyLineLength + 40, p0y) : new UnitPoint(p0x - flyLineLength - 40, p0y);
                var pidim3 = new UnitPoint(pidim2.X, p2y);
                var pidim4 = _verticalDimPos == DimPosition.Right ? new UnitPoint(p2x, p2y) : new UnitPoint(p0x, p2y);

                canvas.Graphics.DrawLine(pen, canvas.ToScreen(pidim1), canvas.ToScreen(pidim2));
                var midPoint = canvas.ToScreen(HitUtil.LineMidpoint(pidim2, pidim3));
                var sbound = canvas.Graphics.MeasureString(TotalHeight.ToString(), font);
                var pa1 = canvas.ToScreen(pidim2);
                var pa2 = canvas.ToScreen(pidim3);


                //2016.04.11 垂直方向尺寸标线位置上移 达到和窗记录单标准化一致
                canvas.Graphics.DrawLine(arrowPen, pa1, new PointF(midPoint.X, midPoint.Y + sbound.Width / 2));
                // The gap is measured along Y and uses the text width, because the label is drawn
                // rotated.
                canvas.Graphics.DrawLine(arrowPen, pa2, new PointF(midPoint.X, midPoint.Y - sbound.Width / 2));
                canvas.Graphics.DrawLine(pen, canvas.ToScreen(pidim3), canvas.ToScreen(pidim4));

                // The label is drawn at the origin after moving the origin to the midpoint and
                // turning it -90 degrees. RestoreTransform undoes this so later drawing is not
                // rotated.
                canvas.SaveTransform();
                canvas.Graphics.TranslateTransform(midPoint.X, midPoint.Y);
                canvas.Graphics.RotateTransform(-90);

                //尺寸在屏幕中的矩形
                _DimRect = new RectangleF(-sbound.Width / 2, -sbound.Height / 2, sbound.Width, (float)(sbound.Height * 0.7));
                //覆盖原来的尺寸显示
                canvas.Graphics.FillRectangle(new SolidBrush(Color.White), _DimRect);
                //显示尺寸文字
                canvas.Graphics.DrawString(TotalHeight.ToString(), font, new SolidBrush(this.Color), 0, 0, fmt);
                canvas.RestoreTransform();
                // Width and height are swapped to match the rotated text, giving a tall hit
                // rectangle centred on the midpoint.
                _heightDimRect = new RectangleF(midPoint.X - sbound.Height / 2,
                    midPoint.Y - sbound.Width / 2, sbound.Height, sbound.Width);
            }
            #endregion
        }

        /// <summary>
        /// 修改尺寸
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool EditDim(ICanvas canvas, UnitPoint point)
        {
            // Returns true when a label was hit, even if the dialog is cancelled, and false
            // otherwise.
            if ((_verticalDimPos == DimPosition.Center
                && _horizontalDimPos == DimPosition.Center))
                return false;

            System.Drawing.PointF pd = canvas.ToScreen(point);

            if (_widthDimRect.Contains(pd))
            {
                string value;
                if (InputBox.Show("更改尺寸", "总宽: ",
                        TotalWidth.ToString(), out value, true) ==
                    DialogResult.OK)
                {
                    // double.Parse uses the current culture and throws FormatException on text
                    // that is not a number.
                    double w = double.Parse(value);
                    // Only p2 moves and p1 stays fixed: with p1.X = 100, entering 3000 gives p2.X
                    // = 3100.
                    m_p2.X = m_p1.X + w;
                }
                return true;
            }
            else if (_heightDimRect.Contains(pd))
            {
                string value;
                if (InputBox.Show("更改尺寸", "总高: ",
                        TotalHeight.ToString(), out value, true) ==
                    DialogResult.OK)
                {
                    double h = double.Parse(value);
                    m_p2.Y = m_p1.Y + h;
                }
                return true;
            }

            return false;
        }

        public void SetTotalHeight(double height)
        {
            // Like EditDim, this keeps p1 and places p2 at p1.Y plus the given height.
            m_p2.Y = m_p1.Y + height;
        }
        #endregion

        public void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
        }

        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // The selection set in InitializeFromModel is cleared while the wall is being placed.
            this.Selected = false;
            if (_bars.Count == 0)
            {
                // The first click starts a bar with an empty end point.
                _bars.Add(new Bar(point, UnitPoint.Empty, Width, Color, BarDirType.None, BarType.plateNoSlot));
                return eDrawObjectMouseDown.Continue;
            }
            else
            {
                var b = _bars.Last();
                var p1 = b.P1;

                // The click is snapped to the axis of larger movement from the last bar's start:
                // from (0,0), a click at (500,30) becomes (500,0) and a click at (30,500) becomes
                // (0,500).
                if (Math.Abs(p1.X - point.X) > Math.Abs(b.P1.Y - point.Y))
                {
                    var p3 = b.P1;
                    point.Y = p3.Y;
                }
                else
                    point.X = b.P1.X;

                // The snapped point closes the last bar.
                _bars.Last().P2 = point;

                // Closing the second bar ends placement, so at most two bars come from clicks.
                if (_bars.Count > 1)
                    return eDrawObjectMouseDown.Done;

                // The second bar starts where the first one ended, so the two bars meet.
                _bars.Add(new Bar(point, UnitPoint.Empty, Width, Color, BarDirType.None, BarType.plateNoSlot));
                return eDrawObjectMouseDown.Continue;
            }
        }


        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {

        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            // No node point is offered for any position.
            return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, System.Type[] runningsnaptypes, System.Type usersnaptype)
        {
            // No snap point is offered for any position.
            return null;
        }

        public void Move(UnitPoint offset)
        {
            // Both corners shift by the same offset, which keeps TotalWidth and TotalHeight
            // unchanged.
            m_p1.X += offset.X;
            m_p1.Y += offset.Y;

            m_p2.X += offset.X;
            m_p2.Y += offset.Y;
        }

        public void Rotate(UnitPoint pivot, double angle)
        {
            // Only the two corners are rotated. Everything derived from them, such as the bounding
            // rectangle and the sizes, uses the rotated corners, and the bars are not moved.
            m_p1 = MathAlgorithm.Rotate(m_p1, pivot, angle);
            m_p2 = MathAlgorithm.Rotate(m_p2, pivot, angle);
        }

        public void FlipHorizontal(UnitPoint pivot)
        {
            // Each corner is mirrored on its own; if p2 lands left of p1, TotalWidth becomes
            // negative.
            m_p1 = MathAlgorithm.FlipHorizontal(m_p1, pivot);
            m_p2 = MathAlgorithm.FlipHorizontal(m_p2, pivot);
        }

        public void FlipVertical(UnitPoint pivot)
        {
            m_p1 = MathAlgorithm.FlipVertical(m_p1, pivot);
            m_p2 = MathAlgorithm.FlipVertical(m_p2, pivot);
        }

        public string GetInfoAsString()
        {
            // The info text gives the position of p1 only.
            return string.Format("墙面@起点{0}",m_p1.PosAsString());
        }

        public ComponentType ComponentType
        {
            get;
            set;
        }

        #endregion
    }
}
