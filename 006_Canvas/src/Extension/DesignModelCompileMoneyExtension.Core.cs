/*
 * Builds quote lines from script price formulas. For each frame, the frame's script (or the
 * order's) feeds a fresh Compiler, and PrepareVarData loads window, order and material variables
 * and then the script variables. The non-Default formulas then run in priority order, by frame,
 * leaf, sash or total glass. After all frames, the order script's Default formulas run once over
 * the whole order. Each line's amount is written back into the compiler under its name, so
 * lower-priority formulas can use earlier results. A failing formula is reported in a message box
 * and skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using CydeTo.MathUtil;
using DevExpress.XtraEditors;

namespace Canvas.Extension
{
    // 报价与成本的核心：变量的准备、脚本变量、按公式出一行报价
    public static partial class DesignModelCompileMoneyExtension
    {
        public static Task<List<OutitemMoneyData>> CompileMoney(this DesignModel designModel, CustomerData customerInfo, long scriptId,
            List<OrderAttrData> orderAttrs, int count, List<OutitemBomData> outitemBomDatas, List<OutitemGlassData> outitemGlassDatas,
            List<OutitemAddonData> outitemAddonDatas)
        {
            // This overload passes no old lines and null frames, so every frame is quoted and no
            // manual lines are kept.
            return CompileMoney(designModel, customerInfo, scriptId, null, orderAttrs, count, outitemBomDatas, outitemGlassDatas, outitemAddonDatas, null);
        }

        /// <summary>
        /// 按脚本的报价公式给设计报价：每框按框、扇、推拉窗的公式，整单公式(Default)最后按整单的材料算。
        /// oldMoneys 里手工加的行(不是自动算出的)原样留在结果里；frames 为 null 时报全部框。
        /// </summary>
        public static async Task<List<OutitemMoneyData>> CompileMoney(this DesignModel designModel, CustomerData customerInfo, long scriptId,
            List<OutitemMoneyData> oldMoneys, List<OrderAttrData> orderAttrs, int count, List<OutitemBomData> outitemBomDatas,
            List<OutitemGlassData> outitemGlassDatas, List<OutitemAddonData> outitemAddonDatas, List<Frame> frames)
        {
            var oitems = new List<OutitemMoneyData>();
            try
            {
                // With frames null, every window frame of the design is quoted.
                foreach (var cf in frames ?? designModel.WindowFrames)
                {
                    // A frame without its own script id uses the order's script, whose long id is
                    // cast to int for the lookup.
                    var scriptInfoData = await ScriptInfoDataHelper.GetScriptInfoById(cf.ScriptId ?? (int)scriptId, false);
                    // A frame whose script is missing or has no formulas produces no lines.
                    if (scriptInfoData == null || scriptInfoData.Moneys == null)
                        continue;
                    // Each frame gets a fresh compiler, so one frame's variables and line amounts
                    // are never seen by the next.
                    var compiler = new Compiler();
                    compiler.InitCustomerData(customerInfo);
                    // The frame's own order attributes are used if it has any; otherwise the
                    // order's attributes are used.
                    PrepareVarData(designModel, scriptInfoData, compiler, cf.OrderAttrs.Count > 0 ? cf.OrderAttrs : orderAttrs, cf);
                    // Default formulas are left for the order-level pass below. OrderBy is stable,
                    // so formulas with equal priority keep their script order.
                    var moneys = scriptInfoData.Moneys.Where(m => m.calc_method != ScriptMoneyData.ScriptMoneyDataCalcMethod.Default)
                        .OrderBy(m => m.priority).ToList();
                    for (var i = 0; i < moneys.Count; i++)
                    {
                        var mon = moneys[i];
                        try
                        {
                            // A calc method not listed in the switch produces nothing.
                            switch (mon.calc_method)
                            {
                                case ScriptMoneyData.ScriptMoneyDataCalcMethod.Frame:
                                case ScriptMoneyData.ScriptMoneyDataCalcMethod.BATCH:
                                    oitems.Add(CompilerFrame(mon, cf, compiler, count, customerInfo));
                                    break;
                                case ScriptMoneyData.ScriptMoneyDataCalcMethod.Opening:
                                case ScriptMoneyData.ScriptMoneyDataCalcMethod.OPENING:
                                    // One line per leaf. Each leaf's variables overwrite the
                                    // previous leaf's in the same compiler before the formula
                                    // runs.
                                    foreach (var leaf in cf.LeafList)
                                        oitems.Add(CompileOpeningMoney(cf, compiler, mon, leaf, count, customerInfo));
                                    break;
                                case ScriptMoneyData.ScriptMoneyDataCalcMethod.Sash:
                                case ScriptMoneyData.ScriptMoneyDataCalcMethod.SASH:
                                    foreach (var sash in cf.SashList)
                                    {
                                        // The sash variables are set before each evaluation, so
                                        // every sash is priced from its own values.
                                        WindowCompilerHelper.ProduceSashVar(compiler, sash);
                                        oitems.Add(CompileAndOutputMoneyData(compiler, mon, customerInfo, count, i, cf.Guid));
                                    }
                                    break;
                                case ScriptMoneyData.ScriptMoneyDataCalcMethod.GLASS_TOTAL:
                                case ScriptMoneyData.ScriptMoneyDataCalcMethod.TotalGlassMonry:
                                    // Every line returned for the frame's glass is added.
                                    oitems.AddRange(CompileGlassTotalMoney(cf, compiler, mon, cf.GlassList, count, scriptInfoData, customerInfo));
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // 出错的公式提示后跳过，别的公式照常计算
                            XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
                        }
                    }
                }
                // The order script is fetched by the order id even when a frame already used it,
                // because the Default formulas are taken from it.
                var orderScript = await ScriptInfoDataHelper.GetScriptInfoById((int)scriptId, false);
                if (orderScript != null && orderScript.Moneys != null)
                {
                    var compiler = new Compiler();
                    compiler.InitCustomerData(customerInfo);
                    // frame is null, so the variables cover all frames, together with the whole
                    // order's materials lists.
                    PrepareVarData(designModel, orderScript, compiler, orderAttrs, null, outitemBomDatas, outitemGlassDatas, outitemAddonDatas);
                    var moneys = orderScript.Moneys.Where(m => m.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.Default)
                        .OrderBy(m => m.priority).ToList();
                    for (var i = 0; i < moneys.Count; i++)
                    {
                        try
                        {
                            // Order-level lines are passed an empty frame Guid.
                            oitems.Add(CompileAndOutputMoneyData(compiler, moneys[i], customerInfo, count, i, ""));
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If a script lookup throws, the rest of the computation stops, but the lines
                // already built are still returned.
                XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
            }
            // Formulas whose print condition failed returned null and are dropped here.
            oitems.RemoveAll(o => o == null);
            if (oldMoneys != null)
                oitems.InsertRange(0, oldMoneys.Where(o => !o.is_auto));
            return oitems;
        }

        public static Task<List<OutitemCostData>> CompileCost(this DesignModel designModel, CustomerData customerInfo, long scriptId,
            List<OrderAttrData> orderAttrs, int count, List<OutitemBomData> outitemBomDatas, List<OutitemGlassData> outitemGlassDatas,
            List<OutitemAddonData> outitemAddonDatas)
        {
            // 框没有自己的订单属性时用订单的
            foreach (var frame in designModel.WindowFrames.Where(f => f.OrderAttrs.Count == 0 && orderAttrs != null))
                frame.OrderAttrs.AddRange(orderAttrs);
            return designModel.CompileCostDatasAsync(customerInfo, (int)scriptId, count, outitemBomDatas, outitemGlassDatas, outitemAddonDatas);
        }

        /// <summary>
        /// 准备公式变量：窗的尺寸、面积与数量(frame 为 null 时是全部框)、订单属性、整单的型材与玻璃、脚本变量与最小面积
        /// </summary>
        public static void PrepareVarData(DesignModel designModel, ScriptInfoData scriptInfoData, Compiler compiler,
            List<OrderAttrData> orderAttrs, Frame frame = null, List<OutitemBomData> outitemBomDatas = null,
            List<OutitemGlassData> outitemGlassDatas = null, List<OutitemAddonData> outitemAddonDatas = null)
        {
            // A single frame limits every variable to that frame; null means all frames.
            var frames = frame != null ? new List<Frame> { frame } : designModel.WindowFrames;
            WindowCompilerHelper.ProduceWindowVar(compiler, frames, orderAttrs, outitemBomDatas, outitemGlassDatas, outitemAddonDatas);
            WindowCompilerHelper.ProduceWindowArea(compiler, frames);
            // Without a script only the window variables and area are set.
            if (scriptInfoData == null)
                return;
            // Script variables are evaluated before the minimum-area check, with errors shown.
            CompileScriptVars(compiler, scriptInfoData, true);
            WindowCompilerHelper.CheckMiniArea(compiler, frames, scriptInfoData.MinAreas);
        }

        /// <summary>
        /// 按优先级算脚本变量：普通变量取第一条条件成立的公式，没有成立的为 0；
        /// 表格变量(tb_type 1)取第一行条件成立的那一行，每列的标题为变量名。
        /// showError 为 false 时出错的变量不提示，也不中断后面的变量。
        /// </summary>
        public static void CompileScriptVars(this Compiler compiler, ScriptInfoData scriptInfoData, bool showError)
        {
            if (scriptInfoData == null || scriptInfoData.Variables == null)
                return;
            var scriptName = scriptInfoData.Script == null ? "" : scriptInfoData.Script.name;
            foreach (var varData in scriptInfoData.Variables.OrderBy(v => v.priority))
            {
                try
                {
                    if (varData.tb_type > 0)
                    {
                        var items = varData.ScriptTbVarItems ?? new List<ScriptTbVarItem>();
                        // In a table, column 0 of rows 1 and up holds the conditions, and row 0 of
                        // columns 1 and up holds the variable names. For example, if row 1's
                        // condition fails and row 2's holds, each header column c receives cell
                        // (2,c).
                        var row = items.Where(v => v.col == 0 && v.row > 0).OrderBy(v => v.row)
                            .FirstOrDefault(v => compiler.ParseCondition(v.txt, "多条件变化量的行", scriptName, varData.name, v.txt));
                        // If no row's condition holds, the table's variables get no values from
                        // this script.
                        if (row == null)
                            continue;
                        foreach (var head in items.Where(v => v.row == 0 && v.col > 0))
                        {
                            var cell = items.FirstOrDefault(v => v.row == row.row && v.col == head.col);
                            // A missing cell is parsed as a null value text.
                            compiler.Produce(compiler.ParseName(head.txt), compiler.ParseValue(cell == null ? null : cell.txt, true));
                        }
                        continue;
                    }
                    var varName = compiler.ParseName(varData.name);
                    // The variable is created before its items are tried, so it exists even when
                    // no item's condition holds.
                    compiler.InitVar(varName);
                    var item = (varData.ScriptVarItems ?? new List<ScriptVarItemData>()).OrderBy(v => v.priority)
                        .FirstOrDefault(v => compiler.ParseCondition(v.condition, "变化量", scriptName, varData.name, v.formula));
                    if (item != null)
                        compiler.Produce(varName, compiler.ParseValue(item.formula, true));
                }
                catch (Exception e)
                {
                    // With showError false the failing variable is skipped and the rest continue.
                    // With true, the error is shown and all remaining variables are left
                    // unevaluated.
                    if (!showError)
                        continue;
                    XtraMessageBox.Show(e.Message, CydeTo.Program.Vendor);
                    break;
                }
            }
        }

        /// <summary>
        /// 一条报价公式在条件成立时给出的一行：单价、数量(乘以套数)与金额；行名的金额也放进编译器，
        /// 后面的公式可以引用。条件不成立时为 null。
        /// </summary>
        public static OutitemMoneyData CompileAndOutputMoneyData(Compiler compiler, ScriptMoneyData mon, CustomerData customerInfo, int count,
            int index, string frameGuid = "", bool isEndUser = false)
        {
            var scriptSource = isEndUser ? "报价【最终客户】" : "报价";
            // A false print condition means the formula yields no line.
            if (!compiler.ParseCondition(mon.print_condition, scriptSource, mon.name, mon.price))
                return null;
            var price = Convert.ToDouble(compiler.ParseValue(mon.price));
            // The formula's quantity is for one set and is multiplied by the set count. For price
            // 120, quantity 2.5 and count 3, quantity is 7.5 and money is 900.00.
            var quantity = Convert.ToDouble(compiler.ParseValue(mon.quantity)) * count;
            var item = isEndUser ? new OutitemMoneyEndUserData() : new OutitemMoneyData();
            item.id = -1;
            // Both the sequence number and the formula reference take the formula's id.
            item.sequence_number = mon.id;
            item.script_money_id = mon.id;
            item.name = compiler.ParseName(mon.name);
            item.price = price;
            item.quantity = quantity;
            item.money = MyMath.Round(price * quantity, 2);
            item.count = count;
            // CompileMoney relies on this flag to separate recomputed lines from manual ones.
            item.is_auto = true;
            // The rounded amount is stored under the line's name for later formulas to reference.
            compiler.Produce(item.name, item.money);
            return item;
        }

        private static OutitemMoneyData CompilerFrame(ScriptMoneyData mon, Frame frame, Compiler compiler, int count, CustomerData customerInfo,
            bool isEndUser = false)
        {
            // The single-frame window variables are set before the formula runs, and index 0 is
            // passed.
            WindowCompilerHelper.ProduceWindowVar(compiler, frame);
            return CompileAndOutputMoneyData(compiler, mon, customerInfo, count, 0, frame.Guid, isEndUser);
        }

        private static OutitemMoneyData CompileOpeningMoney(Frame frame, Compiler compiler, ScriptMoneyData mon, Leaf opening, int count,
            CustomerData customerInfo, bool isEndUser = false)
        {
            // The leaf's variables are set in the shared compiler before the formula runs.
            WindowCompilerHelper.ProduceLeafVar(compiler, opening);
            return CompileAndOutputMoneyData(compiler, mon, customerInfo, count, 0, frame.Guid, isEndUser);
        }

        /// <summary>
        /// 报价【最终客户】：各框按框脚本、整单按订单脚本的最终客户价格算出的报价行；isAgent 时用代理商自己的价格。
        /// </summary>
        public static Task<List<OutitemMoneyEndUserData>> CompileMoneyEndUser(this DesignModel designModel, CustomerData customerInfo, int scriptId,
            List<OrderAttrData> orderAttrs, int count, bool isAgent, List<OutitemBomData> outitemBomDatas = null,
            List<OutitemGlassData> outitemGlassDatas = null, List<OutitemAddonData> outitemAddonDatas = null)
        {
            return designModel.DesignCompileMoneyForCustomerAsync(count, customerInfo, isAgent, scriptId, orderAttrs, outitemBomDatas,
                outitemGlassDatas, outitemAddonDatas);
        }

        /// <summary>
        /// 按扇计的报价行：扇面积(平方米)放进编译器后按公式算出。
        /// </summary>
        private static OutitemMoneyData CompileAshMoney(Frame frame, Compiler compiler, ScriptMoneyData mon, double ash, int count,
            CustomerData customerInfo)
        {
            // The area variable is overwritten on every call. Passing isEndUser true makes the
            // result an OutitemMoneyEndUserData returned as its base type.
            compiler.Produce("扇面积", MyMath.CalcuArea(ash));
            return CompileAndOutputMoneyData(compiler, mon, customerInfo, count, 0, frame.Guid, true);
        }

        /// <summary>
        /// 一个连接件按连接件公式的报价行(连接件类型、长度、单价等放进一个新的编译器)。
        /// </summary>
        private static OutitemMoneyData AddCoupleMoney(ICoupleObject couple, Frame frame, ScriptMoneyData mon, CustomerData customerInfo, int count)
        {
            // A new compiler keeps the couple's variables apart from any frame's compiler.
            var compiler = new Compiler();
            compiler.InitCustomerData(customerInfo);
            // The single couple is wrapped in an array to match the multi-couple call.
            return CompilerCoupleMoney(frame, compiler, mon, new[] { couple }, count, customerInfo, true);
        }
    }
}
