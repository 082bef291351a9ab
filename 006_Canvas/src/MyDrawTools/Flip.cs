/*
 * Builds a closed frame of four bars around a guard leaf, sized to its cell. The bar width comes
 * from the top bar's profile, or 40 without one. GrowToContainer, SetProfile and Clone all rebuild
 * the bars from that width. The top bar's profile is then put back on every bar, so one profile
 * always covers all four sides.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CydeTo.DataTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 翻窗框：护栏扇外一圈型材，扇长在它的四根杆件里
    /// </summary>
    [ProtoContract]
    public class Flip : ClosedObjectBase
    {
        public Flip()
        {
        }

        public Flip(BarJoinType joinType)
        {
            BarJoinType = joinType;
        }

        [ProtoMember(1)]
        public BarJoinType BarJoinType { get; set; }

        public override string Id
        {
            get { return "flip"; }
        }

        /// <summary>
        /// 翻窗料：第一根给四边
        /// </summary>
        public void SetProfile(IEnumerable<ProfileData> profiles)
        {
            // Only the first profile is used; with none, the bars are left as they are.
            var profile = profiles.FirstOrDefault();
            if (profile == null) return;
            // Bars are created by growing first when they do not exist yet, so there is something
            // to assign the profile to.
            if (TopBar == null) GrowToContainer();
            Bars.ForEach(b => b.ProfileData = profile);
        }

        private double BarWidth
        {
            get { return TopBar?.ProfileData?.ProfileWidth ?? 40; }
        }

        public override void GrowToContainer()
        {
            base.GrowToContainer();
            // The profile is read before CalcBars and reapplied to every bar afterwards. BarWidth
            // is also taken from the old top bar before the rebuild.
            var profile = TopBar?.ProfileData;
            CalcBars(BarWidth);
            if (profile != null) Bars.ForEach(b => b.ProfileData = profile);
        }

        public override IDrawObject Clone()
        {
            // A shallow copy whose bars are then recalculated at the same width.
            var flip = (Flip)MemberwiseClone();
            flip.CalcBars(BarWidth);
            return flip;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            foreach (var bar in Bars)
                bar.Draw(canvas, unitrect);
        }
    }
}
