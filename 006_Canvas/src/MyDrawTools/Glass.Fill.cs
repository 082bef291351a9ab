/*
 * Fill side of a glass cell: what fills it, its glass data and process flags, and its lattice
 * bars. The lattice bars are laid out by count, and GrowToContainer lays them out again with the
 * same counts after the glass takes its cell's size. ReCalcContainerBarPos resizes the glass by
 * moving a neighbouring mullion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;
using GridCanvas;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 格子里装的玻璃(或蜂窝板)、它的玻璃资料、工艺和格条
    /// </summary>
    public partial class Glass
    {
        [ProtoMember(2)]
        public GlassFillType Type { get; set; }

        public bool IsHoneycomb
        {
            get { return Type == GlassFillType.HoneyComb; }
        }

        public GlassData GlassData { get; set; }

        /// <summary>
        /// 玻璃资料随图保存它的 id，图读回时取回玻璃资料里的这一种
        /// </summary>
        [ProtoMember(16)]
        private int? GlassDataId
        {
            get { return GlassData == null ? (int?)null : GlassData.id; }
            // On reading, a missing list or an id with no match leaves GlassData null.
            set { GlassData = (GlassDataHelper.GlassDatas ?? new List<GlassData>()).FirstOrDefault(g => g.id == value); }
        }

        [ProtoMember(3)]
        public SteelType SteelType { get; set; }

        [ProtoMember(4)]
        public bool HideWeephole { get; set; }

        [ProtoMember(5)]
        public bool IsGlassLouvre { get; set; }

        [ProtoMember(6)]
        public bool HasShutter { get; set; }

        [ProtoMember(7)]
        public bool HasEcoShutter { get; set; }

        /// <summary>
        /// IsRequired makes protobuf-net write false too; otherwise an unwritten false would read
        /// back as the true initializer.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public bool HasBead { get; set; } = true;

        [ProtoMember(9)]
        public bool IsFrosted { get; set; }

        [ProtoMember(10)]
        public InstallMode InstallMode { get; set; }

        [ProtoMember(11)]
        public string Note { get; set; }

        [ProtoMember(12)]
        public PlateCombinationMode PlateCombinationMode { get; set; }

        [ProtoMember(13)]
        public string Mark { get; set; }

        [ProtoMember(14)]
        public bool HasFlip { get; set; }

        [ProtoMember(15)]
        public double? MolecularSize { get; set; }

        public Bead DockingBead { get; set; } = new Bead();

        public StripTemplateData StripTemplate { get; set; }

        public GridFrame GridFrame { get; set; }

        /// <summary>
        /// 玻璃里的横格条、竖格条
        /// </summary>
        public List<Bar> HLatticeBars { get; } = new List<Bar>();

        public List<Bar> VLatticeBars { get; } = new List<Bar>();

        /// <summary>
        /// 横格条 h 根、竖格条 s 根，各自等分玻璃
        /// </summary>
        public void CalcLatticeBarCount(int h, int s)
        {
            HLatticeBars.Clear();
            VLatticeBars.Clear();
            // Min and Max make the layout the same whichever corner is which.
            double left = Math.Min(m_p1.X, m_p2.X), right = Math.Max(m_p1.X, m_p2.X);
            double bottom = Math.Min(m_p1.Y, m_p2.Y), top = Math.Max(m_p1.Y, m_p2.Y);
            for (int i = 1; i <= h; i++)
            {
                // The bars split the height into h + 1 equal parts: a height of 900 with h = 2
                // puts them 300 and 600 above the bottom, and h = 0 adds none.
                double y = bottom + (top - bottom) * i / (h + 1);
                // Each lattice bar is 20 wide and takes the glass's colour and layer.
                HLatticeBars.Add(new Bar(new UnitPoint(left, y), new UnitPoint(right, y), 20, BarPosition.IBarLeft, this) { Color = Color, Layer = Layer });
            }
            for (int i = 1; i <= s; i++)
            {
                double x = left + (right - left) * i / (s + 1);
                VLatticeBars.Add(new Bar(new UnitPoint(x, bottom), new UnitPoint(x, top), 20, BarPosition.IBarUp, this) { Color = Color, Layer = Layer });
            }
        }

        /// <summary>
        /// 玻璃长到格子后，格条按原来的根数重新等分
        /// </summary>
        public override void GrowToContainer()
        {
            base.GrowToContainer();
            // The counts are read before CalcLatticeBarCount clears the lists, so the same numbers
            // are laid out again at the new size.
            if (HLatticeBars.Count + VLatticeBars.Count > 0)
                CalcLatticeBarCount(HLatticeBars.Count, VLatticeBars.Count);
        }

        /// <summary>
        /// 把玻璃改成 width × height：挪动格子一边的中梃(框边不动)
        /// </summary>
        public void ReCalcContainerBarPos(double width, double height)
        {
            // Example: a glass 600 wide asked to be 650 gives dw = 50, which moves a right mullion
            // 50 to the right, or else a left mullion 50 to the left.
            double dw = width - ActualWidth, dh = height - ActualHeight;
            if (Math.Abs(dw) > 1e-6)
            {
                // Only mullions move; if neither side is a mullion, the size in that direction
                // stays as it is.
                if (ContainerRightBar is Mullion) ((Mullion)ContainerRightBar).Move(new UnitPoint(dw, 0));
                else if (ContainerLeftBar is Mullion) ((Mullion)ContainerLeftBar).Move(new UnitPoint(-dw, 0));
            }
            if (Math.Abs(dh) > 1e-6)
            {
                if (ContainerTopBar is Mullion) ((Mullion)ContainerTopBar).Move(new UnitPoint(0, dh));
                else if (ContainerBottomBar is Mullion) ((Mullion)ContainerBottomBar).Move(new UnitPoint(0, -dh));
            }
        }
    }
}
