/*
 * Builds the bill-of-materials rows for a frame's glass: the accessory lines driven by each
 * glass's addon formulas and by an addon solution, and one output record per glass pane. The addon
 * path builds a formula compiler over the single frame and fills it with frame, order and
 * per-glass variables. Each addon whose enable condition passes is sent to
 * _FillOutitemAddonForGlass. The solution items are then compiled and _outItemAddonList is merged
 * so rows with the same key are summed. _FillOutitemGlass separately turns a Glass plus
 * caller-supplied size, count and unit prices into an OutitemGlassData with its costs, flags,
 * image and per-layer sub-items.
 */
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using Helper;
using NCalc;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// Works on the shared _outItemAddonList. It appends accessory rows for this frame's glass,
        /// then regroups the whole list once solution items are loaded.
        /// </summary>
        private async Task _FillOutitemAddon(Frame frame)
        {
            CydeTo.Time.LogWriter.LogWrite("_FillOutitemAddon start");
            var frames = new List<Frame>();
            frames.Add(frame);
            // The compiler is built over a one-frame list, so its formulas see only this frame.
            // "框数量" still takes the count of every window frame in the design model.
            var compiler = GetCompiler(frames);
            compiler.Produce("框数量", _designModel.WindowFrames.Count);
            await PrepareVarData(compiler, frame);
            compiler.Produce("门底框", frame.BottomBar != null && frame.BottomBar.IsVisibility ? "带" : "不带");
            var glasses = frame.GlassList;
            // Passed by ref, so the list looped over below may be a different list from
            // frame.GlassList.
            RtnGlassByCustomerVip(ref glasses);
            foreach (var glass in glasses)
            {
                // Vacuum glass is treated like glass louvre when "澳洲玻璃百叶" is produced below.
                bool isVacuumGlass = (glass.GlassData != null && glass.GlassData.type == GlassType.炙钢真空玻璃) ? true : false;
                // Glass with no GlassData or no addon list adds no rows and produces no variables.
                if (glass.GlassData != null && glass.GlassData.cc_glass_addons != null)
                {
                    // Order attributes are reloaded, then the glass variables are produced again
                    // for every glass. Each addon formula therefore reads the values of the glass
                    // it belongs to, not those left by the previous glass.
                    compiler.InitOrderAttr(frame.OrderAttrs);
                    compiler.Produce("是否固定", glass.IsFixed? "是" : "否");
                    compiler.Produce("玻璃高", glass.ActualHeight);
                    compiler.Produce("玻璃宽", glass.ActualWidth);
                    compiler.Produce("带百叶", glass.HasLouver ? "是" : "否");
                    compiler.Produce("澳洲玻璃百叶", glass.IsGlassLouvre || isVacuumGlass ? "是" : "否");
                    compiler.Produce("玻璃用途", glass.IsFixed ? "固玻" : "扇玻");
                    foreach (var item in glass.GlassData.cc_glass_addons)
                    {
                        try
                        {
                            // The condition is evaluated with the category "玻璃辅件" and two
                            // "name/code" strings, one for the glass and one for the addon. These
                            // strings are passed along with the condition to ParseCondition.
                            if (compiler.ParseCondition(item.enable_condition, "玻璃辅件", string.Format("{0}/{1}", glass.GlassData.name, glass.GlassData.code), string.Format("{0}/{1}", item.name, item.code)))
                            {
                                // An empty quantity formula is replaced by "0", so it evaluates to
                                // zero instead of being parsed as an empty expression. The colour
                                // is resolved through the compiler, and glass.Mark is passed last
                                // as the location.
                                _FillOutitemAddonForGlass(item.Name, item.Code, item.Venus_id, item.Spec, compiler.ParseName(item.Color), Convert.ToDouble(compiler.ParseValue(item.quantity == "" ? "0" : item.quantity, true)), item.Cost, item.Price, item.Unit, item.is_factory_install, glass.Mark);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing addon only shows its message. The loop goes on with the
                            // next addon and the next glass.
                            DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
                        }
                    }
                }
            }
            // The frame's own solution id wins. _addonSolutionId is the fallback only when the
            // frame's value is zero, and zero after the fallback skips the solution step.
            var addonSolutionId = frame.AddonSolutionId;
            if (addonSolutionId == 0)
            {
                addonSolutionId = _addonSolutionId;
            }
            if (addonSolutionId != 0)
            {
                var addonSolutionItemHelper = new AddonSolutionItemHelper();
                // The compile-and-merge work sits in the completion handler that is registered
                // before LoadData is awaited, not in the code after the await.
                addonSolutionItemHelper.OnLoadDataCompleted += async () =>
                {
                    var addonSolutionItemDatas = new List<AddonSolutionItemData>();
                    // A negative id still loads the data, but the list stays empty, so nothing is
                    // compiled or merged.
                    if (addonSolutionId > 0)
                    {
                        // Only items flagged bill_structure are compiled into rows.
                        addonSolutionItemDatas = AddonSolutionItemHelper.AddonSolutionItemDatas.Where(o => o.bill_structure == true).ToList();
                    }
                    if (addonSolutionItemDatas.Any())
                    {
                        CompileAddonBySingleComponent(compiler, frame, addonSolutionItemDatas);
                        // Rows sharing addon, solution item, factory, furnace, install flag, note
                        // and unit collapse into one row. Quantity, theory quantity, cost, price
                        // and rebate are summed. For example, two rows with quantity 2 and 3
                        // become a single row with 5.
                        _outItemAddonList = _outItemAddonList
                           .GroupBy(o => new
                           {
                               addon_id = o.addon_id,
                               addon_solution_item_id = o.addon_solution_item_id,
                               factory_id = o.factory_id,
                               furnace_id = o.furnace_id,
                               is_factory_install = o.is_factory_install,
                               note = o.note,
                               unit = o.unit
                           })
                       .Select(g =>
                       {
                           // Takes the first row of the group through ShallowCopyEntity and writes
                           // the sums onto that result.
                           var first = g.First().ShallowCopyEntity();
                           first.quantity = g.Sum(b => b.quantity);
                           first.theory_quantity = g.Sum(b => b.theory_quantity);
                           first.cost = g.Sum(b => b.cost);
                           first.price = g.Sum(b => b.price);
                           first.rebate_money = g.Sum(b => b.rebate_money);
                           // note is part of the key, so every row in a group has the same note.
                           // Splitting on '+' and keeping distinct parts turns a note such as
                           // "A+B" repeated across rows into "A+B", and "A+A" into "A".
                           first.note = String.Join("+", g.SelectMany(b => b.note.Split(new char[] { '+' })).Distinct());
                           return first;
                       })
                       .ToList();
                       CydeTo.Time.LogWriter.LogWrite("_FillOutitemAddon end");
                    }
                };
                await addonSolutionItemHelper.LoadData(false);
            }
        }

        /// <summary>
        /// The caller supplies width, height, count and unit prices. The glass supplies names,
        /// flags and layer structure. Costs are area × count × unit price.
        /// </summary>
        private async Task<OutitemGlassData> _FillOutitemGlass(Glass glass, int count, double width, double height, double glcost, double glprice, double rebate, bool ifsplitglasssolution)
        {
            // Becomes true when any of these holds: the up or down design relation has FactoryType
            // 生产; the pattern has a non-blank separator name; split solution is requested; or
            // either design record is found.
            bool isFactoryMerge = false;
            var glassDesignLoader = DataLoaderFactory.Instance.GetLoader<GlassDesignData>();
            var ccGlassTypeLoader = DataLoaderFactory.Instance.GetLoader<CCGlassType>();
            GlassDesignData upGlassDesign = null;
            GlassDesignData downGlassDesign = null;
            if (glass.GlassInfo.GlassCombination != null)
            {
                // The combination's up and down glass ids are looked up in the glass-type loader.
                // Each type's DesignIds entry for the chosen design id supplies the FactoryType.
                CCGlassType upGlassType = ccGlassTypeLoader.Items.FirstOrDefault(p => p.id == glass.GlassInfo.GlassCombination.up_glass_id);
                if (upGlassType != null)
                {
                    var item = upGlassType.DesignIds.FirstOrDefault(p => p.id == glass.GlassInfo.GlassCombination.up_glass_design_id);
                    if (item != null)
                    {
                        isFactoryMerge |= item.FactoryType == GlassDesignDataRelationGlassType.Factory_Type.生产;
                    }
                }
                CCGlassType downGlassType = ccGlassTypeLoader.Items.FirstOrDefault(p => p.id == glass.GlassInfo.GlassCombination.down_glass_id);
                if (downGlassType != null)
                {
                    var item = downGlassType.DesignIds.FirstOrDefault(p => p.id == glass.GlassInfo.GlassCombination.down_glass_design_id);
                    if (item != null)
                    {
                        isFactoryMerge |= item.FactoryType == GlassDesignDataRelationGlassType.Factory_Type.生产;
                    }
                }
                // The design records are fetched by design id on their own. A design found here
                // forces factory merge at the next step even when no relation entry matched.
                upGlassDesign = glassDesignLoader.Items.FirstOrDefault(p => p.id == glass.GlassInfo.GlassCombination.up_glass_design_id);
                downGlassDesign = glassDesignLoader.Items.FirstOrDefault(p => p.id == glass.GlassInfo.GlassCombination.down_glass_design_id);
            }
            isFactoryMerge = isFactoryMerge || (glass.GlassPattern != null && !string.IsNullOrWhiteSpace(glass.GlassPattern.separator_name)) || ifsplitglasssolution || upGlassDesign != null || downGlassDesign != null;
            //单块玻璃全部数据
            double area = width * height * 0.000001;
            if (glass.GlassData != null)
            {
                if (glass.GlassData.louvre_min_area.HasValue)
                {
                    if (glass.GlassData.louvre_min_area > 0.0 && glass.GlassData.louvre_min_area.HasValue)
                    {
                        // The area is raised to the louvre minimum area when it falls below it.
                        // For example, a 500 × 600 pane gives 0.3, and with a minimum of 1.5 it is
                        // charged as 1.5. Only a positive minimum applies.
                        area = area < glass.GlassData.louvre_min_area.Value && glass.GlassData.louvre_min_area.HasValue ? glass.GlassData.louvre_min_area.Value : area;
                    }

                }
            }
            decimal weightPerSqm = glass.GlassData?.weight_per_sqm ?? 0;
            // Weight is the possibly raised area times weight_per_sqm, put through
            // MyMath.CalcWeight. When there is no GlassData the rate is 0.
            decimal weight = (decimal)MyMath.CalcWeight(area * (double)weightPerSqm);
            // For example, area 2.0, count 3 and glcost 100 give cost 600. With rebate 0.1 the
            // rebate money is 60, which is always based on cost and not on price.
            OutitemGlassData outitemn = new OutitemGlassData()
            {
                order_id = _currentOrder == null ? 0 : _currentOrder.id,                    
                addon_id = glass.GlassData == null ? "" : glass.GlassData.addon_id,
                name = glass.Name ?? "",
                spec = glass.Spec ?? "",
                width = width, 
                height = height,
                theory_height = height,
                theory_width = width,
                weight = (double)weight,
                thick = glass.GlassThick,
                WidthFormulaString = glass.WidthFormulaString,
                HeightFormulaString = glass.HeightFormulaString,
                count = count,
                cost = area * count * glcost,
                price = area * count * glprice,
                rebate_money = area * count * glcost * rebate,
                is_fixed = glass.IsFixed,
                is_steel = (glass.SteelType != SteelType.非钢) ? true : false,
                note = (string.IsNullOrEmpty(glass.Note) ? (glass.IsHoneycomb ? Canvas.MyDrawTools.GlassFillType.HoneyComb.GetDescription(false) : (glass.IsFixed ? "固玻" : "扇玻")) : glass.Note),
                glass_type = glass.GlassData != null ? glass.GlassData.type : (glass.IsHoneycomb ? GlassType.蜂窝铝板 : GlassType.钢化),
                location = glass.Mark,
                install_mode = glass.InstallMode,
                data = glass.Data,
                shape = glass.IsAbnormalShape,
                is_factory_merge = isFactoryMerge,
                separator_name = glass.GlassPattern == null ? "" : glass.GlassPattern.separator_name,
                glass_pattern_code = glass.GlassPattern == null ? "" : glass.GlassPattern.code,
                glass_combination = glass.GlassInfo == null ? "" : glass.GlassInfo.CombinationName,
                glass_id = glass.GlassData == null ? 0 : glass.GlassData.id
            };
            // With a bead, HasBead is switched off while the image is drawn and then set back to
            // true. Only abnormal shapes (IsAbnormalShape > 0) get an image at all.
            if (glass.HasBead)
            {
                glass.HasBead = false;
                outitemn.image = (glass.IsAbnormalShape > 0 ? CanvasExtension.GetDrawObjectImage(glass, false, false, true, false) : null);
                glass.HasBead = true;
            }
            else
            {
                 outitemn.image = (glass.IsAbnormalShape > 0 ? CanvasExtension.GetDrawObjectImage(glass, false, false, true, false) : null);
            }
            // Layered glass takes its sub-items and naming from the layers and the strip template.
            // Otherwise they come from the up/down combination in the else branch.
            if (glass.Layers.Count > 0)
            {
                string stripTemplateName = glass.StripTemplate == null ? "" : glass.StripTemplate.name;
                var styleCompiler = new Compiler();
                // The "款式" variable lets each layer's glass-type name be resolved as a formula
                // against the strip template name.
                styleCompiler.Produce("款式", stripTemplateName);
                if (ifsplitglasssolution)
                {
                    var podetailstempglassItems = new List<OutitemGlassItem>();
                    // Only layers of type 片形 become sub-items. A layer whose glass type is unknown
                    // is named "未知" and marked steel.
                    var tempglassLayers = glass.Layers.Where(gl => gl.LayerType == GlassLayerType.片形).ToList();
                    var tempglassTypes = CydeTo.DataTools.DataLoaderFactory.Instance.GetLoader<CCGlassType>().Items;
                    foreach (var subitem in tempglassLayers)
                    {
                        var tempglassType = tempglassTypes.FirstOrDefault(gti => gti.id == subitem.GlassId);
                        var index = tempglassLayers.IndexOf(subitem);
                        var podetailstempglassItem = new OutitemGlassItem
                        {
                            id = -1,
                            glass_type = styleCompiler.ParseName(tempglassType != null ? tempglassType.name : "未知"),
                            location = glass.Mark,
                            is_steel = tempglassType == null ? true : tempglassType.is_steel,
                            name = glass.Name,
                            addon_id = glass.GlassData == null ? "" : glass.GlassData.addon_id,
                            thick = subitem.Thick
                        };
                        // The first layer takes the up design's craft name, and the last layer
                        // takes the down design's. With three layers, index 0 gets the up design,
                        // index 2 the down design, and index 1 none. A single layer gets only the
                        // up design.
                        if (index == 0 && upGlassDesign != null)
                        {
                            podetailstempglassItem.craft_name = upGlassDesign.name;
                        }
                        if (index == tempglassLayers.Count - 1 && index != 0 && downGlassDesign != null)
                        {
                            podetailstempglassItem.craft_name = downGlassDesign.name;
                        }
                        podetailstempglassItems.Add(podetailstempglassItem);
                    }
                    outitemn.cc_outitem_glass_item = podetailstempglassItems;
                }
                // The strip template's code and name replace the pattern code and combination name
                // set in the initializer.
                if (glass.StripTemplate != null)
                {
                    outitemn.glass_pattern_code = glass.StripTemplate.code;
                    outitemn.glass_combination = glass.StripTemplate.name;
                }
            }
            else
            {
                if (glass.GlassCombine != null)
                {
                    outitemn.glass_combination = glass.GlassCombine.group_glass_name;
                    var tmplist = new List<string>();
                    if (upGlassDesign != null)
                    {
                        tmplist.Add("面玻:" + upGlassDesign.name);
                    }
                    if (downGlassDesign != null)
                    {
                        tmplist.Add("底玻:" + downGlassDesign.name);
                    }
                    // The same "面玻:…,底玻:…" text is written to both the design name and the design
                    // info. The text is empty when neither design was found.
                    outitemn.design_name = string.Join(",", tmplist);
                    outitemn.glass_design_info = string.Join(",", tmplist);
                }
                if (glass.GlassPattern != null)
                {
                    outitemn.glass_pattern_code = glass.GlassPattern.code;
                }
                if (glass.GlassInfo != null && glass.GlassInfo.GlassCombination != null)
                {
                    // Virtual GlassData gets no up/down sub-items. Missing GlassData still gets
                    // them, with thickness 0.
                    if (glass.GlassData == null || (glass.GlassData != null && !glass.GlassData.is_virtual))
                    {
                        var po_oitemdetails = new List<OutitemGlassItem>();
                        // A sub-item is added only for a side whose glass id is positive. Both
                        // sides take their thickness from GlassData.thick rather than from their
                        // own glass type.
                        if (glass.GlassInfo.GlassCombination.up_glass_id > 0)
                        {
                            var upglassitem = new OutitemGlassItem
                            {
                                is_steel = glass.SteelType == SteelType.面钢 || glass.SteelType == SteelType.双面钢,
                                id = -1,
                                glass_type = glass.GlassInfo.GlassCombination.up_glass,
                                location = "面玻",
                                name = glass.Name,
                                addon_id = glass.GlassData == null ? "" : glass.GlassData.addon_id,
                                thick = glass.GlassData == null ? 0 : glass.GlassData.thick
                            };
                            if (upGlassDesign != null)
                            {
                                upglassitem.craft_name = upGlassDesign.name;
                            }
                            po_oitemdetails.Add(upglassitem);
                        }
                        if (glass.GlassInfo.GlassCombination.down_glass_id > 0)
                        {
                            var downglassitem = new OutitemGlassItem
                            {
                                is_steel = glass.SteelType == SteelType.底钢 || glass.SteelType == SteelType.双面钢,
                                id = -1,
                                glass_type = glass.GlassInfo.GlassCombination.down_glass,
                                location = "底玻",
                                name = glass.Name,
                                addon_id = glass.GlassData == null ? "" : glass.GlassData.addon_id,
                                thick = glass.GlassData == null ? 0 : glass.GlassData.thick
                            };
                            if (downGlassDesign != null)
                            {
                                downglassitem.craft_name = downGlassDesign.name;
                            }
                            po_oitemdetails.Add(downglassitem);
                        }
                        outitemn.cc_outitem_glass_item = po_oitemdetails;
                    }
                }
            }
            return outitemn;
        }
    }
}
