/*
 * Turns the 辅料 and 轨道 items attached to a profile into OutitemBomData rows appended to
 * _outItemBomList. A Compiler evaluates each item's enable condition, length formula, count and
 * name against variables the code publishes to it. CalcAuxItem handles a bar's profile items. For
 * bridge-cut items linked to another profile, it expands that profile through ParseOutitemBom,
 * CalcAuxBar and CalcAddon, with 主料 temporarily set to the item's length. CalcTrackAuxItem repeats
 * each track item once per track, setting per-track compiler variables before each evaluation.
 * Cost comes either from a metre price or from weight, and errors raised while evaluating items
 * are shown in an XtraMessageBox instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Helper;
using CydeTo.MathUtil;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using Newtonsoft.Json;
using NCalc;
using Newtonsoft.Json.Linq;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// Adds one BOM row per 辅料 item of pd whose condition holds, evaluated with whatever
        /// variables the compiler currently holds. Unlike CalcAuxItem, it does not check bar
        /// visibility, and it multiplies by the count its caller passes rather than by _count.
        /// </summary>
        private void CalcAuxBar(ProfileData pd, Compiler compiler, string pos, IBar bar, int count)
        {
            // All is true for an empty item list as well, so the method also returns when pd has
            // items but none of type 辅料.
            if (pd.cc_profile_item == null || pd.cc_profile_item.All(pi => pi.bom_type != ProfileItemType.辅料))
                return;
            var auxnote = string.Format("来自:{0}/{1}", pd.name, pd.code);
            var window = bar.Owner as LeafWindow;
            // When the bar belongs to a LeafWindow, the note gains the Mark of that window's first
            // glass.
            if (window != null)
                auxnote = string.Format("来自:{0}/{1} [{2}]", pd.name, pd.code, window.Glasses.First().Mark);
            try
            {
                //条件计算
                var selections = pd.cc_profile_item.Where(pi => pi.bom_type == ProfileItemType.辅料).ToLookup(pi => pi.new_enable_condition);
                // Grouping by condition text means each distinct condition is parsed once for all
                // its items. Groups with a null or empty condition are kept without calling
                // ParseCondition. The first item's name and code only label the call.
                var whichs = selections.Where(x => string.IsNullOrEmpty(x.Key) || compiler.ParseCondition(x.Key, "辅料", string.Format("{0}/{1}", pd.name, pd.code), string.Format("{0}/{1}", x.First().name, x.First().code))).SelectMany(x => x);

                // The try sits inside the lambda, so a failing item shows its message and the
                // remaining items still run. Conditions are evaluated lazily while ForEach
                // enumerates, so a failure there reaches the outer catch instead.
                whichs.ForEach(pi =>
                {
                    try
                    {
                        // A formula result that cannot convert to double throws here, and no row
                        // is added for this item.
                        var caclValue = Convert.ToDouble(compiler.ParseValue(pi.calc_formula));
                        // order_id falls back to 0 without a current order, profile_id is null
                        // when pd.id is 0, and a cut_angle of 主料切角 is replaced by the bar's
                        // CutDesc.
                        var outBom = new OutitemBomData()
                        {
                            order_id = _currentOrder == null ? 0 : _currentOrder.id,
                            name = compiler.ParseName(pi.name),
                            wh_id = pi.wh_id,
                            ccbar_id = pi.ccbarId,
                            code = pi.code,
                            color = pi.color,
                            anchor = pos,
                            length = caclValue,
                            formula = compiler.ParseExpression(pi.calc_formula),
                            count = count,
                            note = auxnote,
                            processing = pi.processing,
                            cut_angle = pi.cut_angle == "主料切角" ? bar.CutDesc : pi.cut_angle,
                            profile_type = BarType.PVCBAR,
                            profile_id = pd.id == 0 ? (int?)null : pd.id,
                            material_type = MaterialType.MaterialItem,
                            bar_usage = bar.BarUsage,
                            optimizerable = pi.optimizerable,
                            coating_area = caclValue * 0.001 * pi.coating_length * 0.001 * count
                            
                        };
                        // Count is multiplied here, and coating_area is then set again from the
                        // full count.
                        outBom.count *= Convert.ToInt32(compiler.ParseValue(pi.count));
                        // Worked example: a caller count of 2 and a pi.count evaluating to 3 give
                        // count 6. With length 1200 and coating_length 300, the area is 1.2 × 0.3
                        // × 6 = 2.16.
                        outBom.coating_area = caclValue * 0.001 * pi.coating_length * 0.001 * outBom.count;
                        // Metre pricing example: length 1200, count 6 and cost 15 give 1200 × 6 ×
                        // 0.001 × 15 = 108. Weight and rebate stay unset on this branch.
                        if (Program.CurrentUserEntity.Parameters.cc_useCostMetrePrice)
                        {
                            outBom.cost = outBom.length * outBom.count * 0.001 * pi.cost;
                        }
                        else
                        {
                            // The factor is 1 only when aluingot pricing is enabled and this
                            // profile uses it; otherwise it is 1000.
                            int gramToKg = IfUserAluingotPrice && pd.use_aluingot ? 1 : 1000;
                            // Example input to CalcWeight: 1200 × 6 × 0.5 × 0.001 = 3.6, for an
                            // ActualMeterWeight of 0.5.
                            outBom.weight = MyMath.CalcWeight(outBom.length * outBom.count * pi.ActualMeterWeight * 0.001);
                            var processCost = CalcProcessCost(pd, pi);
                            var profileCost = CalcCost(pd, pi);

                            // When aluingot pricing applies, AluingotPrice replaces the profile
                            // cost. The process cost is added in both cases before multiplying by
                            // weight and the factor.
                            outBom.cost = outBom.weight* gramToKg* ((IfUserAluingotPrice && pd.use_aluingot ? AluingotPrice : profileCost) + processCost);
                            var processRebate = CalcProcessRebate(pd, pi);
                            // The rebate adds the process rebate to the share of AluingotPrice
                            // given by cc_aluingotPriceRebate, scaled by the same weight and
                            // factor.
                            outBom.rebate_money = outBom.weight * gramToKg* (processRebate + AluingotPrice * Program.CurrentUserEntity.Parameters.cc_aluingotPriceRebate);
                        }

                        // The single detail item repeats the row's computed length, count, weight,
                        // cost, rebate and coating area, so those must be final before this point.
                        var outBomItem = new OutitemBomItemData()
                        {
                            order_id = _currentOrder == null ? 0 : _currentOrder.id,
                            name = compiler.ParseName(pi.name),
                            code = pi.code,
                            color = pi.color,
                            wh_id = pi.wh_id,
                            anchor = pos,
                            length = outBom.length,
                            count = outBom.count,
                            weight = outBom.weight,
                            cost = outBom.cost,
                            rebate_money = outBom.rebate_money,
                            note = auxnote,
                            processing = outBom.processing,
                            cut_angle = pi.cut_angle == "主料切角" ? bar.CutDesc : pi.cut_angle,
                            profile_type = BarType.PVCBAR,
                            material_type = MaterialType.MaterialItem,
                            optimizerable = pi.optimizerable,
                            coating_area = outBom.coating_area
                        };
                        outBom.cc_outitem_bom_item = new List<OutitemBomItemData>()
                        {
                            outBomItem
                        };
                        // The theory fields are copied from the final values so they start equal
                        // to them.
                        outBom.theory_length = outBom.length;
                        outBom.theory_color = outBom.color;
                        outBom.theory_cut_angle = outBom.cut_angle;
                        _outItemBomList.Add(outBom);

                    }
                    catch (Exception err)
                    {
                        // Only this item is skipped; the ForEach moves on to the next one.
                        XtraMessageBox.Show(err.Message, Program.Vendor);
                    }
                });
            }
            catch (Exception err)
            {
                // Catches errors raised outside the per-item try, including condition parsing done
                // while ForEach enumerates. Any items not yet reached are then dropped.
                XtraMessageBox.Show(err.Message, Program.Vendor);
            }
        }

        /// <summary>
        /// Adds BOM rows for the 辅料 items of the bar's profile, using _count as the multiplier. A
        /// bridge-cut item with a linked profile is expanded into that profile's own rows instead.
        /// </summary>
        private void CalcAuxItem(Compiler compiler, IBar bar, string pos, ProfileData pd)
        {
            // Hidden bars and profiles without items produce nothing.
            if (!bar.IsVisibility || pd.cc_profile_item == null || !pd.cc_profile_item.Any())
                return;

            var auxnote = string.Format("来自:{0}/{1}", pd.name, pd.code);
            var window = bar.Owner as LeafWindow;
            if (window != null)
                auxnote = string.Format("来自:{0}/{1} [{2}]", pd.name, pd.code, window.Glasses.First().Mark);
            var realBar = bar as Bar;
            // The mark is empty unless the bar is a concrete Bar.
            var mark = realBar == null ? "" : realBar.Mark;
            if (realBar != null)
            {
                // For a bead bar, the note gets a glass note when the bead sits in a LeafWindow,
                // or a fly-screen note when it sits in a ScreenLeaf. Without a container leaf, it
                // gets both notes from the docking frame.
                var b = bar.Owner as Bead;
                if (b != null && b.ContainerLeaf != null)
                {
                    if (b.ContainerLeaf is LeafWindow)
                    {
                        var fw = (LeafWindow)b.ContainerLeaf;
                        if (fw.Glasses != null)
                            auxnote += this.GetBeadGlassNote(fw.Glasses, realBar, b);
                    }
                    else if (b.ContainerLeaf is ScreenLeaf)
                    {
                        var ps = (ScreenLeaf)b.ContainerLeaf;
                        if (ps.FlyScreens != null)
                            auxnote += this.GetBeadFlyScreenNote(ps.FlyScreens, realBar, b);
                    }
                }
                else if (b != null)
                {
                    auxnote += this.GetBeadGlassNote(b.DockingFrame.GlassList, realBar, b);
                    auxnote += this.GetBeadFlyScreenNote(b.DockingFrame.FlyScreenList, realBar, b);
                }
            }

            try
            {
                //条件计算
                var selections = pd.cc_profile_item.Where(p => p.bom_type == ProfileItemType.辅料).ToLookup(pi => pi.new_enable_condition);
                // Unlike CalcAuxBar, every group, including one with an empty condition, is passed
                // to ParseCondition.
                var whichs =
            selections.Where(
                kv =>
                compiler.ParseCondition(kv.Key, "辅料",
                                        string.Format("{0}/{1}", pd.name, pd.code),
                                        string.Format("{0}/{1}", kv.First().name, kv.First().code))).SelectMany(kv => kv);
                // The catch below ends with break, so the first failing item stops all items after
                // it.
                foreach (var pi in whichs)
                {
                    try
                    {
                        var processing = pi.processing ?? "";
                        if ((processing??"").Contains("主料加工工艺"))
                        {
                            // Every occurrence of the placeholder 主料加工工艺 is replaced by the bar's
                            // ProcessingCache.
                            processing = processing.Replace("主料加工工艺", bar.ProcessingCache);
                        }
                        // Example: a pi.count evaluating to 2 with _count 3 gives 6.
                        var count = Convert.ToInt32(compiler.ParseValue(pi.count)) * _count;
                        var length = Convert.ToDouble(compiler.ParseValue(pi.calc_formula));
                        // A bridge-cut item with a linked profile adds no row of its own. If the
                        // linked profile is not found, nothing is added, and the loop continues in
                        // both cases.
                        if (pi.IsBridgeCutOff && pi.linked_profile_id > 0)
                        {
                            var profile = ProfileDataHelper.ProfileDatas.FirstOrDefault(p => p.id == pi.linked_profile_id);
                            if (profile != null)
                            {
                                // The item's color and the parent's colorSetting are assigned onto
                                // the linked profile before SetBarColor and ParseOutitemBom read
                                // them.
                                profile.color = pi.color;
                                profile.colorSetting = pd.colorSetting;
                                SetBarColor(_colorInfo, profile, pd.id);
                                // Passes both the parsed expression and the raw formula, plus the
                                // resolved cut angle, mark, processing and note, to build the
                                // linked profile's own row.
                                ParseOutitemBom(profile, bar.BarUsage, count, pos, length, pi.cut_angle == "主料切角" ? bar.CutDesc : pi.cut_angle, compiler.ParseExpression(pi.calc_formula), pi.calc_formula, mark, processing, auxnote, compiler, null);

                                // 主料 is saved, set to this item's length for the nested CalcAuxBar
                                // and CalcAddon, and then restored. Later items therefore see the
                                // bar's original value.
                                var oLength = compiler.Retrieve("主料");
                                compiler.Produce("主料", length);
                                CalcAuxBar(profile, compiler, pos, bar, count);
                                CalcAddon(profile, pos, compiler, count);
                                compiler.Produce("主料", oLength);
                            }
                            continue;
                        }
                        // woodmaterial and is_welding go through ParseName like the name, and
                        // formula_tooltip keeps the raw formula next to the parsed one.
                        var outBom = new OutitemBomData()
                                         {
                                             order_id = _currentOrder == null ? 0 : _currentOrder.id,
                                             name = compiler.ParseName(pi.name),
                                             code = pi.code,
                                             color = pi.color,
                                             wh_id = pi.wh_id,
                                             woodmaterial = compiler.ParseName(pi.woodmaterial),
                                             is_welding = compiler.ParseName(pi.is_welding),
                                             ccbar_id = pi.ccbarId,
                                             anchor = pos,
                                             length = length,
                                             count = count,
                                             note = auxnote,
                                             formula = compiler.ParseExpression(pi.calc_formula),
                                             formula_tooltip = pi.calc_formula,
                                             processing = processing,
                                             cut_angle = pi.cut_angle == "主料切角" ? bar.CutDesc : pi.cut_angle,
                                             profile_type = BarType.PVCBAR,
                                             profile_id = pd.id == 0 ? (int?) null : pd.id,
                                             material_type = pi.bridge_cut_type == 4 ? MaterialType.Screen : (MaterialType?)MaterialType.MaterialItem,
                                             bar_usage = bar.BarUsage,
                                             optimizerable = pi.optimizerable,
                                             coating_area = length * 0.001 * pi.coating_length * 0.001 * count,
                                             mark = mark,
                                         };

                        // Same pricing as CalcAuxBar: either a metre price, or weight times the
                        // factor times material plus process cost.
                        if (Program.CurrentUserEntity.Parameters.cc_useCostMetrePrice)
                        {
                            outBom.cost = outBom.length * outBom.count * 0.001 * pi.cost;
                        }
                        else
                        {
                            int gramToKg = IfUserAluingotPrice && pd.use_aluingot ? 1 : 1000;

                            outBom.weight =
                            MyMath.CalcWeight(outBom.length * outBom.count * pi.ActualMeterWeight *
                                              0.001);
                            var processCost = CalcProcessCost(pd, pi);
                            var profileCost = CalcCost(pd, pi);

                            outBom.cost = outBom.weight * gramToKg * ((IfUserAluingotPrice && pd.use_aluingot ? AluingotPrice : profileCost) + processCost);
                            var processRebate = CalcProcessRebate(pd, pi);
                            outBom.rebate_money = outBom.weight * gramToKg * (processRebate + AluingotPrice * Program.CurrentUserEntity.Parameters.cc_aluingotPriceRebate);
                        }

                        // The detail item copies the row's final figures, so it must be built
                        // after the cost branch.
                        var outBomItem = new OutitemBomItemData()
                                             {
                                                 order_id = _currentOrder == null ? 0 : _currentOrder.id,
                                                 name = compiler.ParseName(pi.name),
                                                 wh_id = pi.wh_id,
                                                 code = pi.code,
                                                 color = pi.color,
                                                 anchor = pos,
                                                 length = outBom.length,
                                                 count = outBom.count,
                                                 weight = outBom.weight,
                                                 cost = outBom.cost,
                                                 rebate_money = outBom.rebate_money,
                                                 note = auxnote,
                                                 processing = outBom.processing,
                                                 cut_angle = pi.cut_angle == "主料切角" ? bar.CutDesc : pi.cut_angle,
                                                 profile_type = BarType.PVCBAR,
                                                 material_type = pi.bridge_cut_type == 4 ? MaterialType.Screen : (MaterialType?)MaterialType.MaterialItem,
                                                 optimizerable = pi.optimizerable,
                                                 coating_area = outBom.coating_area,
                                             };
                        outBom.cc_outitem_bom_item = new List<OutitemBomItemData>()
                        {
                            outBomItem
                        };
                        //这里是为了显示在表格里面的。非此值不应该被修改
                        outBom.theory_length = outBom.length;
                        outBom.theory_color = outBom.color;
                        outBom.theory_cut_angle = outBom.cut_angle;
                        _outItemBomList.Add(outBom);
                        // Set after each added row: null for bridge_cut_type 4, otherwise the
                        // item's glass_insert. Bridge-cut items skip this line, so the value left
                        // behind comes from the last non-bridge row.
                        compiler.Produce("System_AuxGlassInsert", pi.bridge_cut_type == 4 ? (double?)null : pi.glass_insert);
                    }
                    catch (Exception err)
                    {
                        // The break drops every remaining item after the first failure.
                        XtraMessageBox.Show(err.Message, Program.Vendor);
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                // Condition errors raised while foreach enumerates land here, outside the per-item
                // try.
                XtraMessageBox.Show(err.Message, Program.Vendor);
            }
        }

        /// <summary>
        /// 计算轨道辅料
        /// </summary>
        private void CalcTrackAuxItem(Compiler compiler, IBar bar, string pos, ProfileData pd, bool mainProfileIsInner, bool isMainProfile)
        {
            // Hidden bars produce no track rows.
            if (!bar.IsVisibility)
                return;

            // 若为扇,跟扇的开扇方向;若为框，跟框的开扇方向
            string track = (string)compiler.Retrieve("System_SashOpenWay");
            if (track != null && track.Contains("Screen")) // 处理： 如果开扇方向是 左上角Screen ,得到的右上角，右下角，左下角都不正确，所以需要去掉 Screen
                track = track.Replace("Screen", "");
            // Without a sash open way, there is no track layout to expand, so nothing is added.
            if (string.IsNullOrEmpty(track))
                return;

            // Only 轨道 items are used, and a null item list becomes empty.
            var pitems = pd.cc_profile_item == null ? new List<ProfileItemData>() : pd.cc_profile_item.Where(p => p.bom_type == ProfileItemType.轨道).ToList();
            var comboTrackNum = 0;
            object t = compiler.Retrieve("组合主料轨道数");
            // comboTrackNum stays 0 when 组合主料轨道数 is absent or not an integer.
            if (t != null && int.TryParse(t.ToString(), out comboTrackNum))
            {
                comboTrackNum = int.Parse(t.ToString());
            }

            // A failing item stops all later items, because of the break in the catch.
            foreach (var pi in pitems)
            {
                try
                {
                    // The track layout comes from parsing the description of the SashOpenWay value
                    // named by track as JSON. It depends only on track, yet it is rebuilt for each
                    // item.
                    SashTrackValue var = JsonConvert.DeserializeObject<SashTrackValue>(
                        CydeTo.Extensions.EnumConvertorHelper.GetEnumByName<SashOpenWay>(track).GetDxDescription());
                    // Range example with TrackNum 3 and comboTrackNum 1: an inner main profile
                    // covers index 2 only, an outer main profile covers index 0 only, and any
                    // other profile covers indices 0 to 2.
                    var startIndex = 0;
                    if (isMainProfile && mainProfileIsInner)
                        startIndex = var.TrackNum - comboTrackNum;

                    var endIndex = (isMainProfile && !mainProfileIsInner) ? comboTrackNum : var.TrackNum;
                    for (int i = startIndex; i < endIndex; i++)
                    {
                        // The track number is one-based, while the index i is zero-based.
                        var number = i + 1;
                        var note = string.Format("来自:{0}/{1} {2}号轨道", pd.name, pd.code, number);

                        compiler.Produce("轨道编号", number);
                        // The per-track variables are produced before the condition below is
                        // parsed, so formulas see the current track's number and parameters.
                        compiler.Produce("辅料轨道参数", compiler.Retrieve(number + "号轨道参数"));
                        // Source example for a component with TrackNum 3 and comboTrackNum 1: when
                        // inner, tracks 1 and 2 are 拼料 and track 3 is 主料; when outer, track 1 is
                        // 主料 and tracks 2 and 3 are 拼料.
                        if (!pd.IsComponent)
                        {
                            compiler.Produce("轨道来源", "");
                        }
                        else if ((mainProfileIsInner && number < var.TrackNum - comboTrackNum + 1) || (!mainProfileIsInner && number > comboTrackNum))
                        {
                            compiler.Produce("轨道来源", "拼料"); // 拼装料
                        }
                        else
                        {
                            compiler.Produce("轨道来源", "主料");//主料
                        }

                        // 是否扇靠锁
                        compiler.Produce("推拉扇靠锁", "否");
                        // The flag is reset to 否 on each track, and becomes 是 only when the
                        // zero-based index is in the dock list for the bar's side.
                        if (bar.Position == BarPosition.LeftMiddleBar)
                        {
                            if (var.LeftDock != null && var.LeftDock.Contains(i))
                                compiler.Produce("推拉扇靠锁", "是");
                        }
                        if (bar.Position == BarPosition.RightMiddleBar)
                        {
                            if (var.RightDock != null && var.RightDock.Contains(i))
                                compiler.Produce("推拉扇靠锁", "是");
                        }

                        // 竖锁条数量
                        compiler.Produce("竖锁条数量", (var.LeftDock != null && var.LeftDock.Contains(i) ? 1 : 0) + (var.RightDock != null && var.RightDock.Contains(i) ? 1 : 0)); //竖锁条数量

                        // The condition is parsed per track, so one item can add rows for some
                        // tracks and not for others.
                        if (compiler.ParseCondition(pi.new_enable_condition, "轨道辅料", string.Format("{0}/{1}", pd.name, pd.code), string.Format("{0}/{1}", pi.name, pi.code)))
                        {
                            var length = Convert.ToDouble(compiler.ParseValue(pi.calc_formula));
                            var count = Convert.ToInt32(compiler.ParseValue(pi.count)) * _count;
                            // Color choice: a surface_color other than 四无色 uses its description.
                            // Otherwise, when no colorSetting entry has this item's id before its
                            // colon, index 0 takes the outer color and other tracks take the inner
                            // color; when an entry exists, pi.color is used.
                            var colors = (pd.colorSetting ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            var ci = colors.FirstOrDefault(o => o.Split(':')[0] == pi.id.ToString());
                            var color = pi.surface_color != SurfaceColorType.四无色 ? pi.surface_color.GetDescription()
                                : ci == null ? (i == 0 ? _colorInfo.outterColor : _colorInfo.innerColor) : pi.color;

                            //计算辅料型材数据
                            var outBom = new OutitemBomData()
                            {
                                order_id = _currentOrder == null ? 0 : _currentOrder.id,
                                name = compiler.ParseName(pi.name),
                                wh_id = pi.wh_id,
                                ccbar_id = pi.ccbarId,
                                code = pi.code,
                                color = color,
                                anchor = pos,
                                length = length,
                                count = count,
                                note = note,
                                processing = pi.processing,
                                cut_angle = pi.cut_angle == "主料切角" ? bar.CutDesc : pi.cut_angle,
                                profile_type = BarType.PVCBAR,
                                profile_id = pd.id == 0 ? (int?)null : pd.id,
                                material_type = pi.bridge_cut_type == 4 ? MaterialType.Screen : (MaterialType?)MaterialType.MaterialItem,
                                bar_usage = bar.BarUsage,
                                optimizerable = pi.optimizerable,
                                coating_area = length * 0.001 * pi.coating_length * 0.001 * count,
                                
                            };

                            // Same pricing as the other methods. The row note names the track
                            // number instead of the glass.
                            if (Program.CurrentUserEntity.Parameters.cc_useCostMetrePrice)
                            {
                                outBom.cost = outBom.length * outBom.count * 0.001 * pi.cost;
                            }
                            else
                            {
                                int gramToKg = IfUserAluingotPrice && pd.use_aluingot ? 1 : 1000;

                                outBom.weight = MyMath.CalcWeight(outBom.length * outBom.count * pi.ActualMeterWeight * 0.001);
                                var processCost = CalcProcessCost(pd, pi);
                                var profileCost = CalcCost(pd, pi);
                                outBom.cost = outBom.weight * gramToKg * ((IfUserAluingotPrice && pd.use_aluingot ? AluingotPrice : profileCost) + processCost);
                                var processRebate = CalcProcessRebate(pd, pi);
                                outBom.rebate_money = outBom.weight * gramToKg * (processRebate + AluingotPrice * Program.CurrentUserEntity.Parameters.cc_aluingotPriceRebate);
                            }

                            // The detail item reuses the computed track color rather than
                            // pi.color.
                            var outBomItem = new OutitemBomItemData()
                            {
                                order_id = _currentOrder == null ? 0 : _currentOrder.id,
                                name = compiler.ParseName(pi.name),
                                wh_id = pi.wh_id,
                                code = pi.code,
                                color = outBom.color,
                                anchor = pos,

                                length = outBom.length,
                                count = outBom.count,
                                weight = outBom.weight,
                                cost = outBom.cost,
                                rebate_money = outBom.rebate_money,
                                note = note,
                                processing = outBom.processing,
                                cut_angle = pi.cut_angle == "主料切角" ? bar.CutDesc : pi.cut_angle,
                                profile_type = BarType.PVCBAR,
                                material_type = pi.bridge_cut_type == 4 ? MaterialType.Screen : (MaterialType?)MaterialType.MaterialItem,
                                optimizerable = pi.optimizerable,
                                coating_area = outBom.coating_area
                            };
                            outBom.cc_outitem_bom_item = new List<OutitemBomItemData>()
                            {
                                outBomItem
                            };
                            _outItemBomList.Add(outBom);
                        }
                    }
                }
                catch (Exception err)
                {
                    // Shows the message, and the break ends processing of the remaining track
                    // items.
                    XtraMessageBox.Show(err.Message, Program.Vendor);
                    break;
                }
            }
        }

        /// <summary>
        /// Publishes the cut condition, actual length and link count of the bar to the compiler,
        /// then runs the ProfileData overload.
        /// </summary>
        private void CalcAddon(IBar bar, string pos, Compiler compiler, ProfileData pd)
        {
            //Y=切角
            compiler.Produce("切角", BarCutCondition.CutCondition(bar));
            //Y=长度	
            compiler.Produce("长度", bar.ActualLength);
            //Y＝连接点数量（1.窗左边框，门左边门面板，在这两个型材的左侧上方，左侧下方的连接点都算上，窗门类型都是有效料）
            compiler.Produce("连接点数量", BarCutCondition.GetLinkCount(bar));
            // These values are produced before this call, so they are already set when it runs,
            // and it uses _count as the multiplier.
            CalcAddon(pd, pos, compiler, _count);
        }

    }
}
