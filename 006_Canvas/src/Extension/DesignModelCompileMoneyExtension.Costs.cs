/*
 * Computes per-frame cost lines and per-glass quote lines by feeding design values into a script
 * Compiler and evaluating the script's conditions and expressions. CompileCostDatasAsync builds a
 * fresh Compiler for each window frame, loads the script, prepares variables through
 * PrepareVarData, then evaluates the cost entries in priority order and merges lines that share a
 * name and price. CompileGlassMoney is a lazy iterator that reuses one caller-supplied Compiler,
 * overwrites its glass variables for each glass, and yields a money line for each glass whose
 * print condition holds. Most evaluation errors are shown in a message box instead of being
 * thrown.
 */
using Canvas.Extension;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MathUtil;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Canvas.Extension
{
     public static partial class DesignModelCompileMoneyExtension
     {
         /// <summary>
         /// Returns the cost lines for all frames in one list, with quantities scaled by count. The
         /// list may be partial if an error or an unusable script stops the loop early.
         /// </summary>
         public static async System.Threading.Tasks.Task<List<OutitemCostData>> CompileCostDatasAsync(this DesignModel designModel, CustomerData customerInfo, int scriptId, int count, List<OutitemBomData> outitemBomDatas, List<OutitemGlassData> outitemGlassDatas, List<OutitemAddonData> outitemAddonDatas)
         {
             var oitems = new List<OutitemCostData>();
             try
             {
                 foreach (var frame in designModel.WindowFrames)
                 {
                     var cp = new Compiler();
                     cp.InitCustomerData(customerInfo);
                     cp.InitOrderAttr(frame.OrderAttrs);
                     // The script is looked up inside the frame loop. If it is missing, has no
                     // costs or has no Script, the lines gathered so far are returned and any
                     // remaining frames are skipped.
                     var scriptInfoData = await ScriptInfoDataHelper.GetScriptInfoById(scriptId, false);
                     if (scriptInfoData == null || scriptInfoData.Costs.Count == 0 || scriptInfoData.Script == null)
                         return oitems;
                     DesignModelCompileMoneyExtension.PrepareVarData(designModel, scriptInfoData, cp, frame.OrderAttrs, frame, outitemBomDatas, outitemGlassDatas, outitemAddonDatas);
                     // Incremented only when a new line is added, so priority records the order in
                     // which distinct lines first appear, not the script's own priority values.
                     var idx = 0;
                     scriptInfoData.Costs.OrderBy(m => m.priority).ForEach(cost =>
                     {
                         try
                         {
                             // When the print condition is false, the lambda returns and moves on
                             // to the next cost entry without adding anything.
                             if (!cp.ParseCondition(cost.print_condition, "成本核算", scriptInfoData.Script.name, cost.name))
                                 return;
                             var price = Convert.ToDouble(cp.ParseValue(cost.price));
                             var quantity = Convert.ToDouble(cp.ParseValue(cost.quantity));
                             // For example, price 12.5 and a parsed quantity of 2 with count 3
                             // give quantity 6, money 75 and the tip text "12.5*6".
                             quantity *= count;
                             var money = string.Format("{0}*{1}", price.ToString("0.####"), quantity.ToString("0.####"));
                             // Entries with the same cost name and the same price, within one
                             // frame or across frames, accumulate into one line instead of
                             // producing duplicates.
                             var oi = oitems.FirstOrDefault(o => o.name == cost.name && o.price == price);
                             if (oi != null)
                             {
                                 oi.quantity += quantity;
                                 oi.money += price * quantity;
                             }
                             else
                             {
                                 oi = new OutitemCostData()
                                 {
                                     id = -1,
                                     name = cp.ParseName(cost.name),
                                     price = price,
                                     quantity = quantity,
                                     money = price * quantity,
                                     priority = idx++,
                                     tip = money,
                                     note = cost.note
                                 };
                                 oitems.Add(oi);
                                 // Only a newly created line is published to the compiler under
                                 // its name. Amounts merged later into an existing line are not
                                 // produced again.
                                 cp.Produce(oi.name, oi.money);
                             }
                         }
                         catch (Exception ex1)
                         {
                             // A failure in one cost entry is reported, and evaluation continues
                             // with the next entry.
                             XtraMessageBox.Show(ex1.Message, CydeTo.Program.Vendor);
                         }
                     });
                 }
             }
             catch (Exception ex2)
             {
                 XtraMessageBox.Show(ex2.Message, CydeTo.Program.Vendor);
             }
             return oitems;
         }

         /// <summary>
         /// Iterator method, so nothing runs until the result is enumerated. Because the caller's
         /// compiler is mutated for each glass, each yielded line must be built before the next
         /// glass overwrites the variables.
         /// </summary>
         private static IEnumerable<OutitemMoneyData> CompileGlassMoney(Frame frame, Compiler compiler, ScriptMoneyData mon, List<Glass> glasses, int count, ScriptInfoData scriptInfoData, CustomerData customerInfo, bool isEndUser)
         {
             var cp = compiler;
             double? _minPriceArea = null;
             try
             {
                 // Only a minimum area whose range is per piece is applied. Any parse failure
                 // leaves _minPriceArea null, so no minimum is used.
                 var glassMinAreaData = scriptInfoData.MinAreas.FirstOrDefault(x => x.name == "固玻最小面积");
                 if (glassMinAreaData != null && glassMinAreaData.range == "单个")
                 {
                     _minPriceArea = Convert.ToDouble(cp.ParseValue(glassMinAreaData.min_area));
                 }
             }
             catch (Exception)
             {
             }

             foreach (Glass g in glasses)
             {
                 var glassdata = g.GlassData;
                 // Glasses without data or with a non-positive id are skipped and yield nothing.
                 if (glassdata == null || glassdata.id <= 0)
                     continue;

                 cp.Produce("宽度", g.ActualWidth);
                 cp.Produce("高度", g.ActualHeight);
                 cp.Produce("玻璃宽度", g.ActualWidth);
                 cp.Produce("玻璃高度", g.ActualHeight);

                 var area = MyMath.CalcuArea(g.Area);
                 // With a minimum of 0.5, a 0.3 glass is priced as 0.5 and a 0.8 glass stays 0.8.
                 var _realArea = _minPriceArea != null && _minPriceArea > area ? (double)_minPriceArea : area;  //实际面积

                 cp.Produce("面积", _realArea);
                 cp.Produce("玻璃面积", _realArea);


                 cp.Produce("玻璃位面积", MyMath.CalcuArea(g.GlassPositionArea));
                 cp.Produce("玻璃转换面积", MyMath.CalcuArea(g.AreaConvert));
                 cp.Produce("玻璃位转换面积", MyMath.CalcuArea(g.GlassPositionAreaConvert));
                 cp.Produce("固定位转换面积", MyMath.CalcuArea(g.FixPositionAreaConverter));
                 cp.Produce("开启位转换面积", MyMath.CalcuArea(g.OpenPositionAreaConvert));
                 //分隔面积
                 cp.Produce("分隔面积", MyMath.CalcuArea(g.IsFixed ? g.FixPositionArea : (g.ContainerLeaf == null ? g.PositionArea : g.ContainerLeaf.OpeningArea)));
                 // Same choice as the line above: use the fixed dimensions for a fixed glass,
                 // otherwise the position dimensions when there is no containing leaf, otherwise
                 // the leaf's opening dimensions.
                 cp.Produce("分隔宽", MyMath.CalcuArea(g.IsFixed ? g.FixWidth : (g.ContainerLeaf == null ? g.PositionWidth : g.ContainerLeaf.OpeningWidth)));//分隔宽
                 cp.Produce("分隔高", MyMath.CalcuArea(g.IsFixed ? g.FixHeight : (g.ContainerLeaf == null ? g.PositionHeight : g.ContainerLeaf.OpeningHeight)));//分隔高

        
                 cp.Produce("百叶窗", g.HasShutter ? "是" : "否");
                 // These values are produced only when present. Otherwise the values set for an
                 // earlier glass stay in the shared compiler.
                 if (g.GlassPattern != null)
                 {
                     cp.Produce("玻璃款式成本", g.GlassPattern.cost);
                     cp.Produce("玻璃款式价格", g.GlassPattern.price);
                 }
                 if (g.GlassInfo != null && g.GlassInfo.GlassCombination != null)
                 {
                     cp.Produce("面玻成本", g.GlassInfo.GlassCombination.cost);
                     cp.Produce("面玻价格", g.GlassInfo.GlassCombination.price);
                     cp.Produce("底玻成本", g.GlassInfo.GlassCombination.down_cost);
                     cp.Produce("底玻价格", g.GlassInfo.GlassCombination.down_price);
                 }
                 cp.Produce("玻璃位置", g.Mark);
                 cp.Produce("玻璃名称", glassdata.name);
                 cp.Produce("玻璃规格", glassdata.spec);
                 cp.Produce("玻璃成本", glassdata.cost);
                 cp.Produce("手动百叶", g.HasShutter ? "是" : "否");
                 cp.Produce("电动百叶", g.HasEcoShutter ? "是" : "否");
                 cp.Produce("是否固定", g.IsFixed ? "是" : "否");
                 var glassPrice = 0.0;
                 var sSeriesId = frame.SeriesId;
                 // The series price is taken from the first solution item that matches both the
                 // frame's series and the glass id. If there is no match, it stays 0.
                 var solutions = CCGlassSolutionItemHelper.CCGlassSolutionItems.Where(o => sSeriesId == o.series_id)
                    .ToList();
                 if (solutions != null && solutions.Count > 0)
                 {
                     List<CCGlassSolutionItem> items = solutions
                        .Where(o => o.glass_id == glassdata.id)
                        .ToList();
                     if (items != null && items.Count > 0)
                     {
                         glassPrice = solutions
                            .Where(o => o.glass_id == glassdata.id)
                            .FirstOrDefault().series_price;
                     }
                 }
                 cp.Produce("玻璃系列单价", glassPrice);
                 cp.Produce("玻璃单价", glassdata.sale_price);
                 // The first sale rule whose condition passes replaces the unit price. If its
                 // value fails to parse, TryParse sets the price to 0. If no rule matches, the
                 // base sale price is produced again.
                 if (glassdata.cc_glass_sale != null && glassdata.cc_glass_sale.Count > 0)
                 {
                     var sale_price = glassdata.sale_price;
                     var gss = glassdata.cc_glass_sale.FirstOrDefault(cg => cp.ParseCondition(cg.condition, "报价【分玻璃】", cg.condition, cg.sale.ToString()));
                     if (gss != null)
                     {
                         double.TryParse(gss.sale.ToString(), out sale_price);
                     }
                     cp.Produce("玻璃单价", sale_price);
                 }
                 // Runs after all the glass variables above are set, so the script variables see
                 // this glass's values.
                 CompileScriptVars(cp, scriptInfoData, false);
                 var pc = false;
                 try
                 {
                     // If evaluation throws, the message is shown, pc stays false and the glass is
                     // skipped.
                     pc = cp.ParseCondition(mon.print_condition, "报价【分玻璃】", mon.name, mon.price);
                 }
                 catch (Exception ex1)
                 {
                     XtraMessageBox.Show(ex1.Message, CydeTo.Program.Vendor);
                 }
                 if (!pc)
                     continue;
                 // The money line is built from the compiler state for this glass before control
                 // returns to the consumer.
                 yield return DesignModelCompileMoneyExtension.CreateGlassOutitemMoneyData(frame, cp, mon, count, customerInfo, isEndUser);
             }
         }
     }
}
