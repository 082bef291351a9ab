/*
 * Frame of a door joined with windows. The bars beside the door are looked up rather than stored:
 * they are every vertical mullion that touches the bottom bar, sorted left to right, and
 * FrameShape picks which of them flank the door. The join type of each side is kept separately and
 * copied with the shape in Clone.
 */
using System.Linq;
using CydeTo.DataTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 门联窗的框：门在两侧窗之间或一侧，门与窗之间是立在下框上的竖中梃(门侧杆)，
    /// 每根门侧杆与框的连接方式各自可设
    /// </summary>
    [ProtoContract]
    public class FrameDoorWindow : Frame
    {
        public new static string ObjectType
        {
            get { return "frameDoorWindow"; }
        }

        /// <summary>
        /// 门联窗、右耳门联窗(门在左)或左耳门联窗(门在右)
        /// </summary>
        [ProtoMember(1)]
        public FrameShape FrameShape { get; set; } = FrameShape.DoorWindow;

        [ProtoMember(2)]
        public FrameDoorBarJoinType LeftFrameDoorBarJoinType { get; set; } = FrameDoorBarJoinType.Default;

        [ProtoMember(3)]
        public FrameDoorBarJoinType RightFrameDoorBarJoinType { get; set; } = FrameDoorBarJoinType.Default;

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// 立在下框上的竖中梃，从左到右
        /// </summary>
        private Mullion[] DoorBars
        {
            // A mullion counts when either of its ends rests on the bottom bar.
            get { return VerticalMullions.Where(m => m.ContainerP1Bar == BottomBar || m.ContainerP2Bar == BottomBar).OrderBy(m => m.P1.X).ToArray(); }
        }

        /// <summary>
        /// 门左边的门侧杆：门在中间时是最左一根，门在右时是最右一根
        /// </summary>
        public Mullion DoorLeftBar
        {
            get
            {
                var bars = DoorBars;
                if (bars.Length == 0 || FrameShape == FrameShape.DoorWindowLeft) return null;
                return FrameShape == FrameShape.DoorWindowRight ? bars.Last() : bars.First();
            }
        }

        /// <summary>
        /// 门右边的门侧杆：门在中间时是最右一根(至少两根时)，门在左时是最左一根
        /// </summary>
        public Mullion DoorRightBar
        {
            get
            {
                var bars = DoorBars;
                // Example: bars at X 800 and 1700 give 800 and 1700 for DoorWindow. DoorWindowLeft
                // gives right bar 800 and no left bar. DoorWindowRight gives left bar 1700 and no
                // right bar.
                if (FrameShape == FrameShape.DoorWindowLeft) return bars.FirstOrDefault();
                // With a single bar, a door of the plain shape has only a left bar.
                if (FrameShape == FrameShape.DoorWindowRight || bars.Length < 2) return null;
                return bars.Last();
            }
        }

        public override IDrawObject Clone()
        {
            var frame = new FrameDoorWindow { FrameShape = FrameShape, LeftFrameDoorBarJoinType = LeftFrameDoorBarJoinType, RightFrameDoorBarJoinType = RightFrameDoorBarJoinType, FrameBarWidth = FrameBarWidth };
            frame.Copy(this);
            frame.SetCorners(m_p1, m_p2);
            return frame;
        }
    }
}
