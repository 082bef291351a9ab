/*
 * Feeds a formula Compiler with named values that describe windows. These are order-wide totals
 * summed over a list of frames, the frame, fixed and opening areas, values for a single leaf, sash
 * or glass, and a minimum-area rule for the glass and leaf totals. Every method works only through
 * compiler.Produce, InitOrderAttr and ParseValue. Lengths are taken with Math.Abs, so a frame with
 * a negative width or height still adds positively.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using CydeTo.MathUtil;

namespace Canvas
{
    // 公式用到的窗、扇、推拉窗与玻璃的变量；长度以毫米、面积以平方米计
    public static partial class WindowCompilerHelper
    {
        /// <summary>
        /// A single frame is wrapped in a list, so this call passes no order attributes or material
        /// lists, and the totals built from those lists are not produced.
        /// </summary>
        public static void ProduceWindowVar(Compiler compiler, Frame frame)
        {
            ProduceWindowVar(compiler, new List<Frame> { frame });
        }

        /// <summary>
        /// 订单属性、窗的尺寸与数量(各框之和)和订单的材料合计；frames 为空时只有订单属性
        /// </summary>
        public static void ProduceWindowVar(Compiler compiler, List<Frame> frames, List<OrderAttrData> orderAttrs = null,
            List<OutitemBomData> outitemBomDatas = null, List<OutitemGlassData> outitemGlassDatas = null,
            List<OutitemAddonData> outitemAddonDatas = null)
        {
            // The order attributes are set up before the empty-frames return, so a call without
            // frames still gives formulas the order attributes.
            compiler.InitOrderAttr(orderAttrs);
            if (frames == null || frames.Count == 0)
                return;
            compiler.Produce("框数量", frames.Count);
            // For example, frames 1200 and -800 wide give 宽度 2000, because the sign is dropped per
            // frame before the sum.
            compiler.Produce("宽度", frames.Sum(f => Math.Abs(f.FrameWidth)));
            compiler.Produce("高度", frames.Sum(f => Math.Abs(f.FrameHeight)));
            // The perimeter is 2*(|w|+|h|) per frame: frames of 1200x1500 and 800x1500 give 5400 +
            // 4600 = 10000 mm.
            compiler.Produce("框周长", frames.Sum(f => 2 * (Math.Abs(f.FrameWidth) + Math.Abs(f.FrameHeight))));
            compiler.Produce("中梃数量", frames.Sum(f => f.Mullions.Count));
            compiler.Produce("玻璃数量", frames.Sum(f => f.GlassList.Count));
            compiler.Produce("推拉窗数量", frames.Sum(f => f.SashList.Count));
            // From here on, each named helper is applied to one frame at a time and its results
            // are summed over all frames.
            compiler.Produce("横梁总长", frames.Sum(HorizontalMullionLength));
            compiler.Produce("顶铝总长", frames.Sum(TopProfileLength));
            compiler.Produce("竖梁总长", frames.Sum(VerticalMullionLength));
            compiler.Produce("底铝总长", frames.Sum(BottomProfileLength));
            compiler.Produce("框梁总长", frames.Sum(FrameMullionLength));
            compiler.Produce("窗框总长", frames.Sum(FrameLength));
            compiler.Produce("纱窗高总数量", frames.Sum(ScreenHeightCount));
            compiler.Produce("纱窗高总长", frames.Sum(ScreenHeightLength));
            compiler.Produce("纱窗宽数量", frames.Sum(ScreenWidthCount));
            compiler.Produce("纱窗宽总长", frames.Sum(ScreenWidthLength));
            compiler.Produce("纱窗井字格铝型材总数量", frames.Sum(ScreenGridCount));
            compiler.Produce("纱窗井字格铝型材总长", frames.Sum(ScreenGridLength));
            compiler.Produce("扇上方有框的个数", frames.Sum(TopGlassCount));
            compiler.Produce("扇上方有框的总长", frames.Sum(TopGlassLength));
            compiler.Produce("扇下方有框的个数", frames.Sum(BottomGlassCount));
            compiler.Produce("扇下方有框的总长", frames.Sum(BottomGlassLength));
            compiler.Produce("扇总数量", frames.Sum(LeafCount));
            compiler.Produce("纱扇总数量", frames.Sum(ScreenLeafCount));
            compiler.Produce("扇上方框总长", frames.Sum(LeafTopBarLength));
            compiler.Produce("扇下方框总数量", frames.Sum(LeafBottomBarCount));
            compiler.Produce("扇下方框总长", frames.Sum(LeafBottomBarLength));
            compiler.Produce("扇横撑总数量", frames.Sum(LeafRailCount));
            compiler.Produce("扇横撑外总长", frames.Sum(LeafRailOuterLength));
            compiler.Produce("扇横撑内总长", frames.Sum(LeafRailInnerLength));
            compiler.Produce("扇横撑大边总长", frames.Sum(LeafRailLargeSideLength));
            compiler.Produce("扇横撑小边总长", frames.Sum(LeafRailSmallSideLength));
            compiler.Produce("扇竖撑大边总长", frames.Sum(LeafStileLargeSideLength));
            compiler.Produce("扇竖撑小边总长", frames.Sum(LeafStileSmallSideLength));
            compiler.Produce("扇竖撑总长", frames.Sum(LeafStileLength));
            compiler.Produce("扇竖撑大数量", frames.Sum(LeafStileLargeSideCount));
            compiler.Produce("扇竖撑小数量", frames.Sum(LeafStileSmallSideCount));
            compiler.Produce("有竖撑的扇总数量", frames.Sum(LeafWithStileCount));
            compiler.Produce("扇左竖框总长", frames.Sum(LeafLeftStileLength));
            compiler.Produce("扇右竖框总长", frames.Sum(LeafRightStileLength));
            compiler.Produce("扇竖框总长", frames.Sum(LeafSideStileLength));
            // The same three names are also produced by ProduceSashVar, with one sash's counts
            // instead of these frame totals.
            compiler.Produce("边扇数量", frames.Sum(SideLeafCount));
            compiler.Produce("搭接扇数量", frames.Sum(OverlapLeafCount));
            compiler.Produce("撞心扇数量", frames.Sum(CollideLeafCount));
            compiler.Produce("扇两侧框铝总长", frames.Sum(LeafSideBarsLength));
            compiler.Produce("扇上下框铝总长", frames.Sum(LeafTopBottomBarsLength));
            compiler.Produce("窗扇客厅封边", frames.Sum(ScreenLeafTopBarLength));
            compiler.Produce("窗扇阳台封边", frames.Sum(ScreenLeafBottomBarLength));
            compiler.Produce("窗扇左右封边", frames.Sum(ScreenLeafStileLength));
            compiler.Produce("窗扇外面数", frames.Sum(ScreenLeafWithStileCount));
            compiler.Produce("窗扇里面数", frames.Sum(ScreenLeafSideStileLength));
            compiler.Produce("高度上方外伸边", frames.Sum(ScreenLeafRailOuterLength));
            compiler.Produce("高度上方内伸边", frames.Sum(ScreenLeafRailInnerLength));
            compiler.Produce("高度下方外伸边", frames.Sum(ScreenLeafRailLargeSideLength));
            compiler.Produce("高度下方内伸边", frames.Sum(ScreenLeafRailSmallSideLength));
            compiler.Produce("左右两侧窗扇外伸边", frames.Sum(ScreenLeafOuterStileLength));
            compiler.Produce("左右两侧高柜外伸边", frames.Sum(ScreenLeafStileLargeSideLength));
            if (outitemBomDatas != null)
                compiler.Produce("型材总长", outitemBomDatas.Sum(b => b.length * b.count));
            if (outitemGlassDatas != null)
                compiler.Produce("玻璃总面积", MyMath.CalcuArea(outitemGlassDatas.Sum(g => g.width * g.height * 0.000001 * g.count)));
            if (outitemAddonDatas != null)
                compiler.Produce("配件总数量", outitemAddonDatas.Sum(a => a.count));
        }

        /// <summary>
        /// 面积：全部框、固定玻璃与开启扇的面积
        /// </summary>
        public static void ProduceWindowArea(Compiler compiler, List<Frame> frames)
        {
            // The mm² products are summed first and converted once: a single 1200x1500 frame gives
            // 1.8.
            compiler.Produce("面积", MyMath.CalcuArea(frames.Sum(f => Math.Abs(f.FrameWidth * f.FrameHeight)) * 0.000001));
            // FixPositionArea is summed without a unit factor, unlike the frame area above.
            compiler.Produce("固定面积", MyMath.CalcuArea(frames.Sum(f => f.GlassList.Sum(g => g.FixPositionArea))));
            // Each leaf's OpeningArea is added without conversion, while each sash's
            // |TotalWidth*TotalHeight| is converted from mm²; a 1500x1200 sash adds 1.8.
            compiler.Produce("开启面积", MyMath.CalcuArea(frames.Sum(f => f.LeafList.Sum(l => l.OpeningArea) + f.SashList.Sum(s => Math.Abs(s.TotalWidth * s.TotalHeight) * 0.000001))));
        }

        public static void ProduceLeafVar(Compiler compiler, Leaf leaf)
        {
            // A null leaf produces nothing.
            if (leaf == null)
                return;
            compiler.Produce("扇宽", Math.Abs(leaf.ActualWidth));
            compiler.Produce("扇高", Math.Abs(leaf.ActualHeight));
            compiler.Produce("扇面积", MyMath.CalcuArea(Math.Abs(leaf.ActualWidth * leaf.ActualHeight) * 0.000001));
            // Any ScreenLeaf, subclasses included, is typed 纱扇; every other leaf is typed 玻扇.
            compiler.Produce("扇类型", leaf is ScreenLeaf ? "纱扇" : "玻扇");
        }

        public static void ProduceSashVar(Compiler compiler, Sash sash)
        {
            if (sash == null)
                return;
            compiler.Produce("推拉宽", Math.Abs(sash.TotalWidth));
            compiler.Produce("推拉高", Math.Abs(sash.TotalHeight));
            // The leaf count and the screen-leaf count come from separate collections on the sash.
            compiler.Produce("推拉扇数量", sash.LeafWindows.Count);
            compiler.Produce("推拉纱扇数量", sash.ScreenLeafs.Count);
            compiler.Produce("边扇数量", sash.SideLeafCount);
            compiler.Produce("搭接扇数量", sash.OverlapLeafCount);
            compiler.Produce("撞心扇数量", sash.CollidLeafCount);
        }

        public static void ProduceGlassVar(Compiler compiler, Glass glass)
        {
            if (glass == null)
                return;
            compiler.Produce("玻璃宽度", Math.Abs(glass.ActualWidth));
            compiler.Produce("玻璃高度", Math.Abs(glass.ActualHeight));
            compiler.Produce("玻璃面积", MyMath.CalcuArea(glass.Area));
            compiler.Produce("是否固定", glass.IsFixed ? "是" : "否");
            // A glass without GlassData gets an empty name instead of a null.
            compiler.Produce("玻璃名称", glass.GlassData == null ? "" : glass.GlassData.name);
        }

        /// <summary>
        /// 脚本的最小面积："最小玻璃面积"与"最小扇面积"。范围为"单个"时每块玻璃(扇)不足最小面积的按最小面积计，
        /// 否则合计不足时按最小面积计；结果代替"玻璃面积合计"("扇面积合计")。
        /// 最小面积的公式无法计算时抛出异常。
        /// </summary>
        public static void CheckMiniArea(Compiler compiler, List<Frame> frames, List<ScriptMinAreaData> minAreas)
        {
            // If either list is null, neither 玻璃面积合计 nor 扇面积合计 is produced.
            if (minAreas == null || frames == null)
                return;
            // Each glass and leaf area goes through CalcuArea on its own, so the minimum is
            // compared against these per-item values.
            var glassAreas = frames.SelectMany(f => f.GlassList).Select(g => MyMath.CalcuArea(g.Area)).ToList();
            var leafAreas = frames.SelectMany(f => f.LeafList).Select(l => MyMath.CalcuArea(l.OpeningArea)).ToList();
            // Only the first rule whose name matches exactly counts; without such a rule the plain
            // sum is produced.
            compiler.Produce("玻璃面积合计", MinArea(compiler, minAreas.FirstOrDefault(m => m.name == "最小玻璃面积"), glassAreas));
            compiler.Produce("扇面积合计", MinArea(compiler, minAreas.FirstOrDefault(m => m.name == "最小扇面积"), leafAreas));
        }

        private static double MinArea(Compiler compiler, ScriptMinAreaData minArea, List<double> areas)
        {
            // With no rule or no items the plain sum comes back, for example 0 for an order
            // without glass, and the rule's formula is never evaluated.
            if (minArea == null || areas.Count == 0)
                return areas.Sum();
            double min;
            try
            {
                // The rule's min_area goes through the compiler's ParseValue and is then converted
                // to double; a failure in either step is rethrown with the rule's name and
                // formula, keeping the original as the inner exception.
                min = Convert.ToDouble(compiler.ParseValue(minArea.min_area));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("最小面积[{0}]的公式[{1}]无法计算", minArea.name, minArea.min_area), ex);
            }
            // For "单个" each item is raised to the minimum: areas 0.3 and 0.8 with a minimum of 0.5
            // give 0.5 + 0.8 = 1.3. Any other range value applies the minimum to the total
            // instead, so 0.4 becomes 0.5 and 1.1 stays 1.1.
            if (minArea.range == "单个")
                return areas.Sum(a => Math.Max(a, min));
            return Math.Max(areas.Sum(), min);
        }
    }
}
