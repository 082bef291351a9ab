/*
 * Turns each frame's script data into order output lists: seal and glass gasket addons, tag
 * records and process-step piece prices. Each step builds an expression compiler from the frames
 * and loads window variables into it. For each item it sets item variables, then compiles or
 * evaluates formulas into the shared addon, tag and step-price lists. The tag step reads the BOM,
 * glass and addon lists as window variables, so whatever those lists hold when it runs is what its
 * formulas see.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;
using System.Windows;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MathUtil;
using CydeTo.Time;
using Helper;
using NCalc;
using NCalc.Domain;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// Runs only when a gasket list is loaded and the user's auto-match-bead option is on;
        /// nothing in the body is awaited, so it completes synchronously. When the option is off,
        /// neither the start nor the end message is logged.
        /// </summary>
        private async void _FillOutitemGasket(Frame frame)
        {
            LogWriter.LogWrite("_FillOutitemGasket start");
                if (GasketDataHelper.GasketList != null && CydeTo.Program.CurrentUserEntity.Parameters.cc_autoMatchBead){
// The series-filtered seal list is cached on the first call and reused for later frames. If the
// frame has no series, the cache stays null and no seal gaskets are added.
if (_sealedGasketList == null) { 
 var series = frame.Series; if (series != null) { this._sealedGasketList = (from x in GasketDataHelper.GasketList where x.series_id == (int?)series.id && x.type == GasketType.Sealings select x).ToList<CydeTo.DataTools.GasketData>(); }; }
			    var compiler = GetCompiler();
                WindowCompilerHelper.ProduceWindowVar(compiler, new List<Frame> { frame });
                if (_sealedGasketList != null && _sealedGasketList.Count > 0)
                {
                    foreach (GasketData gasketData in _sealedGasketList)
                    {
						 // Every seal gasket of the series is compiled against this frame's
						 // variables, whatever the glass layout.
						 CompilerGasketToOutitemAddon(compiler, gasketData);
                    }
                }

                foreach (Glass glass in frame.GlassList)
                {
                    // Bead glazing path: needs bead and big-face gasket data and no glass gasket.
                    // Both perimeters are 2 × (height + width); for example, 1000 by 600 gives
                    // 3200.
                    if (glass.HasBead && glass.BeadGasketData != null && glass.BigFaceGasketData != null &&
                        glass.GlassGasketData == null)
                    {
						compiler.Produce("压线周长", (glass.DockingBead.ActualHeight + glass.DockingBead.ActualWidth) * 2);
                    compiler.Produce("玻璃周长", (glass.ActualHeight + glass.ActualWidth) * 2);
                        // If the big-face gasket yields nothing, continue skips the bead gasket
                        // for this glass.
                        if (!CompilerGasketToOutitemAddon(compiler, glass.BigFaceGasketData))
                            continue;

                        if (!CompilerGasketToOutitemAddon(compiler, glass.BeadGasketData))
                            continue;
                    }



                    // Glass-gasket path. It excludes the bead path above, since that one needs
                    // GlassGasketData to be null.
                    if (glass.GlassGasketData != null)
                    {
                        compiler.Produce("压线周长", (glass.DockingBead.ActualHeight + glass.DockingBead.ActualWidth) * 2);
                    compiler.Produce("玻璃周长", (glass.ActualHeight + glass.ActualWidth) * 2);
                        CompilerGasketToOutitemAddon(compiler, glass.GlassGasketData);
                    }
                    
                }
                // Regroups the entire addon list, not just this frame's additions, so repeated
                // calls keep merging. Rows equal in name, colour, code, spec, factory-install flag
                // and frame guid collapse into one; quantities 3 and 2 become 5.
                _outItemAddonList = _outItemAddonList.GroupBy(addonData => new
                {
                    addonData.name,
                    addonData.color,
                    addonData.code,
                    addonData.spec,
                    addonData.is_factory_install,
                    addonData.frame_guid
                }).Select(g =>
                {
                    // The first row of each group is shallow-copied, so the summed quantity is set
                    // on the copy and the original row is left unchanged.
                    var addonData = CopyHelper.ShallowCopyEntity(g.First());
                    addonData.quantity = g.Sum(b => b.quantity);
                    return addonData;
                }).ToList();
                LogWriter.LogWrite("_FillOutitemGasket end");
                return;
            }
            
            
        }

        private async System.Threading.Tasks.Task _FillTag(List<Frame> frames)
        {
            LogWriter.LogWrite("_FillTag start");
            int index = 0;
            // Each frame's ScriptInfo lookup is awaited in turn, so its tags are added in frame
            // order, before the whole-order and connector tags below.
            foreach (var frame in frames)
            {
                // One-based frame counter, used to label tags as "<code>-1", "<code>-2" and so on.
                index++;
                var compiler = GetCompiler(new List<Frame> { frame });
                // Loads the order attributes and the current BOM, glass and addon lists as
                // variables, with null lists passed as empty. A second call then adds the
                // frame-only variables.
                WindowCompilerHelper.ProduceWindowVar(compiler, new List<Frame> { frame }, _orderAttrs, _outItemBomList ?? new List<OutitemBomData>(), _outItemGlassList ?? new List<OutitemGlassData>(), _outItemAddonList ?? new List<OutitemAddonData>());
                WindowCompilerHelper.ProduceWindowVar(compiler, new List<Frame> { frame });
                ScriptInfoData scriptInfoData = await ScriptInfoDataHelper.GetScriptInfoById(frame.ScriptId);
                if (scriptInfoData != null && scriptInfoData.Tags != null && scriptInfoData.Script != null)
                {
                    // Out-diameter tags are excluded here because the order-level script handles
                    // them once for all frames below.
                    List<ScriptTagData> tags = scriptInfoData.Tags.Where(t => t.calculation != CalculationType.OutDiameter).ToList();
                    for (var i = 0; i < tags.Count; i++)
                    {
                        var tag = tags[i];
                        // Only the All, Leaf and ScreenLeaf kinds produce per-frame tags; any
                        // other calculation kind is skipped.
                        switch (tag.calculation)
                        {
                                case CalculationType.All:
                                CompilerFrame(frame, compiler);
                                // The tag is looked up on the frame's own script and is
                                // compiled against that script.
                                var outItemTagData = CompileAndOutputTagData(compiler, tag, scriptInfoData.Script, _count, $"{_cc_code}-{index}", frame.Guid);
                                if (outItemTagData != null) _outItemTagDatas.Add(outItemTagData);
                                break;

                                case CalculationType.Leaf:
                                // Leaf variables are overwritten on the shared compiler for each
                                // leaf, so each leaf gives its own tag record; a frame with no
                                // leaves gives none.
                                frame.LeafWindowList.ForEach(lf =>
                                {
                                    WindowCompilerHelper.ProduceLeafVar(compiler, lf);
                                    var outItemBigTagData = CompileAndOutputTagData(compiler, tag,
                                        scriptInfoData.Script, _count, $"{_cc_code}-{index}", frame.Guid);
                                    if (outItemBigTagData != null) _outItemTagDatas.Add(outItemBigTagData);
                                });
                                break;
                                case CalculationType.ScreenLeaf:
                                frame.ScreenLeafList.ForEach(slf =>
                                {
                                    WindowCompilerHelper.ProduceLeafVar(compiler, slf);
                                    var outItemBigTagData = CompileAndOutputTagData(compiler, tag,
                                        scriptInfoData.Script, _count, $"{_cc_code}-{index}", frame.Guid);
                                    if (outItemBigTagData != null) _outItemTagDatas.Add(outItemBigTagData);
                                });
                                break;
                            }
                    }
                }
            }
            // Order-level tags use the order's own script and a compiler built over all frames,
            // not a frame's script.
            if (_scriptInfoData != null && _scriptInfoData.Tags != null && _scriptInfoData.Script != null)
            {
                var compiler = GetCompiler(frames);
                WindowCompilerHelper.ProduceWindowVar(compiler, frames, _orderAttrs, _outItemBomList ?? new List<OutitemBomData>(), _outItemGlassList ?? new List<OutitemGlassData>(), _outItemAddonList ?? new List<OutitemAddonData>());
                List<ScriptTagData> tags = _scriptInfoData.Tags.Where(t => t.calculation == CalculationType.OutDiameter).ToList();
                foreach (ScriptTagData tag in tags)
                {
                   // Each out-diameter tag is compiled once for the whole order.
                   var outItemBigTagData = CompileAndOutputTagData(compiler, tag, _scriptInfoData.Script, _count, "整体");
                   if (outItemBigTagData != null) _outItemTagDatas.Add(outItemBigTagData);
                }
                var coupleTags = _scriptInfoData.Tags.Where(t => t.calculation == CalculationType.Couple).ToList();
                // Each couple tag runs once per connector object in the design; with no
                // connectors, none are produced.
                foreach (var tag in coupleTags)
                {
                    if (_designModel.CoupleObjects != null && _designModel.CoupleObjects.Count > 0)
                    {
                        _designModel.CoupleObjects.ForEach(couple =>
                        {
                            // The compiler is shared across connectors, so every variable is set
                            // on each pass to keep values from the previous connector from
                            // carrying over.
                            compiler.Produce("连接件类型", couple is Couple ? "拼料" : "转角料");
                            if (couple is Couple)
                            {
                                // The length goes into only one of the two length variables by
                                // object kind, and the other is set to 0. A 1500 long Couple sets
                                // connector length 1500 and corner length 0.
                                compiler.Produce("连接件长度", couple.ActualLength);
                                compiler.Produce("转角长度", 0);
                            }
                            else
                            {
                                compiler.Produce("连接件长度", 0);
                                compiler.Produce("转角长度", couple.ActualLength);
                            }

                            // Corner angles are stored as absolute values, so -90 becomes 90.
                            // Non-corner objects get -1 as the angle.
                            compiler.Produce("转角度数", (couple is Corner)? Math.Abs(((Corner) couple).CornerAngle):-1);

                            if (couple.ProfileData != null)
                            {
                                compiler.Produce("连接件宽度", couple.ProfileData.big_face);
                                compiler.Produce("连接件单价", couple.ProfileData.price);
                                compiler.Produce("连接件名称", couple.ProfileData.name);
                                compiler.Produce("连接件编码", couple.ProfileData.code);
                            }
                            else
                            {
                                // Without profile data, width and price default to 0 and name and
                                // code to empty strings.
                                compiler.Produce("连接件宽度", 0);
                                compiler.Produce("连接件单价", 0);
                                compiler.Produce("连接件名称", "");
                                compiler.Produce("连接件编码", "");
                            }
                            var outItemBigTagData = CompileAndOutputTagData(compiler, tag, _scriptInfoData.Script, _count, "连接件");
                            if (outItemBigTagData != null) _outItemTagDatas.Add(outItemBigTagData);
                        });
                    }
                }
            }
            LogWriter.LogWrite("_FillTag end");
        }

        private async Task _FillProcessStepPrice(List<Frame> frames)
        {
            LogWriter.LogWrite("_FillProcessStepPrice start");
            var compiler = GetCompiler(frames);
            if (_scriptInfoData != null && _scriptInfoData.ScriptProcessStepPriceData != null &&
                _scriptInfoData.Script != null)
            {
                // Rows whose disable flag is null or false are kept; only rows set to true are
                // dropped.
                var processStepPrices =
                    _scriptInfoData.ScriptProcessStepPriceData.Where(o =>
                        o.disable == null || o.disable == false)
                        .ToList();
                foreach (ScriptProcessStepPriceData processStepPrice in processStepPrices)
                {
                    // The three values start at 0 and keep that value when their formula fails.
                    // The error is shown in a message box and the loop goes on.
                    double son_count = 0;
                    double step_price = 0;
                    double quantity = 0;
                    try
                    {
                        // Each formula result is converted to double and rounded to two decimals,
                        // so 3.456 becomes 3.46.
                        son_count = MyMath.Round(Convert.ToDouble(compiler.ParseValue(processStepPrice.son_count,true)),2);
                    }
                    catch (Exception e)
                    {
                        XtraMessageBox.Show(string.Format("分单公式：{0}\r\n数量：{1}运行出错\r\n请修正公式", processStepPrice.step_name, processStepPrice.son_count),
                            CydeTo.Program.Vendor);
                    }
                    try
                    {
                        step_price = MyMath.Round(Convert.ToDouble(compiler.ParseValue(processStepPrice.step_price,true)),2);
                    }
                    catch (Exception e)
                    {
                        XtraMessageBox.Show(string.Format("分单公式：{0}\r\n环节计件价格：{1}运行出错\r\n请修正公式", processStepPrice.step_name,
                                processStepPrice.step_price),
                            CydeTo.Program.Vendor);
                    }
                    try
                    {
                        quantity = MyMath.Round(Convert.ToDouble(compiler.ParseValue(processStepPrice.quantity,true)),2);
                    }
                    catch (Exception e)
                    {
                        XtraMessageBox.Show(string.Format("分单公式：{0}\r\n环节数量价格：{1}运行出错\r\n请修正公式", processStepPrice.step_name,
                                processStepPrice.quantity),
                            CydeTo.Program.Vendor);
                    }
                    bool disable = false;
                    try
                    {
                        // A condition that evaluates false marks the row disabled. If evaluation
                        // throws, the row stays enabled.
                        disable =
                            !compiler.ParseCondition(processStepPrice.condition, "公式计件工资", _scriptInfoData.Script.name,
                                processStepPrice.step_name);
                    }
                    catch (Exception e)
                    {
                        XtraMessageBox.Show(e.Message, CydeTo.Program.Vendor);
                    }
                    


                    // Parameter data is loaded again, with an await, on every row of the loop.
                    var paramData = new ParamDataHelper();
                    await paramData.LoadData();
                    var sonParam = paramData.ParamData.Where(x => x.group == "son_order_step").FirstOrDefault<ParamData>();
                    // Defaults to 2 when no son_order_step parameter exists; otherwise the
                    // parameter's item text is parsed as an integer.
                    int reportType = 2; // 报表方式1=按门窗算报表数量；2=按订单颗粒度算报表数量

                    if (sonParam != null)
                    {
                        reportType = int.Parse(sonParam.item);
                    }

                    var processStepPriceData = new ProcessStepPriceData
                    {
                        photo_id = _scriptId,
                        step_id = processStepPrice.step_id,
                        step_name = processStepPrice.step_name,
                        step_price = step_price.ToString("0.##"),
                        quantity = quantity.ToString("0.##"),
                        money =
                            MyMath.Round(step_price * quantity, CydeTo.Program.CurrentUserEntity.Parameters.cc_amountDecimalPlaces),
                        disable = disable,
                        line = processStepPrice.line,
                        son_count = reportType == 1? son_count: _count,
                        tag_name = processStepPrice.tag_name
                    };

                    _processStepPriceDatas.Add(processStepPriceData);
                }
            }
            LogWriter.LogWrite("_FillProcessStepPrice end");
        }
    }
}
