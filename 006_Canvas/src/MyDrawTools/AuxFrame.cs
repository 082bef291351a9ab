using System;
using System.Collections.Generic;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// The auxiliary frame of a design: the bars (square tubes and the like) set around the windows.
    /// </summary>
    public class AuxFrame
    {
        public List<Bar> AuxBars { get; } = new List<Bar>();

        /// <summary>
        /// The auxiliary bars take the order's colour.
        /// </summary>
        public void CalcColor(IColorInfo color)
        {
            AuxBars.ForEach(b => { if (b.ProfileData != null) b.ProfileData.color = color.Color; });
        }

        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar)
        {
            AuxBars.ForEach(b => calcAuxBar(b, compiler));
        }
    }
}
