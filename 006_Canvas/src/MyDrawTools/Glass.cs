using System.Drawing;
using Canvas.DrawTools;
using ProtoBuf;
using System.Collections.Generic;
using CydeTo.DataTools;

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
            frame.AttachGlass(this);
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

namespace Canvas.MyDrawTools
{
    // The bill of materials' view of a glass: its name, spec and thickness (those of its glass data), its gaskets,
    // layers, split into panes, its shape and the formulas of its size as SetNumResult works them out.
    public partial class Glass
    {
        public string Name
        {
            get { return GlassData == null ? null : GlassData.name; }
        }

        public string Spec
        {
            get { return GlassData == null ? null : GlassData.spec; }
        }

        public double GlassThick
        {
            get { return GlassData == null ? 0 : GlassData.thick; }
        }

        public GasketData GlassGasketData { get; set; }

        public GasketData BeadGasketData { get; set; }

        public GasketData BigFaceGasketData { get; set; }

        public ScriptGlassDesign ScriptGlassDesign { get; set; }

        public GlassCombineData GlassCombine { get; set; }

        public List<GlassLayer> Layers { get; set; } = new List<GlassLayer>();

        /// <summary>
        /// The panes the glass is split into, side by side, GapSize apart.
        /// </summary>
        public int GapSplitCount { get; set; } = 1;

        public double GapSize { get; set; }

        public bool HasLouver { get; set; }

        /// <summary>
        /// 0 for a rectangle; above 0 for a glass of another shape (its outline goes with the order as a picture).
        /// </summary>
        public int IsAbnormalShape { get; set; }

        /// <summary>
        /// The shape's data of a glass of another shape.
        /// </summary>
        public string Data { get; set; }

        public string WidthFormulaString { get; set; }

        public string HeightFormulaString { get; set; }

        /// <summary>
        /// The formulas of the glass's size: its width and height as they stand.
        /// </summary>
        public void SetNumResult(Compiler compiler)
        {
            WidthFormulaString = ActualWidth.ToString("0.##");
            HeightFormulaString = ActualHeight.ToString("0.##");
        }
    }

    /// <summary>
    /// A layer of a glass: a pane (片形) with its glass type and thickness.
    /// </summary>
    public class GlassLayer
    {
        public GlassLayerType LayerType { get; set; }
        public int GlassId { get; set; }
        public double Thick { get; set; }
    }

    public enum GlassLayerType
    {
        片形 = 0,
    }

    /// <summary>
    /// A group of glasses combined in one (its group name goes with the order).
    /// </summary>
    public class GlassCombineData
    {
        public string group_glass_name { get; set; }
    }

    public partial class GlassInfo
    {
        /// <summary>
        /// The combination's name: its face and bottom glass joined by "+", or else the pattern's combination.
        /// </summary>
        public string CombinationName
        {
            get
            {
                if (GlassCombination != null && (!string.IsNullOrEmpty(GlassCombination.up_glass) || !string.IsNullOrEmpty(GlassCombination.down_glass)))
                    return GlassCombination.up_glass + "+" + GlassCombination.down_glass;
                return GlassPattern == null ? "" : GlassPattern.glass_combination;
            }
        }
    }
}
