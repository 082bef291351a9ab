/*
 * Stores which side of a mullion its position line aligns to, and shifts a laid mullion by the
 * change in offset when that setting changes.
 */
using CydeTo.DataTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    public partial class Mullion
    {
        private BarAlignment m_alignment;

        /// <summary>
        /// 定位线对齐中梃的中线、小边(左、下)或大边(右、上)；改动时中梃平移，格子随之重排
        /// </summary>
        [ProtoMember(5)]
        public BarAlignment PositionAlignment
        {
            get { return m_alignment; }
            set
            {
                double shift = AlignOffset(value) - AlignOffset(m_alignment);
                m_alignment = value;
                if (shift != 0 && P1 != P2)
                    Move(new UnitPoint(shift, shift));
            }
        }

        private double AlignOffset(BarAlignment alignment)
        {
            // Small side gives +BarWidth/2, large side −BarWidth/2 and centre 0, so with width 80
            // a change from centre to small side shifts the bar by 40.
            return alignment == BarAlignment.SmallSide ? BarWidth / 2 : alignment == BarAlignment.LargeSide ? -BarWidth / 2 : 0;
        }
    }
}
