/*
 * Computes converted areas for a window's fixed, sliding, folding and opening glass and screen
 * leaves across all frames and hands each total to the compiler under a named key. Keys for the
 * per-kind glass and screen totals are first produced with zero, then overall and per-kind totals
 * are produced. Casement and fill totals switch to a bounding-box area when the layout reduces to
 * one kind of identical pieces; otherwise the per-piece converter areas are summed.
 */
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using DevExpress.XtraPrinting.Native;
using netDxf;
using netDxf.Entities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Linq.Expressions;
using Canvas.MyDrawTools;
using Canvas;


namespace Canvas {
    public static partial class WindowCompilerHelper {



        #region 结构性能计算
        /// <summary>
        /// 生成窗并行结构性能计算
        /// </summary>
        private static void ProduceWindowAreaConverter(Compiler compiler, List<Frame> frames) {
            // Every open way whose description is non-empty and contains neither excluded
            // character gets glass and screen per-kind keys produced as zero before any per-kind
            // value is produced.
            var openway = Enum.GetValues(typeof(LeafOpenWay));
            foreach (var item in openway) {
                var dxdes = ((LeafOpenWay)item).GetDxDescription();
                if (!string.IsNullOrEmpty(dxdes) && !dxdes.Contains("推") && !dxdes.Contains("无")) {
                    compiler.Produce(dxdes + "玻扇开启位转换面积", 0);
                    compiler.Produce(dxdes + "纱扇开启位转换面积", 0);
                }
            }

            //玻扇开启位转换面积
            var glasscasementareaTotal = 0d;
            // Unlike the other sums, each converter value passes through Math.Abs before
            // CalcuArea.
            glasscasementareaTotal += frames.Sum(frm => frm.OpeningGlassList.Sum(x => Math.Abs(x.OpeningAreaConverter).CalcuArea()));
            compiler.Produce("玻扇开启位转换面积", glasscasementareaTotal);

            //玻扇开启各种类转换面积
            var areaDic = new Dictionary<string, double>();
            // Single-kind case: no fills, sashes or fold leaves, and every casement shares one
            // open way description and the same width and height formatted to two decimals. For
            // example, two 600×1400 casements with the same open way form one group. With no
            // casements the group count is 0, so Max and Min below never run on an empty list.
            if (!frames.SelectMany(o => o.FillList).Any()
                && !frames.SelectMany(o => o.SashList).Any()
                && !frames.SelectMany(o => o.FoldLeafList).Any()
                && frames.SelectMany(o => o.CasementList).GroupBy(o => new { leafopenway = o.LeafOpenWay.GetDxDescription(), height = o.ActualHeight.ToString("0.##"), width = o.ActualWidth.ToString("0.##") }).Count() == 1) {
                // Horizontal span from the leftmost left bar to the rightmost right bar; a missing
                // bar counts as coordinate 0.
                var maxwidth = frames.SelectMany(o => o.CasementList).Max(o => o.ContainerRightBar == null ? 0 : o.ContainerRightBar.X) - frames.SelectMany(o => o.CasementList).Min(o => o.ContainerLeftBar == null ? 0 : o.ContainerLeftBar.X);
                var maxheight = frames.SelectMany(o => o.CasementList).Max(o => o.ContainerTopBar == null ? 0 : o.ContainerTopBar.Y) - frames.SelectMany(o => o.CasementList).Min(o => o.ContainerBottomBar == null ? 0 : o.ContainerBottomBar.Y);
                // Each span is divided by the user's unit converter and rounded up with the user's
                // rounding setting before multiplying, so this area replaces the per-casement sum.
                var maxarea = MyMath.Ceiling(maxwidth / CydeTo.Program.CurrentUserEntity.Parameters.unitConverter, CydeTo.Program.CurrentUserEntity.Parameters.unitConverterRound) * MyMath.Ceiling(maxheight / CydeTo.Program.CurrentUserEntity.Parameters.unitConverter, CydeTo.Program.CurrentUserEntity.Parameters.unitConverterRound);
                var first = frames.SelectMany(o => o.CasementList)
                    .GroupBy(o => new { leafopenway = o.LeafOpenWay.GetDxDescription(), height = o.ActualHeight.ToString("0.##"), width = o.ActualWidth.ToString("0.##") }).First().Key;
                areaDic.Add(first.leafopenway, maxarea);

            } else {
                // Otherwise casements are grouped by open way description and each group's
                // converter areas are summed under that key.
                frames.SelectMany(o => o.CasementList).GroupBy(o => o.LeafOpenWay.GetDxDescription()).ForEach(
                    o => {
                        if (areaDic.ContainsKey(o.Key)) {
                            areaDic[o.Key] = areaDic[o.Key] + o.Sum(d => d.OpeningAreaConverter.CalcuArea());
                        } else {
                            areaDic.Add(o.Key, o.Sum(d => d.OpeningAreaConverter.CalcuArea()));
                        }
                    }
                    );
            }
            // Per-kind glass totals are produced under the description plus the glass suffix,
            // matching the keys zeroed at the start.
            areaDic.ForEach(o => compiler.Produce(o.Key + "玻扇开启位转换面积", o.Value));

            //固定扇
            var fillareaTotal = 0d;
            var fixglassList = frames.SelectMany(o => o.FillList).ToList();
            // The bounding-box rule for fills applies only when there are no sashes and no leaves.
            if (!frames.SelectMany(o => o.SashList).Any() && !frames.SelectMany(o => o.LeafList).Any()) {
                //如果单一窗体,那么没有辅框，就按照轮廓尺寸来算   且面积相同
                if (fixglassList.GroupBy(o => new { area = o.Area.CalcuArea().ToString("0.##") }).Count() == 1) {
                    // Reached when every fill's area, formatted to two decimals, is the same; an
                    // empty fill list gives a count of 0 and falls to the summing branch, which
                    // yields 0.
                    var lmax = fixglassList.Max(o => o.ContainerRightBar == null ? 0 : o.ContainerRightBar.X) - fixglassList.Min(o => o.ContainerLeftBar == null ? 0 : o.ContainerLeftBar.X);
                    var hmax = fixglassList.Max(o => o.ContainerTopBar == null ? 0 : o.ContainerTopBar.Y) - fixglassList.Min(o => o.ContainerBottomBar == null ? 0 : o.ContainerBottomBar.Y);
                    var maxarea = MyMath.Ceiling(lmax / CydeTo.Program.CurrentUserEntity.Parameters.unitConverter, CydeTo.Program.CurrentUserEntity.Parameters.unitConverterRound) * MyMath.Ceiling(hmax / CydeTo.Program.CurrentUserEntity.Parameters.unitConverter, CydeTo.Program.CurrentUserEntity.Parameters.unitConverterRound);
                    fillareaTotal = maxarea;
                } else {
                    fillareaTotal += frames.Sum(frm => frm.FillList.Sum(x => x.FixPositionAreaConverter.CalcuArea()));
                }
            } else {
                //如果有辅框 那么计算固定扇的时候就加上辅框
                fillareaTotal += frames.Sum(frm => frm.FillList.Sum(x => x.FixPositionAreaConverter.CalcuArea()));
            }
            compiler.Produce("固定位转换面积", fillareaTotal);

            //推拉扇
            var sashareaTotal = 0d;
            // Sliding sash converter areas are summed over all frames.
            sashareaTotal = frames.Sum(frm => frm.SashList.Sum(x => x.OpeningAreaConverter.CalcuArea()));
            compiler.Produce("推拉位转换面积", sashareaTotal);

            //纱扇开启位转换面积
            var screenglasscasementareaTotal = 0d;
            // The screen total covers opening screens, while the per-kind screen totals below
            // group screen leaves.
            screenglasscasementareaTotal = frames.Sum(frm => frm.OpeningScreenList.Sum(x => x.OpeningAreaConverter.CalcuArea()));
            compiler.Produce("纱扇开启位转换面积", screenglasscasementareaTotal);

            //纱扇开启各种类转换面积
            var openareaScreenConvertDict = new Dictionary<string, double>();
            // Screen leaves are grouped by open way description in the same way as the casements
            // in the summing branch.
            frames.SelectMany(o => o.ScreenLeafList).GroupBy(o => o.LeafOpenWay.GetDxDescription()).ForEach(
                o => {
                    if (openareaScreenConvertDict.ContainsKey(o.Key)) {
                        openareaScreenConvertDict[o.Key] = openareaScreenConvertDict[o.Key] + o.Sum(d => d.OpeningAreaConverter.CalcuArea());
                    } else {
                        openareaScreenConvertDict.Add(o.Key, o.Sum(d => d.OpeningAreaConverter.CalcuArea()));
                    }
                }
                );
            openareaScreenConvertDict.ForEach(o => compiler.Produce(o.Key + "纱扇开启位转换面积", o.Value));

            var foldingareaTotal = 0d;
            // Fold leaf converter areas are summed over every frame and produced as one folding
            // total.
            foldingareaTotal = frames.Sum(frm => frm.FoldLeafList.Sum(x => x.OpeningAreaConverter.CalcuArea()));
            compiler.Produce("折叠位转换面积", foldingareaTotal);
        }
        #endregion

    }
}
