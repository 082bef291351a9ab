/*
 * A row and column pair, zero-based for cells with negatives meaning unset, also reused by
 * GridFrame.Dimension as row and column counts, and printed as "row,col".
 */
using ProtoBuf;

namespace GridCanvas
{
    /// <summary>
    /// 格子的行、列(从 0 起；负数表示未定)，格条设计里也用作行数、列数
    /// </summary>
    [ProtoContract]
    public class Locator
    {
        public Locator()
        {
        }

        public Locator(int row, int col)
        {
            Row = row;
            Col = col;
        }

        [ProtoMember(1)]
        public int Row { get; set; }

        [ProtoMember(2)]
        public int Col { get; set; }

        public override string ToString()
        {
            return Row + "," + Col;
        }
    }
}
