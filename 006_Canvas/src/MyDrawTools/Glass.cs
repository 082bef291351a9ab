using System.Drawing;
using Canvas.DrawTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 玻璃：长满框内的一格
    /// </summary>
    [ProtoContract]
    public partial class Glass : ClosedObjectLite
    {
        public static string ObjectType
        {
            get { return "glass"; }
        }

        public Glass()
        {
            IsFixed = true;
        }

        [ProtoMember(1)]
        public bool IsFixed { get; set; }

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// 所在格子的标识(四边的位置)
        /// </summary>
        public string CellId
        {
            get
            {
                if (ContainerLeftBar == null || ContainerRightBar == null || ContainerTopBar == null || ContainerBottomBar == null) return null;
                return new ClosedContainer(ContainerLeftBar, ContainerTopBar, ContainerRightBar, ContainerBottomBar).Id;
            }
        }

        public UnitPoint Center
        {
            get { return HitUtil.CenterPointFrom2Points(m_p1, m_p2); }
        }

        public double ActualWidth
        {
            get { return m_p2A.X - m_p1A.X; }
        }

        public double ActualHeight
        {
            get { return m_p2A.Y - m_p1A.Y; }
        }

        /// <summary>
        /// 玻璃放进点所在的框格
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            var frame = Frame.FindFrame(canvas, Layer, point);
            if (frame == null) return eDrawObjectMouseDown.FinishCommand_RemoveObject;
            GrowFromAnyPoint(frame, point);
            frame.GlassList.Add(this);
            return eDrawObjectMouseDown.Done;
        }

        public override IDrawObject Clone()
        {
            var glass = new Glass { IsFixed = IsFixed };
            glass.Copy(this);
            glass.m_p1 = m_p1;
            glass.m_p2 = m_p2;
            return glass;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            RectangleF rc = ScreenUtils.ToScreen(canvas, GetUnitRect());
            using (var brush = new SolidBrush(Color.FromArgb(Highlighted ? 140 : 90, Color.LightSkyBlue)))
                canvas.Graphics.FillRectangle(brush, rc);
            Pen pen = Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Color, Width);
            canvas.Graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
            foreach (var bar in HLatticeBars)
                bar.Draw(canvas, unitrect);
            foreach (var bar in VLatticeBars)
                bar.Draw(canvas, unitrect);
            if (IsFixed)
            {
                // A fixed pane is marked with the size of its opening.
                string size = string.Format("{0:0.#} x {1:0.#}", ActualWidth, ActualHeight);
                using (var font = new Font(FontFamily.GenericSansSerif, 8))
                {
                    var sz = canvas.Graphics.MeasureString(size, font);
                    canvas.Graphics.DrawString(size, font, Brushes.DimGray, rc.X + (rc.Width - sz.Width) / 2, rc.Y + (rc.Height - sz.Height) / 2);
                }
            }
        }
    }
}
