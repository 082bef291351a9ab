/*
 * Builds the bill-of-materials output for glass lattice strips. For each glass that has a pattern,
 * it finds the matching strip template and evaluates that template's formulas against per-glass
 * variables held in a shared compiler. The results are appended to three lists: the addon list,
 * the profile bar list and the panel glass list. It also holds a helper that gathers glasses from
 * a design's draw objects, whether placed directly or nested in leaf containers. Another helper
 * converts a bar's profile hole data into output hole records, mirroring positions on some fixing
 * bars.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Time;
using Canvas.MyDrawTools;
using Helper;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// Reads _designModel, _colorInfo, _orderAttrs and _currentOrder, and only appends to
        /// _outItemAddonList, _outItemBomList and _outItemGlassList. It never clears them, so
        /// calling it twice duplicates its output.
        /// </summary>
        void _FillSeparator()
        {
            LogWriter.LogWrite("_FillSeparator start");
            string HLatticeBarCompilerName = "横格条数量";
            string VLatticeBarCompilerName = "竖格条数量";

            #region get compiler variable
            // Colors are registered once under several variable names, so strip formulas written
            // with any of these names resolve to the same inner or outer color.
            var compiler = GetCompiler();
            compiler.Produce("室内颜色", _colorInfo.innerColor);
            compiler.Produce("室外颜色", _colorInfo.outterColor);
            compiler.Produce("室内色", _colorInfo.innerColor);
            compiler.Produce("室外色", _colorInfo.outterColor);
            compiler.Produce("颜色", _colorInfo.outterColor);
            //玻璃分块格条
            var glasses = GetGlasses(_designModel.Get<IDrawObject>()).Where(p => p.GlassPattern != null).ToList();
            // A null loader result becomes an empty list. In that case no strip is ever found, and
            // every glass is skipped.
            List<StripTemplateData> allStrips = DataLoaderFactory.Instance.GetLoader<StripTemplateData>().Items ?? new List<StripTemplateData>();
            // The list is passed by ref, so the loop below runs over whatever list this call
            // leaves in glasses.
            RtnGlassByCustomerVip(ref glasses);

            // Because this is a ForEach lambda, the return below skips only the current glass, not
            // the rest.
            glasses.ForEach(glass =>
            {
                // These values overwrite the previous glass's values in the same compiler. Every
                // formula evaluated for this glass therefore sees its own size and lattice bar
                // counts.
                compiler.Produce("玻璃高", glass.ActualHeight);
                compiler.Produce("玻璃宽", glass.ActualWidth);
                compiler.Produce(HLatticeBarCompilerName, glass.HLatticeBars.Count);
                compiler.Produce(VLatticeBarCompilerName, glass.VLatticeBars.Count);
                //取格条确认按钮选择的格条样式
                //首先取特征列表
                //再取格条样式列表
                //最后取格条样式列表代码为条件取格条模板做全面配置的成批输出
                StripTemplateData strip = allStrips.FirstOrDefault(x => glass.GlassPattern.DesignIds.Any(y => y.id == x.id) && x.type == 1);
                //strip对象不能为空
                if (strip == null) { return; }
                // Addon quantities come straight from t.count and are not parsed as a formula.
                // Only enable_condition goes through the compiler.
                if (strip.StripAddons != null && strip.StripAddons.Any())
                {
                    #region 输出五金不受格条数量影响
                    // The template variables are produced before each section, not once per glass.
                    // This way they are defined whichever subset of addons, bars and panels the
                    // template has.
                    if (strip.Vars != null && strip.Vars.Any())
                    {
                        foreach (var var in strip.Vars)
                        {
                            compiler.Produce(var.name, var.value);
                        }
                    }
                    strip.StripAddons.ForEach(t =>
                    {
                        try
                        {
                            // An empty condition always includes the addon. Otherwise the extra
                            // arguments to ParseCondition carry the context (section, strip name,
                            // addon name and code).
                            if (string.IsNullOrEmpty(t.enable_condition) || compiler.ParseCondition(t.enable_condition, "格条中五金", strip.name, t.name, t.code))
                            {
                                var addonData = new OutitemAddonData()
                                {
                                    name = compiler.ParseName(t.name), 
                                    color = "", 
                                    spec = string.Empty, 
                                    note = glass.Mark, 
                                    code = t.code,
                                    unit="个",
                                    type="格条配件",
                                    requirement=string.Empty,
                                    quantity = (double)t.count
                                };
                                _outItemAddonList.Add(addonData);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing addon shows a message and is skipped, and the remaining
                            // addons still run.
                            XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
                        }
                    });
                    #endregion
                }
                if (strip.stripitems != null && strip.stripitems.Any())
                {
                    if (strip.Vars != null && strip.Vars.Any())
                    {
                        foreach (var var in strip.Vars)
                        {
                            compiler.Produce(var.name, var.value);
                        }
                    }
                    #region 输出型材
                    // The order attribute is matched on its trimmed label. If it is missing, every
                    // strip bar gets an empty color.
                    OrderAttrData stripColorOrderAttr = _orderAttrs.Where(oa => oa.label.Trim() == "格条颜色").FirstOrDefault();
                    string strip_color = stripColorOrderAttr != null ? stripColorOrderAttr.value : ""; ;
                    strip.stripitems.ForEach(t =>
                    {
                        try
                        {
                            // If a formula fails to parse or convert, the whole bar is skipped and
                            // the message at the catch block shows both formulas.
                            var len = Convert.ToDouble(compiler.ParseValue(t.calc_formula));
                            var name = compiler.ParseName(t.name);
                            var code = compiler.ParseName(t.code);
                            var count = Convert.ToInt32(compiler.ParseValue(t.count));

                            OutitemBomData outitemBomData = new OutitemBomData()
                            {
                                order_id = null == _currentOrder ? 0 : _currentOrder.id,
                                color = strip_color,
                                name = name,
                                profile_type = BarType.CGLine,
                                length = len,
                                note = glass.Mark + (string.IsNullOrEmpty(t.note) ? "" : "/" + t.note),
                                bar_usage = glass.IsFixed ? BomUsage.Fixing : BomUsage.Assembling,
                                code = code,
                                processing = string.Empty,
                                cc_outitem_bom_item = new List<OutitemBomItemData>(),
                                cut_angle = t.cut_angle,
                                count = count
                            };
                            // The single child item copies the parent's fields before the renaming
                            // below, so it keeps the parsed name. Its note is glass.Mark alone,
                            // without t.note.
                            outitemBomData.cc_outitem_bom_item.Add(new OutitemBomItemData()
                            {
                                order_id = null == _currentOrder ? 0 : _currentOrder.id,
                                name = outitemBomData.name,
                                color = outitemBomData.color,
                                profile_type = outitemBomData.profile_type,
                                length = len,
                                note = glass.Mark,
                                cut_angle = outitemBomData.cut_angle,
                                code = outitemBomData.code,
                                processing = string.Empty,
                                count = count
                            });
                            //横格条和竖格条只是用于和第三方厂家接口输出格式上约定名称.
                            if (t.count.Contains(HLatticeBarCompilerName))
                            {
                                // The horizontal name wins when a count formula mentions both
                                // variables. For example, a count of 横格条数量*2 renames the parent
                                // bar to the horizontal name even if it also refers to the
                                // vertical count.
                                outitemBomData.name = "横格条";
                            }
                            else if (t.count.Contains(VLatticeBarCompilerName))
                            {
                                outitemBomData.name = "竖格条";
                            }

                            // Bars whose count evaluates to zero or less are dropped. For example,
                            // a glass with no horizontal lattice bars and a count formula of just
                            // that variable yields 0 and emits nothing.
                            if (0 < outitemBomData.count)
                            {
                                _outItemBomList.Add(outitemBomData);
                            }
                        }
                        catch (Exception)
                        {
                            // Shows the raw length and count formulas so they can be corrected in
                            // the template; processing then continues with the next bar.
                            XtraMessageBox.Show(string.Format("格条型材公式:长度 {0};数量 {1}运行出错\r\n请修正公式", t.calc_formula, t.count), CydeTo.Program.Vendor);
                        }
                    });
                    #endregion
                }
                if (strip.StripGlasses != null && strip.StripGlasses.Any())
                {
                    if (strip.Vars != null && strip.Vars.Any())
                    {
                        foreach (var var in strip.Vars)
                        {
                            compiler.Produce(var.name, var.value);
                        }
                    }
                    #region 输出板材
                    strip.StripGlasses.ForEach(t =>
                    {
                        try
                        {
                            // Height, width and count are all formulas evaluated with this glass's
                            // variables. The raw formula strings are also kept on the output
                            // record.
                            var height = Convert.ToDouble(compiler.ParseValue(t.height));
                            var width = Convert.ToDouble(compiler.ParseValue(t.width));
                            var name = compiler.ParseName(t.name);
                            var count = Convert.ToInt32(compiler.ParseValue(t.count));
                            // Each panel is recorded as fixed, monolayer and with zero weight and
                            // thickness. It is located by the glass mark, and its note adds a
                            // fixed suffix to that mark.
                            _outItemGlassList.Add(
                                new OutitemGlassData()
                                {
                                    order_id = null == _currentOrder ? 0 : _currentOrder.id,
                                    addon_id = string.Empty,
                                    name = name,
                                    spec = string.Empty,

                                    width = width,
                                    height = height,
                                    weight = 0,
                                    thick = 0,
                                    WidthFormulaString = t.width,
                                    HeightFormulaString = t.height,
                                    count = count,
                                    is_fixed = true,
                                    glass_type = GlassType.Monolayer,
                                    note = glass.Mark + "格条输出",
                                    location = glass.Mark,
                                    data = string.Empty,
                                    shape = 0
                                });
                        }
                        catch (Exception)
                        {
                            // A failed panel formula skips only that panel and reports all three
                            // formulas.
                            XtraMessageBox.Show(string.Format("格条玻璃板材公式:高度 {0};宽度 {1};数量 {2};运行出错\r\n请修正公式", t.height, t.width, t.count), CydeTo.Program.Vendor);
                        }
                    });
                    #endregion
                }
            });
            #endregion
            // The end marker is logged even when individual items failed, because each failure is
            // caught inside its own loop.
            LogWriter.LogWrite("_FillSeparator end");
        }
        /// <summary>
        /// 返回平面中所有的玻璃
        /// </summary>
        /// <param name="drawObjects"></param>
        /// <returns></returns>
        public static List<Glass> GetGlasses(IEnumerable<IDrawObject> drawObjects)
        {
            // A null input yields an empty list rather than an exception.
            List<Glass> result = new List<Glass>();
            if (drawObjects != null)
            {
                // Glass objects placed directly in the drawing come first. Leaf-contained glasses
                // follow, grouped by container type.
                result.AddRange(drawObjects.OfType<Glass>());
                var fixedLeaf = drawObjects.OfType<LeafWindow>();
                // Screen leaves contribute glass only when they have an inner window, and then
                // only the inner window's glasses.
                var screenLeaf = drawObjects.OfType<ScreenLeaf>().Where(p => p.HasInnerWindow);
                var doubleLeaf = drawObjects.OfType<DoubleLeaf>();
                var foldLeaf = drawObjects.OfType<FoldLeaf>();
                var sash = drawObjects.OfType<Sash>();
                fixedLeaf.ForEach(p => result.AddRange(p.Glasses));
                screenLeaf.ForEach(p => result.AddRange(p.InnerWindow.Glasses));
                // Double, fold and sash containers each hold several leaf windows, which are
                // flattened through GetGlassFromLeaf.
                doubleLeaf.ForEach(p => result.AddRange(GetGlassFromLeaf(p.LeafWindows)));
                foldLeaf.ForEach(p => result.AddRange(GetGlassFromLeaf(p.LeafWindows)));
                sash.ForEach(p => result.AddRange(GetGlassFromLeaf(p.LeafWindows)));
            }
            return result;
        }

        private static List<Glass> GetGlassFromLeaf(IEnumerable<LeafWindow> leafs)
        {
            List<Glass> result = new List<Glass>();
            // Concatenates each leaf's Glasses in leaf order.
            leafs.ForEach(p => result.AddRange(p.Glasses));
            return result;
        }


        List<OutitemHoleData> _FillHoleData(Bar b)
        {

            // Returns an empty list when the bar has no profile data or no hole list.
            List<OutitemHoleData> _outItemHoleList2 = new List<OutitemHoleData>();
            if (null != b.ProfileData && null != b.ProfileData.cc_hole_datas)
            {
                // Holes are read from the list returned by CopyHelper.ShallowCopyEntityList rather
                // than from cc_hole_datas directly. Grouping by reference side and hole type lets
                // whole groups be mirrored together.
                var hols = CopyHelper.ShallowCopyEntityList(b.ProfileData.cc_hole_datas);
                var hs = hols.GroupBy(h => new { h.reference_position, h.holing_type });
                foreach (var h in hs)
                {
                    if (b.BarUsage == BomUsage.Fixing)
                    {
                        // On fixing bars, holes measured from the left edge are mirrored when the
                        // bar sits on the right side. For example, with ActualLength 1000 a
                        // holing_width of 150 becomes 850. The group key keeps its reference
                        // position.
                        if (h.Key.reference_position == ReferencePosition.Left && (b.Position == BarPosition.TopRight || b.Position == BarPosition.BottomRight))
                        {
                            h.ForEach(q => q.holing_width = b.ActualLength - q.holing_width);
                            h.ToList().Reverse();
                        }
                        // This is the mirror case for holes measured from the right edge on
                        // left-side bars, using the same length minus width rule.
                        if (h.Key.reference_position == ReferencePosition.Right && (b.Position == BarPosition.BottomLeft || b.Position == BarPosition.TopLeft))
                        {
                            h.ForEach(q => q.holing_width = b.ActualLength - q.holing_width);
                            h.ToList().Reverse();
                        }
                    }
                    // Reads the values after any mirroring above. Each output record uses the
                    // profile's id as outitem_bom_id.
                    foreach (var ch in h)
                    {
                        _outItemHoleList2.Add(new OutitemHoleData()
                        {
                            outitem_bom_id = b.ProfileData.id,
                            profile_code = b.ProfileData.code,
                            profile_name = b.ProfileData.name,
                            holing_code = ch.holing_code,
                            holing_type = ch.holing_type,
                            holing_width = ch.holing_width,
                            x_length = ch.x_length,

                            angle_position = ch.angle_position
                        });
                    }
                }
            }
            // Holes come out group by group in the order GroupBy first meets each reference
            // position and hole type pair.
            return _outItemHoleList2;
        }
    }
}
