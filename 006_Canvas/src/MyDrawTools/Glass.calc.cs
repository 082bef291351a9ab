/*
 * Glass sizes for pricing and material counts. Area uses the glass's actual size, while the
 * Position values use its cell. The Fix values are zero for opening glass and
 * OpenPositionAreaConvert is zero for fixed glass, so between them they split PositionArea.
 */
using System;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    // 报价与算料用到的玻璃尺寸：面积以平方米计，位置是玻璃所在的格子
    public partial class Glass
    {
        public GlassInfo GlassInfo { get; set; } = new GlassInfo();

        public GlassPatternData GlassPattern
        {
            // A null GlassInfo gives a null pattern instead of throwing.
            get { return GlassInfo == null ? null : GlassInfo.GlassPattern; }
        }

        public double Area
        {
            // The factor turns square millimetres into square metres: 1000 × 800 gives 0.8.
            get { return Math.Abs(ActualWidth * ActualHeight) * 0.000001; }
        }

        public double ActualArea
        {
            get { return Area; }
        }

        public double PositionWidth
        {
            // Abs keeps the size positive when the cell's corners are given in reverse order.
            get { return Math.Abs(TotalWidth); }
        }

        public double PositionHeight
        {
            get { return Math.Abs(TotalHeight); }
        }

        public double PositionArea
        {
            get { return PositionWidth * PositionHeight * 0.000001; }
        }

        public double GlassPositionArea
        {
            get { return PositionArea; }
        }

        public double FixWidth
        {
            get { return IsFixed ? PositionWidth : 0; }
        }

        public double FixHeight
        {
            get { return IsFixed ? PositionHeight : 0; }
        }

        public double FixPositionArea
        {
            get { return IsFixed ? PositionArea : 0; }
        }

        // 转换面积：这一版的玻璃没有换算规则，转换面积即面积
        public double AreaConvert
        {
            get { return Area; }
        }

        public double GlassPositionAreaConvert
        {
            get { return GlassPositionArea; }
        }

        public double FixPositionAreaConverter
        {
            get { return FixPositionArea; }
        }

        public double OpenPositionAreaConvert
        {
            get { return IsFixed ? 0 : PositionArea; }
        }

        /// <summary>
        /// 装着这块玻璃的扇；固定玻璃为 null
        /// </summary>
        public Leaf ContainerLeaf { get; set; }
    }

    /// <summary>
    /// 玻璃的款式与面玻、底玻的组合
    /// </summary>
    public partial class GlassInfo
    {
        public GlassPatternData GlassPattern { get; set; }
        public GlassCombinationData GlassCombination { get; set; }
    }
}
