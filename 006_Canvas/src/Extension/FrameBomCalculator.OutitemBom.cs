/*
 * Fills the quote BOM for one frame, and the default addon materials for a set of frames.
 * _FillOutitemBom colors a frame's bars and adds color-calculator values into matching
 * _outItemBomList rows. It then runs bars, aux bars and glass through one compiler. On the
 * design's last window frame it also adds couple-object lengths and the auxiliary frame's bars.
 * FillOutitemAddonDefault compiles the addon solution items tied to the frames, then merges
 * duplicate rows in _outItemAddonList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo;
using CydeTo.DataTools;
using Canvas.MyDrawTools;
using Helper;
using System.Collections;
using CydeTo.MathUtil;
using System.Collections.Concurrent;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        #region Frame-->Bom
        /// <summary>
        /// 为单个型材框填充报价单
        /// </summary>
        /// <remarks>填充报价单的基础</remarks>
        /// <param name="color"></param>
        /// <param name="frame"></param>
        public async System.Threading.Tasks.Task _FillOutitemBom(IColorInfo color, Frame frame)
        {
            // Sets color info on each calculator and adds its value to every BOM row whose object
            // type, color, rationale and production method all match the resolved color; a
            // calculator that matches no row adds nothing.
            Action<IColorCaculator> calColor2 = c =>
            {
                IColorInfo myColor;
                c.SetColorInfo(color, out myColor);
                _outItemBomList.ForEach(delegate(OutitemBomData bom)
                {
                    if (c.ObjType == bom.obj_type.Value && myColor.Color == bom.color && myColor.Rationale == bom.rationale && myColor.Method == bom.produce_method)
                    {
                        bom.total_length += c.GetValue();
                    }
                });
            };
            // Only resolves couple-object colors for this frame; their lengths are summed into the
            // BOM once, on the last frame.
            Action<ICoupleObject> co = o =>
            {
                IColorInfo myColor;
                o.SetColorInfo(color, out myColor);
            };
            CydeTo.Time.LogWriter.LogWrite("_FillOutitemBom start");
            #region 报价
            var barsInFrame = frame.GetBarsInFrame2();

            try
            {
                var compiler = GetCompiler();
                frame.CalcColor(color, barsInFrame);
                frame.CalcColor(color);
                frame.ColorCaculators.ForEach(calColor2);
                _designModel.CoupleObjects.ForEach(co);

                // True when an order attribute 总框双色 has value 是; the compiler receives 是 or 否.
                var isDoubleColor = _orderAttrs.Any(a => a.name == "总框双色" && a.value == "是")
                    && _orderAttrs.Any(a => a.name == "总框双色" && a.value == "是");
                compiler.Produce("是否双色", isDoubleColor ? "是" : "否");
                // Awaited before the bar, BOM and aux-bar steps below, which all share this
                // compiler.
                await PrepareVarData(compiler, frame);
                frame.SashList.ForEach(s => IfUsePaifengTask(s));

                barsInFrame.ForEach(o => o.SetNumResult(compiler));
                CalculateBoms(compiler, frame);
                frame.PrepareAuxVariables(compiler);

                var auxCollector = frame.AuxBarCaculators;

                auxCollector.ForEach(a => a.SetFormula(compiler));
                // Order attributes are loaded after the aux formulas are set and before CalcAuxBar
                // evaluates them.
                compiler.InitOrderAttr(_orderAttrs);
                frame.CalcAuxBar(compiler, CalcAuxBar);

                var glass = frame.GlassList;
                // The glass list is passed by ref, so the list used next may differ from
                // frame.GlassList.
                RtnGlassByCustomerVip(ref glass);
                glass.ForEach(o => o.SetNumResult(compiler));

                // Design-wide parts are added once, when the last window frame is filled; every
                // other frame skips this block.
                if (frame == _designModel.WindowFrames.Last())
                {
                    #region
                    // A separate compiler, not the one already filled for this frame.
                    var lastCompiler = GetCompiler();

                    Action<ICoupleObject> equipColorCoupleObject = c =>
                    {
                        IColorInfo myColor;
                        c.SetColorInfo(color, out myColor);
                        _outItemBomList.ForEach(delegate(OutitemBomData bom)
                        {
                            // Here rows match on code and on the object's own color, not on object
                            // type.
                            if (c.ObjType == bom.code && c.Color == bom.color && myColor.Rationale == bom.rationale && myColor.Method == bom.produce_method)
                            {
                                // A circle-length object adds its length once; otherwise the
                                // length is multiplied by the row count, so length 1200 with count
                                // 2 adds 2400.
                                if (c.CircleLength)
                                {
                                    bom.total_length += c.Length;
                                }
                                else
                                {
                                    bom.total_length += c.Length * bom.count;
                                }
                                // Area is recomputed from the running total in metres: a total of
                                // 2500 with Size 0.06 gives 2.5 × 0.06 = 0.15.
                                bom.area = bom.total_length / 1000 * c.Size;
                                bom.cir_seg_corner += c.ExstrudedQuantity;
                            }
                        });
                    };
                    _designModel.CoupleObjects.ForEach(equipColorCoupleObject);

                    var auxFrame = _designModel.AuxFrame;
                    if (auxFrame.AuxBars.Count > 0)
                    {
                        auxFrame.CalcColor(color);

                        //计算辅助框的颜色对象
                        auxFrame.AuxBars.ForEach(bar =>
                        {
                            // Uses the _colorInfo field, not the color parameter.
                            SetBarColor(_colorInfo, bar.ProfileData, -1);
                            ParseOutitemBom(bar, lastCompiler);
                        });

                        auxFrame.CalcAuxBar(lastCompiler, CalcAuxBar);
                    }

                    #endregion
                }
            }
            catch (Exception e)
            {
                // The failure is shown in a message box titled with the vendor name and is not
                // rethrown, so the end log line is still written.
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, CydeTo.Program.Vendor);
            }
            #endregion

            CydeTo.Time.LogWriter.LogWrite("_FillOutitemBom end");
        }
        #endregion

        #region Bom

        /// <summary>
        /// 异步：Bom单默认辅料计算。
        /// </summary>
        /// <remarks>
        /// Bom单默认辅料计算为先获取Bom单默认辅料和联动辅料
        /// 然后比较数据并返回计算后增加的Bom单默认辅料和联
        /// 动辅料。
        /// </remarks>
        /// <param name="frames">获取框集合</param>
        /// <returns>返回异步任务。</returns>
        public async System.Threading.Tasks.Task FillOutitemAddonDefault(IEnumerable<Frame> frames)
        {
            CydeTo.Time.LogWriter.LogWrite("FillOutitemAddonDefault start");
            // Null or empty input returns after the start log, with no end log.
            if (frames == null || frames.ToList().Count == 0)
                return;
            // Frames with an id of zero or less contribute no addon solution.
            var addonSolutionIds = frames.ToList().ConvertAll(f => f.AddonSolutionId).Where(a => a > 0).ToList();
            List<AddonSolutionItemData> addonSolutionItems = null;
            var helper = new AddonSolutionItemHelper();
            // All work happens in the load-completed handler, and the method awaits what the
            // handler started. Items are filtered from the helper's static data once loading
            // finishes.
            Func<System.Threading.Tasks.Task> fillAddons = async delegate ()
            {
                addonSolutionItems = AddonSolutionItemHelper.AddonSolutionItemDatas.Where(o => addonSolutionIds.Contains(o.addon_solution_id)).ToList();
                if (addonSolutionItems.Any())
                {
                    var compiler = GetCompiler(frames);
                    // Counts all of the design's window frames, not only the frames passed in.
                    compiler.Produce("框数量", _designModel.WindowFrames.Count);
                    await PrepareVarData(compiler, null);

                    CompileAddonByDefault(compiler, addonSolutionItems);
                    // Rows with the same name, color, code, spec, type, factory-install flag and
                    // frame guid collapse into one row.
                    _outItemAddonList = _outItemAddonList
                        .GroupBy(addon => new { addon.name, addon.color, addon.code, addon.spec, addon.type, addon.is_factory_install, addon.frame_guid })
                        .Select(g =>
                        {
                            // The first row's other fields are kept through a shallow copy;
                            // quantity, cost, price and rebate money are summed.
                            var merged = CopyHelper.ShallowCopyEntity<OutitemAddonData>(g.First());
                            merged.quantity = g.Sum(b => b.quantity);
                            merged.cost = g.Sum(b => b.cost);
                            merged.price = g.Sum(b => b.price);
                            merged.rebate_money = g.Sum(b => b.rebate_money);
                            // Notes are split on '+', deduplicated and rejoined, so notes 'A+B'
                            // and 'B' become 'A+B'.
                            merged.note = string.Join("+", g.SelectMany(b => b.note.Split('+')).Distinct());
                            return merged;
                        })
                        .ToList();
                    // Logged only when matching items were found.
                    CydeTo.Time.LogWriter.LogWrite("FillOutitemAddonDefault end");
                }
            };
            System.Threading.Tasks.Task addonTask = null;
            // The handler stores the task it starts, so the method can await it once loading
            // returns.
            helper.OnLoadDataCompleted += () => addonTask = fillAddons();
            await helper.LoadData(false);
            // If loading finishes without raising the event, no addons are computed and the method
            // returns.
            if (addonTask != null)
                await addonTask;
        }
        #endregion
    }
}
