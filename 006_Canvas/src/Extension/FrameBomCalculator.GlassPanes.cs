/*
 * Builds the glass and accessory lines of a frame's bill of materials. It appends them to the
 * shared _outItemGlassList and _outItemBomList and reads _count and _currentOrder.
 * FillOutItemGlass makes three passes. The first prices each glass pane, cutting louvre glass into
 * strips and split glass into pieces. The second feeds each pane's size and flags into a fresh
 * formula compiler to produce spacer bars, glass accessories and strip-template items. The third
 * prices each fly screen and expands its accessories. Accessory errors are shown in a message box
 * and skipped, so one bad formula does not stop the remaining items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using netDxf;
using CydeTo.DataTools;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.Extensions;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Schema;
using DevExpress.XtraEditors;
using System.Drawing.Imaging;
using Newtonsoft.Json;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        private async void FillOutItemGlass(Frame frame)
        {
            CydeTo.Time.LogWriter.LogWrite("FillOutItemGlass start");
            // The quantity is read once here, and this same value multiplies every glass, strip
            // and accessory line produced for this frame.
            var count = this._count;
            // Only panes of type Glass or panes in whole-plate combination mode are costed here;
            // any other fill type in GlassList is left out of both passes.
            var list = frame.GlassList.Where(x => x.Type == GlassFillType.Glass || x.PlateCombinationMode == PlateCombinationMode.Whole).ToList();
            // The list is passed by ref, so this call can replace it before any line is built.
            // Both later loops use whatever list it leaves behind.
            this.RtnGlassByCustomerVip(ref list);
            foreach (Glass glass in list)
            {
                // Cost, sale price and rebate fall back to 0 when the pane has no GlassData, so
                // such panes still get lines but at zero money.
                var cost = glass.GlassData == null ? 0 : glass.GlassData.cost;
                var price = glass.GlassData == null ? 0 : glass.GlassData.sale_price;
                var rebate = glass.GlassData == null ? 0 : glass.GlassData.rebate;
                var area = glass.Area;
                // Area is raised to the user's minimum glass area. It only feeds the weight below,
                // and that weight is written only on the louvre strip lines.
                area = area < Program.CurrentUserEntity.Parameters.cc_glassMiniArea ? Program.CurrentUserEntity.Parameters.cc_glassMiniArea : area;
                decimal weightPerSqm = glass.GlassData != null ? glass.GlassData.weight_per_sqm ?? 0 : 0;
                decimal weight = (decimal)CydeTo.MathUtil.MyMath.CalcWeight(area * (double)weightPerSqm);
                bool isstriple = glass.GlassData != null && glass.GlassData.type == GlassType.八度百叶;
                // Louvre glass leaves the normal path entirely. It is cut into horizontal strips,
                // and the continue at the end skips the gap-split and single-pane handling.
                if (glass.IsGlassLouvre || isstriple)
                {
                    // Plain glass louvres use fixed 150 and 12 values. GlassType.八度百叶 takes its
                    // own height, falling back to 150 when the height is missing or not positive,
                    // and its overlap, falling back to 0 when missing.
                    double louver_height = 150, louver_overlap = 12;
                    if (isstriple) { louver_height = (glass.GlassData.louvre_height ?? 0) <= 0 ? 150 : glass.GlassData.louvre_height.Value; louver_overlap = glass.GlassData.louvre_overlap ?? 0; }
                    // n is the number of whole strips that fit the height and r is the leftover.
                    // For example, 1000 high with 150 strips gives n = 6 and r = 100.
                    var n = Math.Floor(glass.ActualHeight / louver_height);
                    var r = glass.ActualHeight % louver_height;
                    do
                    {
                        // Each strip's area in square metres comes from mm × mm × 1E-6. For
                        // example, 150 × 800 gives 0.12, which is then raised to louvre_min_area
                        // when that minimum is set and larger.
                        var unitArea = louver_height * glass.ActualWidth * 1E-6;
                        if (glass.GlassData != null && glass.GlassData.louvre_min_area != null &&
                            glass.GlassData.louvre_min_area > 0 && unitArea < (double)glass.GlassData.louvre_min_area)
                        {
                            unitArea = glass.GlassData.louvre_min_area ?? 0;
                        }
                        // One line is added per whole strip, each with the full frame count. Cost,
                        // price and rebate are scaled by the strip's own area, while weight is the
                        // whole pane's weight.
                        for (int i = 0; i < n; ++i)
                        {
                            this._outItemGlassList.Add(new OutitemGlassData
                                {
                                    order_id = this._currentOrder != null ? this._currentOrder.id : 0,
                                    name = glass.Name ?? "",
                                    spec = glass.Spec ?? "",
                                    addon_id = glass.GlassData == null ? "" : glass.GlassData.addon_id,
                                    width = glass.ActualWidth,
                                    theory_width = glass.ActualWidth,
                                    height = louver_height,
                                    theory_height = louver_height,
                                    thick = glass.GlassThick,
                                    count = count,
                                    weight = (double)weight,
                                    cost = unitArea * count * cost,
                                    price = unitArea * count * price,
                                    rebate_money = unitArea * count * cost * rebate,
                                    WidthFormulaString = glass.WidthFormulaString,
                                    HeightFormulaString = glass.HeightFormulaString,
                                    is_fixed= glass.IsFixed,
                                    is_steel = true,
					                glass_type = glass.GlassData != null ? glass.GlassData.type : (glass.IsHoneycomb ? GlassType.蜂巢 : GlassType.单玻),
                                    note = string.IsNullOrEmpty(glass.Note) ? (glass.IsFixed ? "百叶窗固玻" : "百叶窗扇玻") : glass.Note,
                                    location =  glass.Mark,
                                    install_mode = glass.InstallMode,
                                    glass_combination = glass.GlassPattern == null ? "" : glass.GlassPattern.glass_combination,
                                    glass_design_info = glass.GlassPattern == null ? "" : glass.GlassPattern.glass_design,
                                    glass_pattern_code = glass.GlassPattern == null ? "" : glass.GlassPattern.code,
                                    glass_id = glass.GlassData == null ? 0 : glass.GlassData.id,
                                });
                        }
                        // Each strip's overlap eats into the height, so the overlap lost on the n
                        // strips is added back to the leftover and cut again. Continuing the
                        // example: r = 6 × 12 + 100 = 172, giving one more strip and r = 22. The
                        // next round gives r = 1 × 12 + 22 = 34 and n = 0, which ends the loop.
                        r = n * louver_overlap + r;
                        n = Math.Floor(r / louver_height);
                        r %= louver_height;
                    } while (n > 0);
                    // When the strips divide the height exactly, no partial strip is emitted.
                    if (r <= 0) continue;
                    // The loop only exits with n at 0, so the last strip's height is just the
                    // remaining r (34 in the example). Its area gets the same minimum-area raise
                    // as the full strips.
                    var area2 = (n * louver_overlap + r) * glass.ActualWidth * 1E-6;
                    if (glass.GlassData != null && glass.GlassData.louvre_min_area != null &&
                            glass.GlassData.louvre_min_area > 0 && area2 < (double)glass.GlassData.louvre_min_area)
                    {
                        area2 = glass.GlassData.louvre_min_area ?? 0;
                    }
                    // The partial strip line mirrors the full strip lines except for its reduced
                    // height and area-based money.
                    this._outItemGlassList.Add(new OutitemGlassData
                        {
                            order_id = this._currentOrder != null ? this._currentOrder.id : 0,
                            name = glass.Name ?? "",
                            spec = glass.Spec ?? "",
                            addon_id = glass.GlassData == null ? "" : glass.GlassData.addon_id,
                            width = glass.ActualWidth,
                            theory_width = glass.ActualWidth,
                            height = n * louver_overlap + r,
                            theory_height = n * louver_overlap + r,
                            weight = (double)weight,
                            WidthFormulaString = glass.WidthFormulaString,
                            HeightFormulaString = glass.HeightFormulaString,
						    thick = glass.GlassThick,
                            count = count,
                            cost = area2 * count * cost,
                            price = area2 * count * price,
                            rebate_money = area2 * count * cost * rebate,
                            is_fixed= glass.IsFixed,
                            is_steel = true,
					        glass_type = glass.GlassData != null ? glass.GlassData.type : (glass.IsHoneycomb ? GlassType.蜂巢 : GlassType.单玻),
                            note = string.IsNullOrEmpty(glass.Note) ? (glass.IsFixed ? "百叶窗固玻" : "百叶窗扇玻") : glass.Note,
                            location =  glass.Mark,
                            install_mode = glass.InstallMode,
                            glass_combination = glass.GlassPattern == null ? "" : glass.GlassPattern.glass_combination,
                            glass_design_info = glass.GlassPattern == null ? "" : glass.GlassPattern.glass_design,
                            glass_pattern_code = glass.GlassPattern == null ? "" : glass.GlassPattern.code,
                            glass_id = glass.GlassData == null ? 0 : glass.GlassData.id,
                        });
                    continue;
                }
                // The factory-merge flag is only read here and handed to _FillOutitemGlass; panes
                // without GlassData pass false.
                bool isFactoryMerge = false;
                if (glass.GlassData != null)
                {
                    isFactoryMerge = glass.GlassData.is_factory_merge;
                }
                // A pane split by gaps becomes GapSplitCount equal pieces. The total gap width is
                // removed first: 1000 wide, 10 gap and 3 pieces gives (1000 − 20) / 3 ≈ 326.67
                // each.
                if (glass.GapSplitCount > 1)          //要分隔
                {
                    var width = (glass.ActualWidth - glass.GapSize * (glass.GapSplitCount - 1)) / glass.GapSplitCount;
                    for (int i = 0; i < glass.GapSplitCount; ++i)
                    {
                        // Virtual glass produces no glass lines in either branch, though it still
                        // reaches the accessory pass below.
                        if (glass.GlassData != null && glass.GlassData.is_virtual) continue;
                        this._outItemGlassList.Add(await this._FillOutitemGlass(glass, count, width, glass.ActualHeight, cost, price, rebate, isFactoryMerge));
                    }
                    continue;
                }
                if (glass.GlassData != null && glass.GlassData.is_virtual) continue;
                // _FillOutitemGlass is awaited so each line is complete before being appended; the
                // lines keep the order of the list.
                this._outItemGlassList.Add(await this._FillOutitemGlass(glass, count, glass.ActualWidth, glass.ActualHeight, cost, price, rebate, isFactoryMerge));
            }
            // 格条
            foreach (Glass glass in list)
            {
                // The accessory pass repeats over the same list, including virtual and louvre
                // panes, because accessories are derived per pane regardless of how the glass was
                // priced.
                bool isstriple = glass.GlassData != null && glass.GlassData.type == GlassType.八度百叶;
                // Each pane gets its own compiler, so variables produced for one pane cannot leak
                // into the next. Order attributes are loaded before the pane's own values.
                var compiler = this.GetCompiler();
                if(frame.OrderAttrs != null)
                    compiler.InitOrderAttr(frame.OrderAttrs);
                // These variables must be produced before any formula or condition below is
                // parsed, since the width, height, count and condition expressions can reference
                // them.
                compiler.Produce("玻璃高", glass.ActualHeight);
                compiler.Produce("玻璃宽", glass.ActualWidth);
                compiler.Produce("带百叶", glass.HasLouver ? "是" : "否");
                compiler.Produce("澳洲玻璃百叶", glass.IsGlassLouvre || isstriple ? "是" : "否");
                compiler.Produce("玻璃用途", glass.IsFixed ? "固玻" : "扇玻");
                // Insulated glass with both spacer formulas yields two bar lines of quantity 2
                // each. One line is cut to the evaluated width formula and the other to the height
                // formula, both at 90-90 ends. An air thickness of 0 or a missing formula produces
                // none.
                if(glass.ScriptGlassDesign != null && glass.ScriptGlassDesign.air_thickness > 0 && !string.IsNullOrEmpty(glass.ScriptGlassDesign.width_formula) && !string.IsNullOrEmpty(glass.ScriptGlassDesign.height_formula))
                {
                    this._FillOutitemBomForGlass(
                        string.Format("{0}A中空铝条", glass.ScriptGlassDesign.air_thickness),
                        "",
                        string.Format("{0}A", glass.ScriptGlassDesign.air_thickness),
                        "",
                        2,
                        Convert.ToDouble(compiler.ParseValue(glass.ScriptGlassDesign.width_formula, true)),
                        "90-90",
                        string.Format("来自玻璃[{0}] 位置[{1}]", glass.Mark, string.Format("来自玻璃[{0}]，横向铝条", glass.Mark)),
                        BarType.铝材,
                        glass.IsFixed ? BomUsage.固定配件 : BomUsage.扇选配件
                        );
                    this._FillOutitemBomForGlass(
                        string.Format("{0}A中空铝条", glass.ScriptGlassDesign.air_thickness),
                        "",
                        string.Format("{0}A", glass.ScriptGlassDesign.air_thickness),
                        "",
                        2,
                        Convert.ToDouble(compiler.ParseValue(glass.ScriptGlassDesign.height_formula, true)),
                        "90-90",
                        string.Format("来自玻璃[{0}] 位置[{1}]", glass.Mark, string.Format("来自玻璃[{0}]，竖向铝条", glass.Mark)),
                        BarType.铝材,
                        glass.IsFixed ? BomUsage.固定配件 : BomUsage.扇选配件
                        );
                }
                if (glass.GlassData != null && glass.GlassData.cc_glass_items != null)
                {
                    foreach (GlassItemData item in glass.GlassData.cc_glass_items)
                    {
                        try
                        {
                            // An item with a non-empty enable_condition is skipped when the
                            // condition evaluates false. An empty condition means the item always
                            // applies.
                            if (!string.IsNullOrEmpty(item.enable_condition) && !compiler.ParseCondition(item.enable_condition, "玻璃辅料"
                                , string.Format("{0}/{1}", glass.GlassData.name, glass.GlassData.code), string.Format("{0}/{1}", item.name, item.code))) continue;
                            this.FillOutItemBomForGlass(compiler, item, glass.Mark, glass.IsFixed ? BomUsage.固定配件 : BomUsage.扇选配件, count);
                        }
                        catch (Exception ex)
                        {
                            // Errors in one accessory are reported and swallowed, and the loop
                            // moves on to the next item.
                            XtraMessageBox.Show(ex.Message, Program.Vendor);
                        }
                    }
                }
                // Strip template items are only produced when the pane also has GlassInfo and the
                // template has items.
                if (glass.GlassInfo != null && glass.StripTemplate != null && glass.StripTemplate.stripitems != null)
                {
                    // Template variables go into the compiler first, so the strip items'
                    // conditions and formulas can use them. A template variable with the same name
                    // as a pane variable overwrites it for this pane.
                    if (glass.StripTemplate.Vars != null && glass.StripTemplate.Vars.Any())
                    {
                        foreach (VarsData vars in glass.StripTemplate.Vars)
                        {
                            compiler.Produce(vars.name, vars.value);
                        }
                    }

                    foreach (StripItemData stripItemData in glass.StripTemplate.stripitems)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(stripItemData.enable_condition) && !compiler.ParseCondition(stripItemData.enable_condition, "格条模板", string.Format("{0}/{1}", glass.GlassData.name, glass.GlassData.code), string.Format("{0}/{1}", stripItemData.name, stripItemData.code))) continue;
                            this._FillOutitemBomForStrip(compiler, stripItemData, glass.StripTemplate.name, glass.IsFixed ? BomUsage.固定配件 : BomUsage.扇选配件, count);
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message, Program.Vendor);
                        }
                    }
                }
                if(glass.StripTemplate != null)
                {
                    IDataLoader<StripGlassData> loader = DataLoaderFactory.Instance.GetLoader<StripGlassData>();
                    // This picks loader entries whose first strip item code equals the template
                    // code. Null entries and entries with a null item list are excluded.
                    loader.Items.Where(x =>x== null || x.stripitems == null? false : x.stripitems.Count > 0 && x.stripitems.First().code == glass.StripTemplate.code).ToList().
                        ForEach(y =>{
                            try{
                                // The return leaves only the current lambda call, so a false
                                // condition skips just this matching entry and ForEach continues
                                // with the rest.
                                if (!string.IsNullOrEmpty(y.condition) && !compiler.ParseCondition(y.condition, "玻璃格条", string.Format("{0}/{1}", glass.GlassData.name, glass.GlassData.code), string.Format("{0}/{1}", y.name, y.code))) return;
                                // Only the first strip item of each matching entry becomes a line;
                                // its consumes are then processed as separate lines.
                                this._FillOutitemBomForStrip(compiler, y.stripitems.First(), glass.StripTemplate.name, glass.IsFixed? BomUsage.壁板下封料: BomUsage.壁板下封料, count);
                                if(y.consumes != null && y.consumes.Count() > 0) {
                                    y.consumes.ForEach(z=>{
                                        // Each consume is filtered by its own condition, and a
                                        // false condition skips only that consume.
                                        if (!string.IsNullOrEmpty(z.condition) && !compiler.ParseCondition(z.condition, "格条模板辅料", string.Format("{0}/{1}", glass.StripTemplate.name, glass.StripTemplate.code), string.Format("{0}/{1}", z.name, z.code))) return;
                                        this._FillOutitemBomForStrip(compiler, z.strip, glass.StripTemplate.name, glass.IsFixed? BomUsage.壁板边料: BomUsage.壁板边料, count);
                                    });
                                }
                            }catch(Exception ex){
                                XtraMessageBox.Show(ex.Message, Program.Vendor);
                            }
                        }
                    );
                }
            }

            // 真金钢网
            foreach (FlyScreen flyScreen in frame.FlyScreenList)
            {
                var cost = flyScreen.GlassData == null ? 0 : flyScreen.GlassData.cost;
                var price = flyScreen.GlassData == null ? 0 : flyScreen.GlassData.sale_price;
                var rebate = flyScreen.GlassData == null ? 0 : flyScreen.GlassData.rebate;
                // Screen area is mm × mm × 1E-6 in square metres, raised to louvre_min_area when
                // that minimum is set and larger. For example, a 500 × 400 screen gives 0.2 before
                // any raise.
                var area = flyScreen.ActualWidth * flyScreen.ActualHeight * 1E-6;
                if (flyScreen.GlassData != null)
                {
                    if (flyScreen.GlassData.louvre_min_area != null &&
                        flyScreen.GlassData.louvre_min_area > 0 && area < (double)flyScreen.GlassData.louvre_min_area)
                    {
                        area = flyScreen.GlassData.louvre_min_area ?? 0;
                    }
                }
                var spec = flyScreen.GlassData == null ? "" : flyScreen.GlassData.spec;
                // Without GlassData the screen is still listed under a default name with zero
                // money and an empty spec.
                this._outItemGlassList.Add(new OutitemGlassData
                    {
                        order_id = this._currentOrder != null ? this._currentOrder.id : 0,
                        name = flyScreen.GlassData == null ? "金钢网" : flyScreen.GlassData.name,
                        addon_id = flyScreen.GlassData == null ? "" : flyScreen.GlassData.addon_id,
                        spec = spec,
                        width = flyScreen.ActualWidth,
                        height = flyScreen.ActualHeight,
                        theory_height= flyScreen.ActualHeight,
                        theory_width = flyScreen.ActualWidth,
                        count = count,
                        cost = cost * area * count,
                        price = price * area * count,
                        rebate_money = price * area * count * rebate,
                        is_fixed = flyScreen.IsFixed,
                        is_steel = true,
                        glass_type = GlassType.纱网,
                        note = "",
                        location = flyScreen.Mark ?? "",
                        WidthFormulaString = flyScreen.WidthFormulaString,
                        HeightFormulaString = flyScreen.HeightFormulaString,
                        glass_id = flyScreen.GlassData == null ? 0 : flyScreen.GlassData.id,
                    });

                // The screen compiler only receives height and width; no order attributes are
                // loaded, so screen accessory formulas can only rely on these two values.
                var compiler = this.GetCompiler();
                compiler.Produce("玻璃高", flyScreen.ActualHeight);
                compiler.Produce("玻璃宽", flyScreen.ActualWidth);
                if (flyScreen.GlassData != null && flyScreen.GlassData.cc_glass_items != null)
                {
                    foreach (var guangKaWangItemData in flyScreen.GlassData.cc_glass_items)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(guangKaWangItemData.enable_condition) && !compiler.ParseCondition(guangKaWangItemData.enable_condition, "金钢网辅料"
                                , string.Format("{0}/{1}", flyScreen.GlassData.name, flyScreen.GlassData.code), string.Format("{0}/{1}", guangKaWangItemData.name, guangKaWangItemData.code))) continue;
                                // The evaluated count is truncated to an int and multiplied by the
                                // frame count, while the length is taken from calc_formula. Every
                                // screen accessory is recorded as an aluminium bar.
                                var outitemBomData = new OutitemBomData
                                    {
                                        order_id = this._currentOrder != null ? this._currentOrder.id : 0,
                                        name = compiler.ParseName(guangKaWangItemData.name),
                                        wh_id = guangKaWangItemData.wh_id,
                                        ccbar_id = guangKaWangItemData.ccbarId,
                                        code = guangKaWangItemData.code,
                                        count = Convert.ToInt32(compiler.ParseValue(guangKaWangItemData.count, true)) * count,
                                        length = Convert.ToDouble(compiler.ParseValue(guangKaWangItemData.calc_formula, true)),
                                        profile_type = BarType.铝材,
                                        bar_usage = BomUsage.金钢网配件,
                                        optimizerable = guangKaWangItemData.optimizerable,
                                        note = string.Format("来自纱网[" + flyScreen.Mark + "] 位置[" + EnumConvertorHelper.GetDescription(guangKaWangItemData.face_type) + "]"),
                                        cc_outitem_bom_item = new List<OutitemBomItemData>(),
                                    };
                                // Screen accessory lines go straight into _outItemBomList rather
                                // than through the shared BOM helpers used for glass.
                                this._outItemBomList.Add(outitemBomData);
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message, Program.Vendor);
                        }
                    }
                }
            }
            // The end message is written only after all awaited glass lines above have been
            // appended.
            CydeTo.Time.LogWriter.LogWrite("FillOutItemGlass end");
        }
    }
}
