/*
 * Yields this sash's horizontal dimension points as vertical snap lines at its P1.Y, first at each
 * fake mullion's X, then midway between paired overlap bars.
 */
using CydeTo.DataTools;
using CydeTo.Helper;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;


namespace Canvas.MyDrawTools
{
    [ProtoContract]
    public partial class Sash : ClosedObjectLite, IFrameDockable, IAuxBarCaculator, IColorCaculator, ICanDockToFrame, IOpening, IGrowableDrawObject, IDrawObject,
        IHaveDockingFrameId, IHasLeafWindows, IHasScreenLeafs, IHasLeafs, IComponent, IHaveRelation, IHaveHorizontalDimPoints, ISupportReferenceLine, ISupportOverlap, IHaveBars
    {
        /// <summary>
        /// The iterator is lazy, so the bar lists are read only when enumerated.
        /// </summary>
        IEnumerable<ReferenceSnapLine> IHaveHorizontalDimPoints.GetDimPoints()
        {
            foreach (var bar in FakeMullions)
            {
                yield return new ReferenceSnapLine(new UnitPoint(bar.X, this.P1.Y), UnitVector.AxisY);
            }

            // Inner and outer overlap bars are paired by index, so both lists must have the same
            // nonzero length or no midpoint lines are produced.
            if (this.SashLeafBar.overlapInnerBars.Count == this.SashLeafBar.overlapOuterBars.Count && this.SashLeafBar.overlapOuterBars.Count > 0)
            {
                for (var j = 0; j < this.SashLeafBar.overlapInnerBars.Count; j++)
                {
                    // For example, an inner P1.X of 100 and an outer P1.X of 140 give a line at X
                    // 120.
                    yield return new ReferenceSnapLine(new UnitPoint((this.SashLeafBar.overlapInnerBars[j].P1.X + this.SashLeafBar.overlapOuterBars[j].P1.X) * 0.5, this.P1.Y), UnitVector.AxisY);
                }
            }
        }
    }
}
