/*
 * Gives the leaf opening's absolute width and height and its area in square metres, taking lengths
 * in millimetres. For example, 1200 by 1500 gives 1.8.
 */
using System;

namespace Canvas.MyDrawTools
{
    // 扇的开启位：扇所在格子的尺寸，面积以平方米计
    public partial class Leaf
    {
        public double OpeningWidth
        {
            get { return Math.Abs(TotalWidth); }
        }

        public double OpeningHeight
        {
            get { return Math.Abs(TotalHeight); }
        }

        public double OpeningArea
        {
            get { return OpeningWidth * OpeningHeight * 0.000001; }
        }
    }
}
