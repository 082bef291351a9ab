using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// The cover of the wall opening around a design's windows (the edge cover), of a kind (ContainerType) and a
    /// profile; None for no cover.
    /// </summary>
    public class WallContainer : IColorCaculator, IAuxBarCaculator
    {
        private readonly DesignModel m_model;

        public WallContainer(DesignModel model = null)
        {
            m_model = model;
        }

        public ContainerType ContainerType { get; set; }

        public ProfileData ProfileData { get; set; }

        public List<Bar> ContainerBars { get; } = new List<Bar>();

        /// <summary>
        /// The four cover bars around the outline of the design's windows, each of the cover's profile.
        /// </summary>
        public void CalcContainer()
        {
            ContainerBars.Clear();
            var frames = m_model == null ? new List<Frame>() : m_model.WindowFrames;
            if (!frames.Any() || ProfileData == null)
                return;
            var bars = frames.SelectMany(f => f.Bars).ToList();
            double left = bars.Min(b => b.Left), right = bars.Max(b => b.Right), bottom = bars.Min(b => b.Bottom), top = bars.Max(b => b.Top);
            var w = ProfileData.ProfileWidth;
            ContainerBars.Add(new Bar(new UnitPoint(left, top), new UnitPoint(right, top), w, BarPosition.Top, null) { ProfileData = ProfileData });
            ContainerBars.Add(new Bar(new UnitPoint(left, bottom), new UnitPoint(right, bottom), w, BarPosition.Bottom, null) { ProfileData = ProfileData });
            ContainerBars.Add(new Bar(new UnitPoint(left, bottom), new UnitPoint(left, top), w, BarPosition.Left, null) { ProfileData = ProfileData });
            ContainerBars.Add(new Bar(new UnitPoint(right, bottom), new UnitPoint(right, top), w, BarPosition.Right, null) { ProfileData = ProfileData });
        }

        public void CalcColor(IColorInfo orderInfo)
        {
            ContainerBars.ForEach(b => b.ProfileData.color = orderInfo.Color);
        }

        public bool ObjType
        {
            get { return false; }
        }

        /// <summary>
        /// The cover's length: the sum of its bars.
        /// </summary>
        public double GetValue()
        {
            return ContainerBars.Sum(b => b.ActualLength);
        }

        public void SetColorInfo(IColorInfo color, out IColorInfo myColor)
        {
            myColor = color;
        }

        /// <summary>
        /// The cover has no formulas of its own: its bars' auxiliary bars read the bars' variables.
        /// </summary>
        public void SetFormula(Compiler compiler)
        {
        }

        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar)
        {
            ContainerBars.ForEach(b => calcAuxBar(b, compiler));
        }
    }
}
