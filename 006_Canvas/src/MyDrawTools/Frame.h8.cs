using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;
using CydeTo.Extensions;
using GridCanvas;

namespace Canvas.MyDrawTools
{
    // What the bill of materials reads of a frame: its openings by kind, its bars with the bars of its children, and
    // the colour and auxiliary-bar calculators among its children.
    public partial class Frame
    {
        public int AddonSolutionId { get; set; }

        public StripTemplateData StripTemplate { get; set; }

        public GridFrame GridFrame { get; set; }

        /// <summary>
        /// The frame's number among the window frames, from 1 (0 when it is on no layer).
        /// </summary>
        public int FrameIndex
        {
            get { return Layer == null ? 0 : Layer.WindowFrames.IndexOf(this) + 1; }
        }

        /// <summary>
        /// A frame with glass only, no opening.
        /// </summary>
        public bool IsFixed
        {
            get { return !m_openings.Any(o => o is IOpening || o is Leaf || o is Sash); }
        }

        /// <summary>
        /// A frame of another shape than a rectangle.
        /// </summary>
        public bool IsAbnormal
        {
            get { return GetType() != typeof(Frame); }
        }

        public List<AntiTheftFrame> AntiTheftFrames
        {
            get { return m_openings.OfType<AntiTheftFrame>().ToList(); }
        }

        public List<Glass> FixedGlassList
        {
            get { return GlassList.Where(g => g.IsFixed).ToList(); }
        }

        /// <summary>
        /// The casement leaves (glass leaves that open, on their own).
        /// </summary>
        public List<LeafWindow> CasementList
        {
            get { return m_openings.OfType<LeafWindow>().ToList(); }
        }

        public List<ScreenLeaf> ScreenLeafList
        {
            get { return m_openings.OfType<ScreenLeaf>().ToList(); }
        }

        /// <summary>
        /// The screen leaves of the frame, those of its sashes and double screen leaves among them.
        /// </summary>
        public List<ScreenLeaf> LeafScreenList
        {
            get
            {
                return ScreenLeafList.Concat(SashList.SelectMany(s => s.ScreenLeafs))
                    .Concat(DoubleScreenLeafList.SelectMany(d => d.Leafs.OfType<ScreenLeaf>())).ToList();
            }
        }

        /// <summary>
        /// Every leaf that opens: the frame's own, those of its sashes and of its double leaves.
        /// </summary>
        public List<Leaf> OpenLeafs
        {
            get
            {
                return LeafList.Concat(SashList.SelectMany(s => s.Leafs))
                    .Concat(DoubleLeafList.SelectMany(d => d.Leafs)).Concat(DoubleScreenLeafList.SelectMany(d => d.Leafs)).ToList();
            }
        }

        /// <summary>
        /// The joining pieces this frame owns: those whose first frame it is, so a piece between two frames counts once.
        /// </summary>
        /// <summary>
        /// The openings of the frame: every leaf that opens.
        /// </summary>
        public List<Leaf> OpeningList
        {
            get { return OpenLeafs; }
        }

        /// <summary>
        /// The square tubes among the frame's bars.
        /// </summary>
        public List<Bar> SquareBars
        {
            get { return GetBarsInFrame2().Where(b => b.BarType == BarType.Square || b.BarType == BarType.SquareBar || b.BarType == BarType.SQUARE).ToList(); }
        }

        public List<ICoupleObject> CoupleObjects
        {
            get { return JoinCoupleObjects.Where(c => c.Frames.FirstOrDefault() == this).ToList(); }
        }

        public List<IColorCaculator> ColorCaculators
        {
            get { return Children.OfType<IColorCaculator>().ToList(); }
        }

        public List<IAuxBarCaculator> AuxBarCaculators
        {
            get { return Children.OfType<IAuxBarCaculator>().ToList(); }
        }

        /// <summary>
        /// The frame's bars, its mullions, and the bars of the leaves and sashes in it.
        /// </summary>
        public List<Bar> GetBarsInFrame2()
        {
            return Bars.Concat(Mullions).Concat(OpenLeafs.SelectMany(l => l.Bars)).Distinct().ToList();
        }

        /// <summary>
        /// Colours the children that colour themselves (the bars take the order's colours from the calculator).
        /// </summary>
        public void CalcColor(IColorInfo color, List<Bar> bars = null)
        {
            ColorCaculators.ForEach(c => c.CalcColor(color));
        }

        /// <summary>
        /// The variables the auxiliary bars' formulas read: where they come from, and the frame's size.
        /// </summary>
        public void PrepareAuxVariables(Compiler compiler)
        {
            compiler.Produce("来源", "框");
            compiler.Produce("框宽", ActualWidth);
            compiler.Produce("框高", FrameHeight);
        }

        /// <summary>
        /// Works out the auxiliary bars of each bar of the frame and its mullions, then those of the children that
        /// work out their own.
        /// </summary>
        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar)
        {
            Bars.Concat(Mullions).ToList().ForEach(b => calcAuxBar(b, compiler));
            AuxBarCaculators.ForEach(a => a.CalcAuxBar(compiler, calcAuxBar));
        }

        /// <summary>
        /// The variables of a frame bar: which side it is on and whether the bars at its ends are there.
        /// </summary>
        public void HandleBarDockingVar(IBar bar, Compiler compiler)
        {
            compiler.Produce("框位置", bar.Position.GetDescription());
            compiler.Produce("上框", TopBar != null && TopBar.IsVisibility ? "带" : "不带");
            compiler.Produce("左框", LeftBar != null && LeftBar.IsVisibility ? "带" : "不带");
            compiler.Produce("右框", RightBar != null && RightBar.IsVisibility ? "带" : "不带");
        }
    }
}
