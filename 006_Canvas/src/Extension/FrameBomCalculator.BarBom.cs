/*
 * Builds bill-of-material records for frame bars and works out their auxiliary items. The
 * bar-level ParseOutitemBom picks a position label, a processing note and hole data. It then
 * either expands a component profile into its enabled parts or handles a single profile, passing
 * each one to the profile-level overload. That overload parses the cut angles, computes weight,
 * cost, rebate, glue and coating figures, builds item rows and appends the record to
 * _outItemBomList. SetBarColor resolves part and profile colours from a colorSetting string, and
 * CalcAuxBar loads bar facts into a shared Compiler as named variables before running the
 * auxiliary, track and add-on calculations for each profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CydeTo.DataTools;
using CydeTo;
using System.Text.RegularExpressions;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using Canvas.MyDrawTools;
using DevExpress.XtraPrinting.Native;
using Newtonsoft.Json;
using NCalc;
using DevExpress.XtraEditors;

namespace Canvas.Extension
{
    /// <summary>
    /// 边框物料处理
    /// </summary>
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// Builds one OutitemBomData for a profile cut to length alen, count times. It returns the
        /// record and, unless the profile is virtual, also appends it to _outItemBomList. It calls
        /// itself for linked sub-profiles, so one call can append several records.
        /// </summary>
        CydeTo.DataTools.OutitemBomData ParseOutitemBom(ProfileData pd, BomUsage barUsage, int count, string pos, double alen, string cutDesc,
            string calcFormula = "", string calcFormulaTooltip = "", string mark = "", string processing = "", string note = "",
            Compiler compiler = null, List<OutitemHoleData> holeData = null)
        {
            // A non-threshold profile whose id is absent from the loaded ProfileDatas list is
            // mutated in place to id 0 and code "?". Id 0 later makes profile_id null.
            if (pd.profile_type != CydeTo.DataTools.BarType.CascadingThreshold && CydeTo.DataTools.ProfileDataHelper.ProfileDatas != null && 
                !CydeTo.DataTools.ProfileDataHelper.ProfileDatas.Exists(item => item.id == pd.id))
            {
                pd.id = 0;
                pd.code = "?";
            }
            // Both cut angles default to 90, a square cut, which adds nothing to length_with_wing.
            double angle1 = 90;
            double angle2 = 90;
            // cutDesc is read as "first-second". For example "45-反30" gives angle1 45 and angle2
            // -30. Parts past the second dash are ignored.
            if (cutDesc.Contains('-'))
            {
                string[] cuts = cutDesc.Split('-');
                // Strips every character except digits and dots, so marks and units vanish before
                // parsing. The sign is read from the raw text first, because the strip removes it.
                Regex r = new Regex("[^0-9.]");
                int sign1 = (cuts[0].Contains("反") || cuts[0].Contains("负")) ? -1 : 1;
                cuts[0] = r.Replace(cuts[0], "");
                int sign2 = (cuts[1].Contains("反") || cuts[1].Contains("负")) ? -1 : 1;
                cuts[1] = r.Replace(cuts[1], "");
                // A part left empty after stripping counts as 0. An angle of 0 or below
                // contributes no wing length.
                angle1 = double.Parse(string.IsNullOrWhiteSpace(cuts[0]) ? "0" : cuts[0]) * sign1;
                angle2 = double.Parse(string.IsNullOrWhiteSpace(cuts[1]) ? "0" : cuts[1]) * sign2;
            }

            //将转移出去的事后生成物料.
            var bomdata = new CydeTo.DataTools.OutitemBomData()
            {
                order_id = _currentOrder == null ? 0 : (int)_currentOrder.id,
                wh_id = pd.wh_id,
                ccbar_id = pd.ccbarId,
                name = pd.name,
                code = pd.code,
                color = pd.color,
                woodmaterial = compiler == null ? pd.woodmaterial : compiler.ParseName(pd.woodmaterial),
                is_welding = compiler == null ? pd.is_welding : compiler.ParseName(pd.is_welding),
                anchor = pos,
                mark = mark,
                length = alen,
                count = count,
                note = note,
                processing = processing,
                cut_angle = cutDesc,
                profile_type = pd.profile_type,
                profile_id = pd.id == 0 ? null : (int?)pd.id,
                material_type = (pd.bridge_cut_type == 4)
                        ? MaterialType.Clime
                        : ((pd.bridge_cut_type == 7) ? MaterialType.Aluminum : MaterialType.Color),
                formula = calcFormula,
                bar_usage = barUsage,
                formula_tooltip = calcFormulaTooltip,
                optimizerable = pd.optimizerable,
                ab_axis = pd.ab_axis ?? "",
                profile_spec = pd.profile_spec,
                coating_area = alen * 0.001 * pd.coating_length * 0.001 * count,
            };
            // Only when cc_vipCustomer is 12 does this add wing_width times the cotangent of each
            // cut angle; otherwise it stays null. Angles of 90 or at most 0 add 0. Example: alen
            // 1000, wing_width 20, angles 45 and 45 give 1000 + 20 × (1 + 1) = 1040.
            bomdata.length_with_wing = CydeTo.Program.CurrentUserEntity.Parameters.cc_vipCustomer == 12 ? ((double?)(alen + (pd.wing_width * (((angle1 == 90 || angle1 <= 0) ? 0 : 1 / Math.Tan(angle1 / 180 * Math.PI)) + ((angle2 == 90 || angle2 <= 0) ? 0 : 1 / Math.Tan(angle2 / 180 * Math.PI)))))) : null;
            // Guards against a NaN result so that no NaN length is stored.
            if (double.IsNaN(bomdata.length_with_wing ?? 0)) bomdata.length_with_wing = 0;
            //计算成本及重量
            if (CydeTo.Program.CurrentUserEntity.Parameters.cc_useCostMetrePrice)//使用每米价格计算成本
            {
                // Lengths are in millimetres, so 0.001 turns them into metres. For example 1500 mm
                // × 2 pieces = 3 m, times pd.cost. Weight is not computed in this mode.
                bomdata.cost = bomdata.length * bomdata.count * 0.001 * pd.cost;
            }
            else//使用重量计算成本
            {
                // The multiplier is 1 when the aluminium-ingot price applies to this profile,
                // otherwise 1000. The same multiplier scales both cost and rebate below.
                int realRatio = (IfUserAluingotPrice && pd.use_aluingot) ? 1 : 1000;
                // Weight is metres times ActualMeterWeight, passed through MyMath.CalcWeight.
                bomdata.weight = CydeTo.MathUtil.MyMath.CalcWeight(bomdata.length * bomdata.count * pd.ActualMeterWeight * 0.001);
                var processCost = CalcProcessCost(pd);
                var plateCost = CalcCost(pd);
                var processRebate = CalcProcessRebate(pd);
                // The base price is AluingotPrice when the ingot price applies, otherwise the
                // plate cost from CalcCost; the process cost is added to either.
                bomdata.cost = bomdata.weight * realRatio * ((IfUserAluingotPrice && pd.use_aluingot ? AluingotPrice : plateCost) + processCost);
                // The rebate is the process rebate plus the ingot price scaled by the configured
                // rebate ratio divided by 1000.
                bomdata.rebate_money = bomdata.weight * realRatio * (processRebate + AluingotPrice * CydeTo.Program.CurrentUserEntity.Parameters.cc_aluingotPriceRebate / 1000);
            }
            // A missing glue_volume_kgm counts as 0, which gives 0 glue volume.
            bomdata.glue_volume = bomdata.length * bomdata.count * (pd.glue_volume_kgm ?? 0) * 0.001;

            //计算嵌件及拼件
            var items = new List<CydeTo.DataTools.OutitemBomItemData>();
            // Profiles that have parts of type Items take this branch. Every other profile gets
            // one item row that copies the record's own figures.
            if (pd.cc_profile_item != null && pd.cc_profile_item.Any(pi => pi.bom_type == CydeTo.DataTools.ProfileItemType.Items)) //增加辅料嵌件,只有颜色相同的时候是才生成拼料
            {
                double totalCost = 0;
                double totalRebate = 0;
                double barMeterWeight = 0;
                IEnumerable<ProfileItemData> itemParts = pd.cc_profile_item.Where(p => p.bom_type == ProfileItemType.Items);
                // Spreads the meter weight left after subtracting the parts' weights evenly over
                // the Items parts, scaled by cc_gasketMeterWeightRatio. The Any check above keeps
                // the divisor at least 1. Nothing is computed when the parts weigh as much as the
                // profile or more.
                if (pd.ActualMeterWeight > itemParts.Sum(p => p.ActualMeterWeight))
                {
                    barMeterWeight = (pd.ActualMeterWeight - itemParts.Sum(p => p.ActualMeterWeight)) *
                      CydeTo.Program.CurrentUserEntity.Parameters.cc_gasketMeterWeightRatio / itemParts.Count();
                }
                // Iterates over every part, not only Items, and accumulates into totalCost and
                // totalRebate. These totals replace the profile's own cost after the loop.
                pd.cc_profile_item.ForEach(pi =>
                {
                    if (!CydeTo.Program.CurrentUserEntity.Parameters.cc_useCostMetrePrice)
                    {
                        // itemRealRatio is 1 for ingot-priced parts and MyMath.RATIO otherwise.
                        // Only the Items branch below uses it.
                        double itemRealRatio = pi.is_aluingot ? 1 : CydeTo.MathUtil.MyMath.RATIO;
                        totalCost += pi.cost;
                        totalRebate += pi.rebate_money;
                        // Gasket parts, or every part when cc_gasketsMaterialSeparate is on, get
                        // their own sub-record and an item row.
                        if (pi.profile_type == BarType.Gasketbar || CydeTo.Program.CurrentUserEntity.Parameters.cc_gasketsMaterialSeparate)
                        {
                            //如果嵌件配置了一个线外嵌件，一个线内嵌件，本来边框是由分离的两种颜色组成。而嵌件本身颜色，会导致两种颜色统一为一种颜色，边框的反面看不到
                            // 所以如果是线外嵌件的话，增加不经过SetColor设置的自身颜色给嵌件。
                            string color = pi.color ?? "";
                            // The keywords doublecolor, inherit, rev_doublecolor and inner leave
                            // the linked profile's colour as it is. Any other colour is copied
                            // onto the linked profile.
                            if (!"doublecolor".Equals(color) && !"inherit".Equals(color) && !"rev_doublecolor".Equals(color) && !"inner".Equals(color))
                            {
                                // A colour that contains one of the three surface constants is
                                // reduced to exactly that constant, checked in this order. Any
                                // other text is used as given.
                                if (color.Contains(CydeTo.Consts.AluinumSurfaceNORMAL))
                                {
                                    pi.LinkProfileData.color = CydeTo.Consts.AluinumSurfaceNORMAL;
                                }
                                else if (color.Contains(CydeTo.Consts.AluinumSurfaceYM))
                                {
                                    pi.LinkProfileData.color = CydeTo.Consts.AluinumSurfaceYM;
                                }
                                else if (color.Contains(CydeTo.Consts.AluinumSurfaceXQ))
                                {
                                    pi.LinkProfileData.color = CydeTo.Consts.AluinumSurfaceXQ;
                                }
                                else
                                {
                                    pi.LinkProfileData.color = color;
                                }
                            }
                            // The recursive call builds and lists a record for the linked profile
                            // at the part's own length and cut angle. It gets no compiler, so
                            // material names are taken verbatim.
                            var itemBom = ParseOutitemBom(pi.LinkProfileData, BomUsage.Default, count, pos, pi.length,
                                pi.cut_angle, processing: processing, compiler: null);
                            // The part's stored weight, cost and rebate override what the
                            // recursive call computed.
                            itemBom.weight = pi.weight;

                            itemBom.cost = pi.cost;
                            itemBom.rebate_money = pi.rebate_money;

                            CydeTo.DataTools.OutitemBomItemData item = new CydeTo.DataTools.OutitemBomItemData();
                            item.order_id = _currentOrder == null ? 0 : (int)_currentOrder.id;
                            item.wh_id = pi.LinkProfileData.wh_id;
                            item.cut_angle = pi.cut_angle;
                            item.name = pi.LinkProfileData.name;
                            item.code = pi.LinkProfileData.code;
                            item.color = pi.LinkProfileData.color;
                            item.processing = processing;
                            item.note = "";
                            item.anchor = "";
                            // The part count may be fractional; Convert.ToInt32 rounds it to the
                            // nearest integer, with halves going to the even value.
                            item.count = Convert.ToInt32(pi.count);
                            item.length = pi.length;
                            item.weight = itemBom.weight;
                            item.profile_type = pi.LinkProfileData.profile_type;
                            item.cost = itemBom.cost;
                            item.rebate_money = itemBom.rebate_money;
                            // Item rows are always tagged MaterialType.Color, whatever material
                            // type the parent record has.
                            item.material_type = MaterialType.Color;
                            item.optimizerable = pi.LinkProfileData.optimizerable;
                            item.coating_area = itemBom.coating_area;

                            items.Add(item);
                        }
                        else if (pi.bom_type == CydeTo.DataTools.ProfileItemType.Items)
                        {
                            // Items parts without their own record add only their linked weight
                            // times the ratio times CalcCost. Ingot-priced links add 0.
                            totalCost += pi.LinkProfileData.weight * itemRealRatio * 
                                (pi.LinkProfileData.use_aluingot ? 0 : CalcCost(pi.LinkProfileData));
                        }
                        else
                        {
                            // Other part types are expanded recursively at ActualLength plus
                            // ExtLength. Their own item rows are merged into this record's items.
                            var itemBom = ParseOutitemBom(pi.LinkProfileData, BomUsage.Default, count, pos, pi.LinkProfileData.ActualLength + pi.LinkProfileData.ExtLength,
                           pi.LinkProfileData.CutDesc, processing: processing, compiler: null);
                            itemBom.anchor = "";
                            itemBom.note = "";
                            itemBom.processing = "";
                            itemBom.weight = CydeTo.Program.CurrentUserEntity.Parameters.cc_useCostMetrePrice ? 0 : itemBom.weight;
                            itemBom.cost = CydeTo.Program.CurrentUserEntity.Parameters.cc_useCostMetrePrice ? 0 : itemBom.cost;
                            // Parts expanded this way contribute no rebate.
                            itemBom.rebate_money = 0;//组合料不产生返价是否合理.
                            items.AddRange(itemBom.cc_outitem_bom_item);
                        }
                    }
                    else
                    {
                        // In meter-price mode every part just reassigns the same per-metre cost
                        // computed earlier.
                        bomdata.cost = bomdata.length * bomdata.count * 0.001 * pd.cost;
                    }
                });

                if (!CydeTo.Program.CurrentUserEntity.Parameters.cc_useCostMetrePrice)
                {
                    // A total of exactly 0 keeps the cost and rebate computed from the profile
                    // itself.
                    if (!totalCost.Equals(0))
                    {
                        bomdata.cost = totalCost;
                    }
                    if (!totalRebate.Equals(0))
                    {
                        bomdata.rebate_money = totalRebate;
                    }
                }
                // The summed coating area of the item rows replaces the record's own only when
                // that sum is non-zero.
                bomdata.coating_area = items.Sum(x => x.coating_area) == 0 ? bomdata.coating_area : items.Sum(x => x.coating_area);
            }
            else
            {
                // The single row takes its count from the _count field rather than the count
                // parameter.
                items.Add(new CydeTo.DataTools.OutitemBomItemData()
                {
                    order_id = _currentOrder == null ? 0 : (int)_currentOrder.id,
                    wh_id = pd.wh_id,
                    name = pd.name,
                    code = pd.code,
                    color = pd.color,
                    anchor = pos,
                    length = alen,
                    count = _count,
                    weight = bomdata.weight,
                    cost = bomdata.cost,
                    rebate_money = bomdata.rebate_money,
                    processing = processing,
                    note = "",
                    profile_type = pd.profile_type, 
                    cut_angle = cutDesc,
                    material_type = MaterialType.Color,
                    optimizerable = pd.optimizerable,
                    coating_area = bomdata.coating_area,
                });
            }
            // Hole data is attached as given and may be null.
            bomdata.cc_outitem_bom_item = items;
            bomdata.cc_outitem_hole = holeData;
            // The theory_* fields snapshot length, colour and cut angle as first computed.
            bomdata.theory_length = bomdata.length;
            bomdata.theory_color = bomdata.color;
            bomdata.theory_cut_angle = bomdata.cut_angle;
            // Virtual profiles (is_virtual == 1) are built and returned but never listed.
            if (pd.is_virtual != 1)
                _outItemBomList.Add(bomdata);

            return bomdata;
        }

        /// <summary>
        /// 计算BarBom
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="compiler"></param>
        void ParseOutitemBom(Bar bar, Compiler compiler = null)
        {
            // Invisible bars produce no records.
            if (!bar.IsVisibility)
                return;

            var pd = bar.ProfileData;
            // The label is "弧" for an arc bar, otherwise the position description. A mullion
            // overrides it with 横 or 竖, even when it is an arc.
            var pos = bar.IsArc ? "弧" : bar.Position.GetDescription();
            if (bar as Mullion != null)
                pos = (bar as Mullion).IsHorizontal() ? "横" : "竖";
            // The processing note is evaluated on a clone of the compiler, and only when a
            // compiler is given; otherwise it is empty. The result is cached on the bar.
            var processing = compiler != null ? GetProcessingNote(bar, pos, compiler.Clone()) ?? "" : "";
            bar.ProcessingCache = processing;
            // Each bar whose formula is invalid adds one validation record.
            if (!bar.FormulaValid)
                _ccFormulaValidList.Add(CCFormulaVaildHelper.VaildFormulaData(bar.FormulaString, bar.FormulaValidJson));

            var holeData = this._FillHoleData(bar);
            // A component profile is split into its enabled parts, each billed as its own record;
            // it is never billed as a whole.
            if (pd.IsComponent)
            {
                // A missing compiler is created here so the parts' conditions and formulas can be
                // evaluated.
                if (compiler == null)
                    compiler = new Compiler();

                // Exposes the bar length as 主料 and the position as 定位 to the part conditions and
                // formulas.
                compiler.Produce("主料", bar.ActualLength);
                compiler.Produce("定位", pos);
                var note = string.Format("来自组合材料{0}/{1}", pd.name, pd.code);
                pd.ComponentProfilItems.ForEach(pi =>
                {
                    try
                    {
                        // A part whose enable condition evaluates false is skipped.
                        if (!compiler.ParseCondition(pi.new_enable_condition, "组合料",
                            string.Format("{0}/{1}", pd.name, pd.code),
                            string.Format("{0}/{1}", pi.name, pi.code)))
                            return;
                        if (pi.LinkProfileData == null)
                            return;
                        // Bridge-cut-off parts take the main colour. Other parts take the inner or
                        // outer colour by IsInner, and SetBarColor below may override this.
                        if (pi.LinkProfileData.IsBridgeCutOff)
                        {
                            pi.LinkProfileData.color = _colorInfo.Color;
                        }
                        else
                        {
                            pi.LinkProfileData.color = pi.IsInner ? _colorInfo.innerColor : _colorInfo.outterColor;
                        }
                        //组合材料的铝槽添加长度计算.只针对主料有效.
                        double alen = pi.bom_type == CydeTo.DataTools.ProfileItemType.Major
                           ? bar.ActualLength
                           : double.Parse((compiler.ParseValue(pi.calc_formula, true)).ToString());

                        // The label, 主料 or 拼料 followed by the component name and code, goes into
                        // the record's note argument.
                        string itemPos = (pi.bom_type == ProfileItemType.Major ? "主料" : "拼料") + note;

                        // The keyword 主料切角 means the part reuses the bar's cut description.
                        var itemCutDesc = (pi.cut_angle == "主料切角") ? bar.CutDesc : pi.cut_angle;
                        SetBarColor(_colorInfo, pi.LinkProfileData);
                        ParseOutitemBom(pi.LinkProfileData, bar.BarUsage, _count, pos, alen,
                            itemCutDesc, bar.FormulaString, bar.FormulaTooltip, bar.Mark, processing, itemPos, compiler, holeData);
                    }
                    catch (Exception e)
                    {

                        XtraMessageBox.Show(e.Message, CydeTo.Program.Vendor);
                    }
                });
            }
            else
            {
                // A plain profile yields one record. Only this path appends bead notes.
                CydeTo.DataTools.OutitemBomData obom = ParseOutitemBom(pd, bar.BarUsage, _count, pos, bar.ActualLength, bar.CutDesc,
                    bar.FormulaString, bar.FormulaTooltip, bar.Mark, processing, compiler: compiler, holeData: holeData);

                string beadNote = string.Empty;
                // Bar1 bars of a bead in a LeafWindow get a glass note built from that leaf's
                // glasses.
                if (bar.BarType == BarType.Bar1)
                {
                    var bead = bar.Owner as Bead;
                    if (bead != null && bead.ContainerLeaf != null)
                    {
                        var leaf = bead.ContainerLeaf as LeafWindow;
                        if (leaf != null && leaf.Glasses != null)
                            beadNote = GetBeadGlassNote(leaf.Glasses, bar, bead);
                    }
                }
                else if (bar.BarType == BarType.BarKC)
                {
                    var bead = bar.Owner as Bead;
                    if (bead != null)
                    {
                        var leaf = bead.ContainerLeaf as ScreenLeaf;
                        if (leaf != null && leaf.FlyScreens != null)
                            beadNote = GetBeadFlyScreenNote(leaf.FlyScreens, bar, bead);
                    }
                }
                else if (bar.BarType == BarType.DockingBar)
                {
                    var bead = bar.Owner as Bead;
                    if (bead != null)
                    {
                        beadNote += GetBeadGlassNote(bead.DockingFrame.GlassList, bar, bead);
                        beadNote += GetBeadFlyScreenNote(bead.DockingFrame.FlyScreenList, bar, bead);
                    }
                }
                // The bead note is appended after any note already on the record.
                if (obom != null)
                {
                    obom.note += beadNote;
                }
            }
        }

        /// <summary>
        /// colorSetting holds ";"-separated "key:keyword" entries. A profile-level entry uses the
        /// negated profile id as its key, and a part-level entry uses the part id. actualId, when
        /// positive, replaces pd.id in the profile key.
        /// </summary>
        private void SetBarColor(CydeTo.DataTools.IColorInfo colorInfo, CydeTo.DataTools.ProfileData pd, int actualId = -1)
        {
            // Refreshes the part list first, even when no colour setting exists, so that later
            // reads of cc_profile_item see current parts.
            pd.RefreshProfileItem(false);
            if (string.IsNullOrEmpty(pd.colorSetting))
                return;

            int profileId = actualId > 0 ? actualId : pd.id;
            string[] colorSetting = pd.colorSetting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // A profile-level entry is applied only when the profile is Surface1 and has no
            // Items-type parts. Otherwise the colour comes from its parts at the end.
            if (pd.surface_color == CydeTo.DataTools.SurfaceColorType.Surface1)
            {
                if (pd.cc_profile_item == null || pd.cc_profile_item.Count == 0 || pd.cc_profile_item.All(o => o.bom_type != ProfileItemType.Items))
                {
                    // Example: for profile id 15 this looks for an entry such as "-15:inner".
                    var target = colorSetting.FirstOrDefault(o => o.Split(':')[0] == (-profileId).ToString());
                    if (target != null)
                    {
                        target = target.Split(':')[1];
                        if (target == "inner") pd.color = colorInfo.innerColor;
                        if (target == "outter") pd.color = colorInfo.outterColor;
                        if (target == "doublecolor" || target == "inerit") pd.color = colorInfo.Color;
                        if (target == "rev_doublecolor") pd.color = colorInfo.ReverseColor;
                    }
                }
            }
            bool combinationPdCompulsiveColor = false;
            // Each Surface1 part with an entry keyed by its id gets recoloured. "inherit" copies
            // the profile's colour as it is at that moment.
            for (int i = 0; pd.cc_profile_item != null && i < pd.cc_profile_item.Count; i++)
            {
                ProfileItemData pi = pd.cc_profile_item.ElementAt(i);
                if (pi.surface_color == CydeTo.DataTools.SurfaceColorType.Surface1)
                {
                    var target = colorSetting.FirstOrDefault(o => o.Split(':')[0] == pi.id.ToString());
                    if (target != null)
                    {
                        // Remembers whether any Items-type part was recoloured, so the profile
                        // colour can be rebuilt from those parts.
                        combinationPdCompulsiveColor |= pi.bom_type == ProfileItemType.Items;
                        target = target.Split(':')[1];
                        if (target == "inner") pi.color = colorInfo.innerColor;
                        if (target == "outter") pi.color = colorInfo.outterColor;
                        if (target == "doublecolor") pi.color = colorInfo.Color;
                        if (target == "rev_doublecolor") pi.color = colorInfo.ReverseColor;
                        if (target == "inherit") pi.color = pd.color;
                    }
                }
            }
            if (combinationPdCompulsiveColor)
            {
                // Two distinct colours among the Surface1 Items parts give the profile the main
                // colour. Otherwise it takes the first of them: white and grey give
                // colorInfo.Color, while white and white give white.
                var extItems = pd.cc_profile_item.Where(pi => pi.bom_type == ProfileItemType.Items && pi.surface_color == SurfaceColorType.Surface1).Select(pi=>pi.color).Distinct().ToList();
                pd.color = extItems.Count == 2 ? colorInfo.Color : extItems.FirstOrDefault();
            }
        }

        /// <summary>
        /// 计算辅助杆的尺寸，主要是中柱
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="compiler"></param>
        void CalcAuxBar(IBar bar, Compiler compiler)
        {
            // The variable is reset before the visibility check, so an invisible bar also clears
            // it.
            compiler.Produce("System_AuxGlassInsert", null);
            if (!bar.IsVisibility)
                return;

            //1，铝条位置,中柱的时候要调整铝条对应的key.
            string pos = bar.Position.GetDescription();

            // Arc bars are labelled 弧. isArc keeps that label for the loop below after pos is
            // reassigned.
            var barTemp = bar as Bar;
            var isArc = false;
            if (barTemp != null && barTemp.IsArc)
            {
                pos = "弧";
                isArc = true;
            }

            var mullion = bar as Mullion;
            if (mullion != null)
            {
                pos = mullion.IsHorizontal() ? "横" : "竖";
                // The connection text has one character per end: 梃 when that end's container is a
                // mullion, 框 otherwise. For example "梃框".
                compiler.Produce("连接信息", (mullion.ContainerP1Bar as Mullion != null ? "梃" : "框") + (mullion.ContainerP2Bar as Mullion != null ? "梃" : "框"));
                int cross = 0;
                // A cross is counted at an end when the container mullion has a mullion on the far
                // side ending at the same coordinate. For example a horizontal mullion whose P1.Y
                // equals a left mullion's P2.Y adds 1.
                if (mullion.ContainerP1Bar as Mullion != null)
                {
                    if (mullion.IsHorizontal())
                    {
                        if (mullion.ContainerP1Bar.LeftMullions.Any(b =>
                            MyMath.IsEqual(b.P2.Y, mullion.P1.Y)))
                            ++cross;
                    }
                    if (mullion.IsVertical())
                    {
                        if (mullion.ContainerP1Bar.DownMullions.Any(b =>
                            MyMath.IsEqual(b.P2.X, mullion.P1.X)))
                            ++cross;
                    }
                }
                if (mullion.ContainerP2Bar as Mullion != null)
                {
                    if (mullion.IsHorizontal())
                    {
                        if (mullion.ContainerP2Bar.RightMullions.Any(b =>
                            MyMath.IsEqual(b.P1.Y, mullion.P2.Y)))
                            ++cross;
                    }
                    if (mullion.IsVertical())
                    {
                        if (mullion.ContainerP2Bar.UpMullions.Any(b =>
                            MyMath.IsEqual(b.P1.X, mullion.P2.X)))
                            ++cross;
                    }
                }
                // The count covers both ends and is 0 when neither end forms a cross.
                compiler.Produce("十字连接数量", cross);

            }
            else
            {
                compiler.Produce("连接信息", "框框");
            }


            //PD 局部还原来源
            var oldSource = compiler.Retrieve("来源");
            var removeSource = compiler.RemoveKey(oldSource.ToString());

            // The mullion or arc label survives only when the source is 中柱; otherwise pos goes
            // back to the bar's position description.
            pos = oldSource == "中柱" ? pos : bar.Position.GetDescription(); //添加在中柱之前的条件，优先级不能自然优先级低
            compiler.Produce("主料", bar.ActualLength);
            compiler.Produce("定位", pos);
            compiler.Produce("切角", BarCutCondition.CutCondition(bar));
            compiler.Produce("连接点数量", BarCutCondition.GetLinkCount(bar));
            // 材料深度 is set from the bar profile's profile_spec.
            compiler.Produce("材料深度", bar.ProfileData.profile_spec);//设置PD的型材规格

            List<ProfileData> pdList = new List<ProfileData>();
            Dictionary<int, string> compenentAuxCalcFormulas = new Dictionary<int, string>();
            Dictionary<int, bool> compenentMainProfileIds = new Dictionary<int, bool>();
            // The bar's own profile is processed first, then each enabled part of a component.
            pdList.Add(bar.ProfileData);
            if (bar.ProfileData.IsComponent)
            {
                bar.ProfileData.ComponentProfilItems.ForEach(pi =>
                {
                    try
                    {
                        // A part whose condition is false, or whose evaluation fails, is left out
                        // of the list; a failure is also shown in a message box.
                        if (!compiler.ParseCondition(pi.new_enable_condition, "组合料",
                            string.Format("{0}/{1}", bar.ProfileData.name, bar.ProfileData.code),
                            string.Format("{0}/{1}", pi.name, pi.code)))
                            return;
                    }
                    catch (Exception e)
                    {

                        XtraMessageBox.Show(e.Message, CydeTo.Program.Vendor);
                        return;
                    }
                    if (pi.LinkProfileData == null)
                        return;

                    pdList.Add(pi.LinkProfileData);
                    if (pi.bom_type == ProfileItemType.Main)
                    {
                        // A Main part stores its calc_formula under the linked id, so a later
                        // duplicate id replaces an earlier one.
                        compenentAuxCalcFormulas[pi.LinkProfileData.id] = pi.calc_formula;
                    }
                    else
                    {
                        // Other parts record IsInner. A repeated linked id keeps the first
                        // recorded value.
                        if (!compenentMainProfileIds.ContainsKey(pi.LinkProfileData.id))
                            compenentMainProfileIds.Add(pi.LinkProfileData.id, pi.IsInner);
                    }
                });
            }
            foreach(ProfileData pd in pdList)
            {
                // For a Main part, 主料 temporarily holds the value of its formula during
                // CalcAuxItem and is reset to the bar length afterwards.
                if (compenentAuxCalcFormulas.ContainsKey(pd.id))
                {
                    compiler.Produce("主料", compiler.ParseValue(compenentAuxCalcFormulas[pd.id], true));
                }
                List<object> savedCompParam = new List<object>();
                if (compenentMainProfileIds.ContainsKey(pd.id))
                {
                    // For a non-Main part, slots 1 to N of "N号轨道参数" are saved and replaced with
                    // the matching 组合主料 values, where N is 组合主料轨道数. A missing or non-integer count
                    // skips this.
                    var compTracks = compiler.Retrieve("组合主料轨道数");
                    int compTrackCount = 0;
                    if(compTracks!=null && int.TryParse(compTracks.ToString(),out compTrackCount))
                    {
                        for(int i=0;i< compTrackCount; i++)
                        {
                            savedCompParam.Add(compiler.Retrieve(string.Format("{0}号轨道参数", i + 1)));
                            compiler.Produce(string.Format("{0}号轨道参数", i + 1), compiler.Retrieve(string.Format("组合主料{0}号轨道参数", i + 1)));
                        }
                    }
                }
                // Arc bars get 弧 back here, whatever the source.
                pos = isArc ? "弧" : pos; //兼容上面的可以添加条件
                CalcAuxItem(compiler, bar, pos, pd);
                if (compenentAuxCalcFormulas.ContainsKey(pd.id))
                {
                    compiler.Produce("主料", bar.ActualLength);
                }
                // The saved track parameters are restored before CalcTrackAuxItem, so it sees the
                // original values.
                for (int i = 0; i < savedCompParam.Count; i++)
                {
                    compiler.Produce(string.Format("{0}号轨道参数", i + 1), savedCompParam[i]);
                }
                //铝槽需要添加组合主料的P*.. 轨道参数在 PD公式里面铝槽的位置。
                bool isMullionInner = compenentMainProfileIds.Any() && compenentMainProfileIds.First().Value;
                // The last argument tells CalcTrackAuxItem whether this profile is a non-Main
                // component part.
                CalcTrackAuxItem(compiler, bar, pos, pd, isMullionInner, compenentMainProfileIds.ContainsKey(pd.id));
                CalcAddon(bar, pos, compiler, pd);

                // This runs at the end of each iteration, so from the second profile on, the
                // removed source variable is present again.
                if (removeSource != null)
                {
                    //还原Source.
                    compiler.Produce(oldSource.ToString(), removeSource);
                }
            }
        }
    }
}
