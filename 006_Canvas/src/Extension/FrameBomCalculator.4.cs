using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CydeTo.DataTools;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using CydeTo;
using CydeTo.Extensions;
using Newtonsoft.Json;
using CydeTo.Time;
using NCalc;
using CydeTo.CCService;

namespace Canvas.Extension
{
    /// <summary>
    /// 框bom计算（处理保存，成品bom表格不应用该类，且当前唯一使用的地方是下单时）
    /// </summary>
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// 计算型材的配件
        /// </summary>
        private void CalcAddon(ProfileData pd, string pos, Compiler compiler, int count)
        {
            if (pd.cc_profile_addon == null || pd.cc_profile_addon.Count == 0)
                return;

            try
            {
                _outItemAddonList.AddRange(
                    pd.cc_profile_addon
                    .ToLookup(p => p.enable_condition)
                    .Where(kv => compiler.ParseCondition(
                        kv.Key,
                        "型材辅件",
                        string.Format("{0}/{1}", pd.name, pd.code), string.Format("{0}/{1}", kv.First().name, kv.First().code)
                        ))
                    .SelectMany(kv => kv)
                    .Where(x => string.IsNullOrEmpty(x.position) ||
                        (pos == "横" ? (x.position.Contains("上") || x.position.Contains("下")) :
                         pos == "竖" ? (x.position.Contains("左") || x.position.Contains("右")) :
                         x.position.Contains(pos))
                    )
                    .Select(x =>
                    {
                        string addonId = string.Empty;
                        string code = string.Empty;
                        double cost = 0.0;
                        if (x.addon_id != null)
                        {
                            var addon = AddonDataHelper.AddonDatas.FirstOrDefault(a => a.id == x.addon_id);
                            if (addon != null)
                            {
                                addonId = addon.addon_id;
                                cost = Convert.ToDouble(addon.cost);
                                code = addon.catelog;
                            }
                        }
                        double qty = Convert.ToDouble(compiler.ParseValue(x.quantity, true));

                        double price = Convert.ToDouble(compiler.ParseValue(x.price, true)) * qty * count;

                        return new OutitemAddonData
                        {
                            order_id = _currentOrder == null ? 0 : _currentOrder.id,
                            name = compiler.ParseName(x.Name),
                            spec = compiler.ParseName(x.Spec),
                            color = compiler.ParseName(x.Color),
                            quantity = qty * count,
                            unit = x.unit,
                            requirement = "",
                            note = string.IsNullOrEmpty(x.category) ? pd.profile_type.GetDescription() : x.category,
                            code = x.Code,
                            is_factory_install = x.is_factory_install,
                            cost = cost * qty * count,
                            price = price,
                            rebate_money = 0,
                            optimizerable = x.optimizerable,
                            addon_id = addonId,
                            type = code
                        };
                    })
                    .ToList()
                    );
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }

        /// <summary>
        /// 获取处理对应的备注字符串
        /// </summary>
        private string GetProcessingNote(IBar bar, string pos, Compiler compiler)
        {
            var pd = bar.ProfileData;

            if (bar.Owner is Leaf)
            {
                WindowCompilerHelper.ProduceLeafVar(compiler, (Leaf)bar.Owner);
            }
            else
            {
                var glass = bar.AllGrowables.OfType<Glass>().Where(g => g.GlassData != null);
                compiler.Produce("玻璃厚度", glass.Any() ? glass.Max(g => g.GlassData.thick) : 0);
            }

            var mull = bar as Mullion;

            if (mull != null)
            {
                pos = mull.IsHorizontal() ? "横" : "竖";

                compiler.Produce("连接信息", (mull.ContainerP1Bar is Mullion ? "梃" : "框") + (mull.ContainerP2Bar is Mullion ? "梃" : "框"));

                compiler.Produce(
                    "磨一头", (mull.ContainerP1Bar != null && mull.ContainerP1Bar.IsVisibility && mull.ContainerP2Bar != null && mull.ContainerP2Bar.IsVisibility && !(mull.P1.Y < mull.ContainerP1Bar.P1.Y)) ? "否" : "是"
                    );
            }
            else
            {
                compiler.Produce("连接信息", "框框");
            }
            compiler.Produce("切角", BarCutCondition.CutCondition(bar));

            if (pd == null || pd.cc_profile_processing == null || pd.cc_profile_processing.Count == 0)
                return "";

            compiler.Produce("对开玻扇", bar.UpGrowables.Any(g => g is DoubleLeaf) ? "带" : "不带");

            var frame = _designModel.WindowFrames.FirstOrDefault(x => x.Bars.Contains(bar));  //框
            if (frame != null)
            {
                frame.HandleBarDockingVar(bar, compiler);
                compiler.Produce("下框", frame.BottomBar.IsVisibility ? "带" : "不带");
            }
            else
            {
                var leaf = bar.Owner as Leaf; //扇
                if (leaf != null)
                {
                    frame = leaf.DockingFrame;
                    compiler.Produce("中横", "不带");
                    if (leaf is LeafWindow &&
                        ((LeafWindow)leaf).HorizontalBars.Any()
                        )
                    {
                        compiler.Produce("中横", "带");
                    }
                    if (leaf is ScreenLeaf &&
                        ((ScreenLeaf)leaf).HorizontalBars.Any()
                        )
                    {
                        compiler.Produce("中横", "带");
                    }
                    leaf.CalcHandleVar(pos, compiler);

                    var sash = frame.SashList.FirstOrDefault(s => s.LeafWindows.Contains(leaf) || s.ScreenLeafs.Contains(leaf));

                    if (sash != null)
                    {
                        var leafSashBar = sash.SashLeafBar;
                        var screenSashBar = sash.SashScreenBar;
                        //用途
                        if (leafSashBar.CollidBars.Contains(bar) || screenSashBar.CollidBars.Contains(bar))
                        {
                            compiler.Produce("用途", "碰支");
                        }
                        else if (leafSashBar.SideBars.Contains(bar) || screenSashBar.SideBars.Contains(bar))
                        {
                            compiler.Produce("用途", "光企");
                        }
                        else if (leafSashBar.OverlapBars.Contains(bar) || screenSashBar.OverlapBars.Contains(bar))
                        {
                            compiler.Produce("用途", "勾企");
                        }
                        else if (leafSashBar.UpBars.Contains(bar) || screenSashBar.upBars.Contains(bar))
                        {
                            compiler.Produce("用途", "上边");
                        }
                        else if (leafSashBar.DownBars.Contains(bar) || screenSashBar.downBars.Contains(bar))
                        {
                            compiler.Produce("用途", "下边");
                        }
                        //固定扇带不带

                        bool fixedLeaf = sash.LeafWindows.Any(o => o.LeafOpenWay == LeafOpenWay.FixedStyle);
                        compiler.Produce("固定扇", fixedLeaf ? "带" : "不带");

                        compiler.Produce("推拉轨道数量", sash.MaxTrackNo + 1);

                        compiler.Produce("轨道位置", leaf.TrackNo + 1);

                        compiler.Produce("纱扇", sash.ScreenLeafs.Count > 0 ? "带" : "不带");

                        compiler.Produce("玻扇位置", leaf.TrackNo == sash.MaxTrackNo ? "室内" : leaf.TrackNo == 0 ? "室外" : "占中");
                    }
                }
                //下框带不带
                var dock = bar.Owner != null ? bar.Owner as ICanDockToFrame : bar as ICanDockToFrame;

                if (dock != null && dock.DockingFrame != null)
                {
                    compiler.Produce("下框", dock.DockingFrame.BottomBar.IsVisibility ? "带" : "不带");
                }
                //内空
                //防盗结构是否带横料
                AntiTheftFrame anti = bar.Owner as AntiTheftFrame;
                if (anti != null && anti.AntiTheftBars != null)
                {
                    compiler.Produce("内空", anti.RightBar.LeftA - anti.LeftBar.RightA);
                    var b = anti.AntiTheftBars.FirstOrDefault(x => x.ProfileData == pd);
                    if (b != null)
                    {
                        if (anti.HoleHorizontalBar == b)
                        {
                            compiler.Produce("防盗条类型", "洞口横料");
                        }
                        else if (anti.HoleVerticalBars.Contains(b))
                        {
                            compiler.Produce("防盗条类型", "洞口竖料");
                        }
                        else if (anti.HoleSideHorizontalBar.Contains(b))
                        {
                            compiler.Produce("防盗条类型", "洞口边料");
                        }
                        else
                        {
                            compiler.Produce("防盗条类型", "横料");
                        }
                    }
                }
            }

            return GetProcessingNote(bar.ProfileData, pos, compiler);
        }

        /// <summary>
        /// 获取处理对应的备注字符串
        /// </summary>
        private string GetProcessingNote(ProfileData pd, string pos, Compiler compiler)
        {
            List<ProfileProcessing> notes;
            if (pd == null || pd.cc_profile_processing == null || pd.cc_profile_processing.Count == 0)
            {
                return "";
            }

            try
            {

                notes = pd.cc_profile_processing
                    .Where(
                        p =>
                            //位置条件
                            (
                                  (string.IsNullOrEmpty(p.position) || (
                                   pos == "横" ? (p.position.Contains("上") || p.position.Contains("下")) :
                                   pos == "竖" ? (p.position.Contains("左") || p.position.Contains("右")) :
                                   p.position.Contains(pos)))
                              )
                             &&
                             //公式条件
                             compiler.ParseCondition(
                                 p.enable_condition,
                                 "加工工艺",
                                 string.Format("{0}/{1}", pd.name, pd.code), string.Format("{0}", p.name)
                             )
                        )
                    .ToList();

                if (notes.Count > 0)
                {
                    return pos + "/" + string.Join("、", notes.Select(x => compiler.ParseName(x.name)));
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }

            return "";
        }
        private string GetBeadGlassNote(List<Glass> glasses, Bar bar, Bead bead)
        {
            string note = string.Empty;
            foreach (var g in glasses)
            {
                if (IsBarGlassBead(bar, g))
                {
                    if (!string.IsNullOrWhiteSpace(g.Mark))
                    {
                        note = string.Format("来自玻璃[" + g.Mark + "] 位置[" + bar.Position.GetDescription() + "]");
                    }
                    return note;
                }
            }
            return string.Empty;
        }


        private bool IsBarGlassBead(Bar bar, Glass glass)
        {
            if (bar.BarType != BarType.BeadH &&
                bar.BarType != BarType.BeadV &&
                bar.BarType != BarType.WindmillBead)
            {
                return false;
            }

            if (glass.DockingBead != null)
            {
                foreach (var b in glass.DockingBead.Bars)
                {
                    if (b == bar)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private string GetBeadFlyScreenNote(List<FlyScreen> flyScreen, Bar bar, Bead bead)
        {
            string note = string.Empty;
            foreach (var g in flyScreen)
            {
                if (IsBarFlyScreenBead(bar, g))
                {
                    if (!string.IsNullOrWhiteSpace(g.Mark))
                    {
                        note = string.Format("来自纱网[" + g.Mark + "] 位置[" + bar.Position.GetDescription() + "]");
                    }
                    return note;
                }
            }
            return string.Empty;
        }


        private bool IsBarFlyScreenBead(Bar bar, FlyScreen flyScreen)
        {
            if (bar.BarType != BarType.BeadH &&
                bar.BarType != BarType.BeadV &&
                bar.BarType != BarType.WindmillBead)
            {
                return false;
            }

            if (flyScreen.DockingBead != null)
            {
                foreach (var b in flyScreen.DockingBead.Bars)
                {
                    if (b == bar)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 不使用默认铝锭价格
        /// </summary>
        private bool IfUserAluingotPrice
        {
            get
            {
                return Program.CurrentUserEntity.Parameters.cc_useAluingotPrice;
            }
        }
        /// <summary>
        /// 铝锭价格
        /// </summary>
        private double AluingotPrice
        {
            get
            {
                if (!IfUserAluingotPrice)
                {
                    return 0;
                }
                return Program.CurrentUserEntity.Parameters.cc_aluingotPrice / 1000; //1000kg;
            }
        }
        private void _FillWallContainerItemBom(string frameId)
        {
            LogWriter.LogWrite("_FillWallContainerItemBom start");
            if (_designModel.WallContainer.ContainerType == ContainerType.None)
            {
                return;
            }

            Compiler compiler = GetCompiler(null);
            //计算包边
            _designModel.WallContainer.CalcContainer();
            ((IColorCaculator)_designModel.WallContainer).CalcColor(_colorInfo);
            _designModel.WallContainer.ContainerBars.ForEach(bar =>
            {
                SetBarColor(_colorInfo, bar.ProfileData, -1);
                //独立包套材料YS
                ParseOutitemBom(bar, null);
            });

            _designModel.WallContainer.CalcAuxBar(compiler, CalcAuxBar);

            LogWriter.LogWrite("_FillWallContainerItemBom end");
        }

        private async Task FillOutitemAddonDefault(IEnumerable<Frame> frames)
        {
            try
            {
                var defaultAddon = AddonDataHelper.GetDefaultAddonSolutionItemDatas();

                await Task.Run(() =>
                {
                    List<Task> tasks = new List<Task>();
                    foreach (var frame in frames)
                    {
                        Task task = _FillOutitemAddon(frame);
                    }
                    Task.WaitAll(tasks.ToArray());
                });
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
            }
        }

        private void RtnGlassByCustomerVip(ref List<Glass> glassList)
        {
            if (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 2)
            {
                var order = _orderAttrs.FirstOrDefault(o => o.label == "下单方式");
                if (order != null)
                {

                    if (order.value == "只下框")
                    {
                        glassList = glassList.Where(g => g.IsFixed).ToList();
                    }
                    else if (order.value == "只下扇")
                    {
                        glassList = glassList.Where(g => !g.IsFixed).ToList();
                    }
                }
            }
        }

        private async void FillOutItemGlass(Frame frame)
        {
            try
            {
                List<Glass> glassList;
                var process = await Task.Run(async () =>
                {
                    glassList = frame.AllGlasses.Where(glass => CydeTo.Number.GreatThan(glass.Height, 0)).ToList();

                    RtnGlassByCustomerVip(ref glassList);

                    var compiler = GetCompiler(null);

                    Dictionary<Glass, decimal> dictionary = new Dictionary<Glass, decimal>();

                    decimal big = 0;

                    foreach (Glass glass in glassList)
                    {

                        var processingNote = string.Empty;
                        var glassProcessingNote = string.Empty;
                        var lightAlloyGlassNote = string.Empty; //特殊工艺为铝槽的处理
                        var glassMark = string.Empty; //玻璃被标记的值，添加到了处理备注中
                        if (glass.ProfileData != null)
                        {
                            WindowCompilerHelper.ProduceGlassVar_v35652(compiler, glass);

                            compiler.Produce("包边处理", "不带");
                            compiler.Produce("镀膜处理", "不带");
                            #region 包边处理
                            if (glass.IfHandleEdge)
                            {
                                compiler.Produce("包边处理", "带");
                                compiler.Produce("先镀膜后包边", glass.IsPlateBeforeEdge);

                                processingNote += "，" + GetGlassEdgeBarHandleNote(glass, compiler);
                            }
                            else
                            {
                                //无包边处理，设为空值
                                compiler.Produce("包边处理方向", "");
                                compiler.Produce("包边处理边", "");
                                compiler.Produce("包边处理类型", "");
                                compiler.Produce("包边处理加工类型", "");
                            }
                            #endregion
                            #region 镀膜处理
                            if (glass.IfPlate)
                            {
                                compiler.Produce("镀膜处理", "带");
                                processingNote += "，" + glass.PlatingCategory + "镀膜 数量" + glass.PlatingCount;
                            }

                            #endregion
                            glassProcessingNote = GetGlassProcessingNote(glass.ProfileData, compiler);
                            processingNote += "，" + glassProcessingNote;
                        }

                        lightAlloyGlassNote = GetLightAlloyGlassNote(glass.ProfileData, // 获取特殊工艺玻璃铝槽在某个位置的备注
                            frame.BarCutDatas.Select(x => x.ProfileData).ToList(),
                            frame.BarCutDatas
                            , compiler);

                        //处理事项结束
                        if (!string.IsNullOrEmpty(lightAlloyGlassNote))
                        {
                            processingNote += "，" + lightAlloyGlassNote;
                        }

                        bool itemClear = false;
                        int valueId = 0;
                        if (glass.ProfileData != null)
                        {
                            var value = await _WholeServiceClient.GetClearValueData(new TQPagination
                            {
                                Conditions = new List<TQPaginationCondition>
                                {
                                    new TQPaginationCondition
                                    {
                                     ColumnId="type",
                                     OpreatorType=OpreatorType.Equal,
                                      Values=new object[]{101}
                                    }
                                }
                            });


                            if (value.Total > 0)
                            {
                                foreach (var item in value.Rows)
                                {
                                    var fo = item.GetFormulaOrDefault();
                                    if (!string.IsNullOrEmpty(fo))
                                    {
                                        if (compiler.ParseCondition(fo, ""))
                                        {
                                            itemClear = true;
                                            valueId = item.value;
                                            LocalLog.LogHelper.LogMessage($"ok,{valueId},value:{item.name}");
                                            break;
                                        }
                                    }
                                }

                                if (!itemClear)
                                {
                                    valueId = value.Rows[0].value;
                                }
                            }

                        }

                        float weightValue = 0;
                        //条码区域：
                        string barCodeNote = string.Empty;
                        if (itemClear)
                        {
                            weightValue = 0;
                            //条码区域：
                            barCodeNote = "条码区域";//无
                        }
                        else
                        {
                            decimal volumn = 0;
                            var bars = frame.BarCutDatas.Where(x => x.GrowableData.ID == glass.ID).ToList();
                            GetRowGlassSize(glass, compiler);
                            String cachKey = "";
                            foreach (var rowBar in bars)
                            {
                                if (rowBar.ProfileData != null)
                                {
                                    cachKey += rowBar.ProfileData.code;

                                    if (rowBar.ColorItem != null)
                                    {
                                        cachKey += "_" + rowBar.ColorItem.paint_no;
                                    }

                                }
                                else
                                {
                                    cachKey += glass.GlassData.code;
                                    if (glass.ColorItem != null)
                                    {
                                        cachKey += glass.ColorItem.paint_no;
                                    }
                                    cachKey += GetSpecNote(glass.GlassData.thick, glass.GlassData.code, compiler);

                                }
                                var weightTmp = rowBar.ProfileData.GetPosWeight(compiler, rowBar.Position, CommonValue.GetProfileWeightPositionString);
                                weightValue = weightValue + weightTmp;
                                var canCalcVolumn = CalcRowOutitem_v36157(compiler, _designModel, rowBar, glass.ID, cachKey);
                                if (canCalcVolumn)
                                {
                                    if (rowBar.ProfileData.unit == "M2")
                                    {

                                        if (CydeTo.Number.GreatThan(rowBar.ProfileData.LengthA, 0))
                                        {
                                            volumn += rowBar.ProfileData.LengthA * weightTmp;
                                        }
                                        else
                                        {
                                            volumn += (decimal)rowBar.Height * rowBar.ProfileData.s_height * weightTmp;
                                        }
                                    }
                                    else if (string.IsNullOrEmpty(rowBar.ProfileData.length_formula))
                                    {
                                        volumn += ((decimal)rowBar.Height + rowBar.ProfileData.cut_length) * weightTmp;
                                    }
                                }
                            }
                            //条码区域：
                            barCodeNote = "玻扇";//其它
                            string cutName = "";
                            if (glass.ProfileData != null)
                            {
                                cutName = compiler.ParseName(glass.ProfileData.cut_name);
                            }
                            if(!string.IsNullOrEmpty(cutName))
                            {
                                barCodeNote = cutName;
                            }
                            weightValue = CydeTo.Number.Normal(weightValue * (float)volumn);
                        }




                        var data = new OutitemData
                        {
                            order_id = _currentOrder == null ? 0 : _currentOrder.id,
                            name = compiler.ParseName("玻璃"),
                            spec = compiler.ParseName(""),
                            color = compiler.ParseName(""),
                            quantity = 1,
                            unit = "个",
                            note = processingNote,
                            requirement = "",
                            length = glass.RealWidth,
                            width = glass.RealHeight,
                            price = 0,
                            cost = 0,
                            rebate_money = 0,
                            weight = weightValue,
                            code = glass.ProfileData == null ? "" : glass.ProfileData.code,
                            //条码区域：
                            barcode_note = barCodeNote,
                            clear_itemData = itemClear,
                            value_id = valueId
                        };

                        dictionary.Add(glass, (decimal)weightValue);

                        big += (decimal)weightValue;
                    }

                    return new
                    {
                        BigWeight = big,
                        AveragePrice = frame.Customer == null
                                    ? 0
                                    : (double)frame.Customer.AveragePrices.Glass,
                        Dictionary = dictionary
                    };
                });

                //操作UI
                foreach (var kv in process.Dictionary)
                {
                    CalcOutitemPriceByGrowable(
                        frame.CCOrder.isMeasure
                        , frame.Customer
                        , 0.0
                        , CCCalc.Numbers.Normal((decimal)(kv.Key.Design.FrameWidth * kv.Key.Design.FrameHeight / 1000000))
                        , process.BigWeight
                        , (decimal)process.AveragePrice
                        , kv.Value
                        , frame.ID
                        , kv.Key.ID
                        , null
                        );
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }

        private async Task _FillOutitemAddon(Frame frame)
        {
            try
            {
                var task = Task.Run(() =>
                {
                    List<OutitemAddonData> items = _outItemAddonList.Where(x => x.FrameId == frame.ID).ToList();
                    Compiler compiler = GetCompiler(null);

                    if (frame.CCOrder.frame_category == 2)
                    {
                        CalcCornerAddon(frame, 0, compiler, 4, "//");
                    }
                    else
                    {
                        if (frame.Design.PackType != 4 && frame.Design.PackType != 5 && frame.Design.PackType != 6)
                        {
                            foreach (var b in frame.Bars)
                            {
                                var bar = b as Bar;
                                if (bar != null && (bar.BarType == BarType.BindTopH || bar.BarType == BarType.BindTopV) && (frame.Design.PackType > 3 && frame.Design.PackType < 7))
                                    continue;
                                CalcAddon(bar.ProfileData, ((IPosObject)bar).PositionString, compiler, 1);
                            }
                        }
                        else
                        {
                            if (frame.BottomBar != null)
                                CalcAddon(frame.BottomBar.ProfileData, ((IPosObject)frame.BottomBar).PositionString, compiler, 1);
                            if (frame.TopBar != null)
                                CalcAddon(frame.TopBar.ProfileData, ((IPosObject)frame.TopBar).PositionString, compiler, 1);
                        }
                        if (frame.Design.PackType == 2 && frame.FillLeaf)
                        {
                            frame.FillLeaf = false;
                        }
                        foreach (var s in frame.SashList)
                        {
                            if (s.HasRailAllocateDrawLeaf)
                            {
                                var bar = s.LeafSashBar;
                                if (bar != null)
                                    CalcAddon(bar.ProfileData, ((IPosObject)bar).PositionString, compiler, 1);
                            }
                        }
                    }

                    return items;
                });
#if DEBUG
                LogWriter.LogWrite("******FillOutitemAddon_START******");
                DevExpress.Utils.WaitDialogForm wait = new DevExpress.Utils.WaitDialogForm("加载六性辅件中...");
                wait.ShowInTaskbar = false;
                wait.LookAndFeel.SkinName = Program.CurrentUserEntity.UISkin;
                wait.TopMost = true;
                wait.Owner = CydeTo.Program.MainForm;
                LogWriter.LogWrite("frame.Code" + frame.Code + "******开始CalcAddon ");
                wait.ShowWaitForm();
                (await task).ForEach(outitem =>
                {
                    FillOutitemAddon(frame, outitem);
                });
                wait.CloseWaitForm();
                LogWriter.LogWrite("******end FillOutitemAddon******");
                string logStr = "**InsertOutitemAddon Start** macselect:" + CydeTo.Program.CurrentOrg.mac_service_address + ";logok:" + CydeTo.Program.CurrentOrg.use_cm_log_service_address;
                LogWriter.LogWrite(logStr);
#else
                foreach(var item in (await task))
                {
                    FillOutitemAddon(frame, item);
                }
#endif
            }
            catch (Exception ex)
            {
                CydeTo.Time.LogWriter.LogError(ex);
                XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
            }

        }

        private void CompileAddonByDefault(
            Compiler compiler,
            IEnumerable<AddonSolutionItemData> items)
        {
            if (items == null)
            {
                return;
            }

            //其他配件
            List<AddonSolutionItemData> temp = items.Where(ai => ai.calc_method == AddonItemCalcMethod.FormulaDefault &&
                ai.category != AddonType.SixSystemFinishGroup.GetDescription()
            ).ToList();
            foreach (var item in temp)
            {
                if (!CompileAddon(compiler, item))
                {
                    break;
                }
            }
            //六性辅件
            temp = items.Where(ai => ai.calc_method == AddonItemCalcMethod.FormulaDefault &&
                ai.category == AddonType.SixSystemFinishGroup.GetDescription()
            ).ToList();
            foreach (var item in temp)
            {
                CompileAddonGroup(compiler, item);
            }
        }
    }

}
