/*
 * Builds the processing-note text and accessory rows that the frame BOM attaches to each bar when
 * an order is placed. For a bar, the IBar overload of GetProcessingNote first loads the shared
 * Compiler with variables about the bar's surroundings: leaf or glass thickness, mullion
 * connections, sash role, tracks and anti-theft role. The ProfileData overload then keeps the
 * profile's processing rules whose position and compiled condition match, and joins their names.
 * CalcAddon filters profile addons the same way and appends priced rows to _outItemAddonList.
 * Other helpers build bead notes from glass or fly-screen marks, give the ingot price, fill
 * wall-container bars, filter glass by order mode and compile default addon items.
 */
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
            // A profile with no addons appends nothing.
            if (pd.cc_profile_addon == null || pd.cc_profile_addon.Count == 0)
                return;

            // ToList builds the whole list before AddRange runs, so if any step throws, no rows
            // from this call are appended; the error is only shown in a message box.
            try
            {
                // Grouping by enable_condition means each distinct condition is parsed once. The
                // first addon in a group gives the label passed to the compiler. The position
                // filter accepts an empty position. "横" accepts positions containing 上 or 下, and
                // "竖" accepts 左 or 右; any other pos is a substring match, so pos "横" keeps an
                // addon positioned "上左".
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
                        // If addon_id is null or has no match in AddonDataHelper.AddonDatas, the
                        // row keeps an empty addon id and type and a cost of 0.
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
                        // The quantity formula gives the amount per bar, and count scales it. With
                        // quantity 2, price 5, catalogue cost 4 and count 3, the row gets quantity
                        // 6, price 30 and cost 24.
                        double qty = Convert.ToDouble(compiler.ParseValue(x.quantity, true));

                        // The price formula is a unit price, multiplied by the same qty and count
                        // as quantity and cost.
                        double price = Convert.ToDouble(compiler.ParseValue(x.price, true)) * qty * count;

                        // When the addon has no category, note falls back to the description of
                        // the profile type.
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

            // Bars owned by a leaf get the leaf's variables. Other bars get 玻璃厚度 as the largest
            // thickness among their growables that have glass data, or 0 when there are none.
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
                // A mullion replaces the caller's pos with its orientation, so the position
                // filters use the 上/下 or 左/右 groups.
                pos = mull.IsHorizontal() ? "横" : "竖";

                // One character per end: 梃 when that end's container bar is a mullion, otherwise
                // 框. A mullion between a mullion and a frame gives "梃框"; non-mullion bars always
                // get "框框".
                compiler.Produce("连接信息", (mull.ContainerP1Bar is Mullion ? "梃" : "框") + (mull.ContainerP2Bar is Mullion ? "梃" : "框"));

                // 磨一头 is 否 only when both container bars exist and are visible and the mullion's
                // P1.Y is not below the first container bar's P1.Y; any other case gives 是.
                compiler.Produce(
                    "磨一头", (mull.ContainerP1Bar != null && mull.ContainerP1Bar.IsVisibility && mull.ContainerP2Bar != null && mull.ContainerP2Bar.IsVisibility && !(mull.P1.Y < mull.ContainerP1Bar.P1.Y)) ? "否" : "是"
                    );
            }
            else
            {
                compiler.Produce("连接信息", "框框");
            }
            // 连接信息, 切角 and the glass or leaf variables are produced even when the profile has no
            // processing rules, because the early return comes after them.
            compiler.Produce("切角", BarCutCondition.CutCondition(bar));

            if (pd == null || pd.cc_profile_processing == null || pd.cc_profile_processing.Count == 0)
                return "";

            compiler.Produce("对开玻扇", bar.UpGrowables.Any(g => g is DoubleLeaf) ? "带" : "不带");

            // A bar that belongs to a frame's own bars takes the frame docking variables.
            // Otherwise the leaf branch below applies and frame becomes the leaf's docking frame.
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
                    // 中横 starts as 不带 and becomes 带 when a LeafWindow or ScreenLeaf has any
                    // horizontal bars.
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

                    // The sash is the one that lists this leaf among its glass leaves or its
                    // screen leaves.
                    var sash = frame.SashList.FirstOrDefault(s => s.LeafWindows.Contains(leaf) || s.ScreenLeafs.Contains(leaf));

                    if (sash != null)
                    {
                        // The 用途 checks run in the order collide, side, overlap, up, down, and the
                        // first match wins. A bar in none of these sets gets no 用途 from this code.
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
                        // 固定扇 is 带 when any glass leaf in the sash opens in FixedStyle.
                        compiler.Produce("固定扇", fixedLeaf ? "带" : "不带");

                        // Track numbers count from zero, so both values add 1. MaxTrackNo 2 gives
                        // 3 tracks, and a leaf on TrackNo 0 gets 轨道位置 1.
                        compiler.Produce("推拉轨道数量", sash.MaxTrackNo + 1);

                        compiler.Produce("轨道位置", leaf.TrackNo + 1);

                        compiler.Produce("纱扇", sash.ScreenLeafs.Count > 0 ? "带" : "不带");

                        // The highest track is 室内, track 0 is 室外, and any track between is 占中.
                        // With three tracks, tracks 2, 0 and 1 give 室内, 室外 and 占中. With a single
                        // track, 室内 wins because it is checked first.
                        compiler.Produce("玻扇位置", leaf.TrackNo == sash.MaxTrackNo ? "室内" : leaf.TrackNo == 0 ? "室外" : "占中");
                    }
                }
                //下框带不带
                var dock = bar.Owner != null ? bar.Owner as ICanDockToFrame : bar as ICanDockToFrame;

                // The dock is the bar's owner when it has one, otherwise the bar itself. This can
                // overwrite the 下框 value produced above.
                if (dock != null && dock.DockingFrame != null)
                {
                    compiler.Produce("下框", dock.DockingFrame.BottomBar.IsVisibility ? "带" : "不带");
                }
                //内空
                //防盗结构是否带横料
                AntiTheftFrame anti = bar.Owner as AntiTheftFrame;
                // 内空 is the right bar's LeftA minus the left bar's RightA. The anti-theft bar is
                // found by equal ProfileData, not by identity, so the first bar with this profile
                // decides 防盗条类型. It is tested in the order hole horizontal, hole vertical, hole
                // side, and otherwise 横料.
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

            // The note is built from bar.ProfileData with pos, which may have been replaced by the
            // mullion orientation.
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

                // A rule is kept when its position matches under the same rules as CalcAddon and
                // its enable_condition parses true. Because && short-circuits, conditions are not
                // parsed for rules already excluded by position.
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
                    // The position prefix is followed by the parsed rule names, joined with 、. pos
                    // "竖" with rules 钻孔 and 铣槽 gives "竖/钻孔、铣槽".
                    return pos + "/" + string.Join("、", notes.Select(x => compiler.ParseName(x.name)));
                }
            }
            catch (Exception ex)
            {
                // On an exception the message is shown and an empty note is returned.
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }

            return "";
        }
        /// <summary>
        /// The first glass whose docking bead holds this bar decides the result. If that glass has
        /// a blank Mark, the note is empty and the remaining glasses are not checked.
        /// </summary>
        private string GetBeadGlassNote(List<Glass> glasses, Bar bar, Bead bead)
        {
            string note = string.Empty;
            foreach (var g in glasses)
            {
                if (IsBarGlassBead(bar, g))
                {
                    if (!string.IsNullOrWhiteSpace(g.Mark))
                    {
                        // With Mark "A1", the note reads 来自玻璃[A1] followed by 位置 and the bar
                        // position description in brackets.
                        note = string.Format("来自玻璃[" + g.Mark + "] 位置[" + bar.Position.GetDescription() + "]");
                    }
                    return note;
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// Only BeadH, BeadV and WindmillBead bars can match. A glass with no docking bead never
        /// matches.
        /// </summary>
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

        /// <summary>
        /// This follows GetBeadGlassNote, but for fly screens, and uses the 来自纱网 prefix.
        /// </summary>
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


        /// <summary>
        /// This uses the same bead-type gate and docking-bead membership test as IsBarGlassBead,
        /// applied to a fly screen.
        /// </summary>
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
                // This is the per-user switch that decides whether AluingotPrice returns a
                // configured value.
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
                // Dividing by 1000 turns the per-tonne setting into a per-kg price; a setting of
                // 19000 gives 19. When the switch is off, the price is 0.
                return Program.CurrentUserEntity.Parameters.cc_aluingotPrice / 1000; //1000kg;
            }
        }
        private void _FillWallContainerItemBom(string frameId)
        {
            LogWriter.LogWrite("_FillWallContainerItemBom start");
            // A model with no container returns before the end log line is written.
            if (_designModel.WallContainer.ContainerType == ContainerType.None)
            {
                return;
            }

            // The steps run in this order: container geometry, container colour, then for each
            // container bar its colour and BOM rows. Last, the auxiliary bars are handled through
            // the CalcAuxBar callback with this compiler.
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


        /// <summary>
        /// Filtering applies only when cc_vipCustomer is 2 and a 下单方式 attribute exists. 只下框 keeps
        /// fixed glass and 只下扇 keeps non-fixed glass; any other value leaves the list as it is. A
        /// new list is assigned through ref, so the original list object is not changed.
        /// </summary>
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



        /// <summary>
        /// Only FormulaDefault items are compiled, in two passes. Ordinary items go one by one
        /// through CompileAddon, and then the six-system finish-group items each go through
        /// CompileAddonGroup. A null items argument does nothing.
        /// </summary>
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
                    // A false result stops the remaining ordinary items, but the six-system pass
                    // below still runs.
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
