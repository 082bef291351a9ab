/*
 * Runs the script-defined validation rules for a design model and returns whether saving may go
 * ahead. The model is checked once per window frame and then once for the whole order. For each of
 * these passes, a fresh Compiler is filled with customer data, order attributes, window and table
 * variables through PrepareVarData. CheckValidations then evaluates the rules for that scope. When
 * a rule's condition holds, a message box is shown. Error rules block the save. Warning rules let
 * the user continue or cancel, and that choice is appended to orderValidationLogs when a list is
 * given.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using CydeTo.MathUtil;
using Canvas.MyDrawTools;
using DevExpress.Utils;
using DevExpress.XtraEditors;

#endregion

namespace Canvas.Extension
{
    /// <summary>
    /// Extension methods that validate a DesignModel against the validations and variables of its
    /// script before saving.
    /// </summary>
    public static class DesignModelCompileScriptValidateExtension
    {
        /// <summary>
        ///     编译订单，若无校验通过返回true，有不通过且可继续保存返回true，有不通过且不允许保存返回false
        /// </summary>
        /// <param name="customerInfo"></param>
        /// <param name="orderAttrs"></param>
        /// <param name="designModel"></param>
        /// <param name="outitemBomDatas"></param>
        /// <param name="outitemGlassDatas"></param>
        /// <param name="ccColorMoneySolution"> </param>
        public static async Task<bool> CompileScriptValidate(this DesignModel designModel, CustomerData customerInfo,
            List<OrderAttrData> orderAttrs,
            List<OutitemBomData> outitemBomDatas = null, List<OutitemGlassData> outitemGlassDatas = null,
            List<OutitemAddonData> outitemAddonDatas = null, List<CCColorMoneySolution> ccColorMoneySolution = null, int modelScriptId = -1, List<OrderValidationLog> orderValidationLogs = null)
        {
            // Only used to time the Trace messages; the numbered "end" labels tell which exit was
            // taken.
            var stopWatch = Stopwatch.StartNew();
            Trace.TraceInformation("CompileScriptValidate start");
            try
            {
                foreach (Frame frame in designModel.WindowFrames)
                {
                    // Each frame gets its own Compiler instance, so frame, leaf and glass
                    // variables of one frame are evaluated apart from the next frame.
                    var compiler = new Compiler();
                    frame.PrepareAuxVariables(compiler);
                    compiler.InitCustomerData(customerInfo);
                    // PrepareVarData below calls InitCustomerData and InitOrderAttr again, the
                    // latter with the order-level orderAttrs, after this frame-level call.
                    compiler.InitOrderAttr(frame.OrderAttrs);
                    int? scriptId = frame.ScriptId;
                    // The single-frame list makes ProduceWindowVar, ProduceWindowArea and the arc
                    // and anti-theft sums in PrepareVarData cover only this frame; a null ScriptId
                    // is passed on as -1.
                    await PrepareVarData(compiler, customerInfo, orderAttrs, scriptId.HasValue ? scriptId.Value : -1, new List<Frame> {frame}, outitemBomDatas, outitemGlassDatas,
                        outitemAddonDatas, ccColorMoneySolution);
                    var scriptInfoData = await ScriptInfoDataHelper.GetScriptInfoById(scriptId);
                    // A frame whose script is missing, has no Script, or has no validations is
                    // skipped, and the loop moves on to the next frame rather than ending the
                    // check.
                    if (scriptInfoData == null || scriptInfoData.Script == null || scriptInfoData.Validations == null ||
                        scriptInfoData.Validations.Count == 0)
                    {
                        Trace.TraceInformation("CompileScriptValidate1 end {0} ms", stopWatch.ElapsedMilliseconds);
                        continue;
                    }
                    // This only gates the per-frame checks on the script having some rule with a
                    // non-zero calc_method; the full Validations list is still passed on, and
                    // CheckValidations picks rules by the exact calc method requested.
                    var onlyFormulaValidations = scriptInfoData.Validations.Where(v => v.calc_method != 0).ToList();
                    if (onlyFormulaValidations.Count > 0)
                    {
                        // Frame-level rules are checked before any leaf or glass variables are
                        // produced into the compiler.
                        if (!CheckValidations(compiler, scriptInfoData, scriptInfoData.Validations,
                            ScriptValidationData.ScriptValidationDataCalcMethod.EachFrame, orderValidationLogs))
                        {
                            Trace.TraceInformation("CompileScriptValidate2 end {0} ms", stopWatch.ElapsedMilliseconds);
                            return false;
                        }
                        // Leaf variables are produced into the same compiler one leaf at a time,
                        // and that leaf's rules are checked right away; the first blocked leaf
                        // returns false, so no later leaf, glass, frame or the order pass runs.
                        foreach (Leaf leaf in frame.LeafList)
                        {
                            WindowCompilerHelper.ProduceLeafVar(compiler, leaf);
                            if (!CheckValidations(compiler, scriptInfoData, scriptInfoData.Validations,
                                ScriptValidationData.ScriptValidationDataCalcMethod.EachLeaf, orderValidationLogs))
                            {
                                Trace.TraceInformation("CompileScriptValidate3 end {0} ms", stopWatch.ElapsedMilliseconds);
                                return false;
                            }
                        }
                        foreach (Glass glass in frame.GlassList)
                        {
                            // Same pattern as for leaves: the glass variables are produced, then
                            // the EachGlass rules for that glass are checked.
                            WindowCompilerHelper.ProduceGlassVar(compiler, glass);
                            if (
                                !CheckValidations(compiler, scriptInfoData, scriptInfoData.Validations,
                                    ScriptValidationData.ScriptValidationDataCalcMethod.EachGlass, orderValidationLogs))
                            {
                                Trace.TraceInformation("CompileScriptValidate4 end {0} ms", stopWatch.ElapsedMilliseconds);
                                return false;
                            }
                        }
                    }
                }

                //对单子进行校验
                var orderCompiler = new Compiler();
                // Unlike the frame compilers, PrepareAuxVariables is not called on the order
                // compiler.
                orderCompiler.InitCustomerData(customerInfo);
                orderCompiler.InitOrderAttr(orderAttrs);
                int scriptIdOrder = -1;
                // The order-level script is the one of the first frame, with -1 when that frame
                // has no ScriptId; only a model with no frames uses modelScriptId, which defaults
                // to -1.
                Frame theFirstFrame = designModel.WindowFrames.FirstOrDefault();
                if (theFirstFrame != null)
                {
                    var scriptId = theFirstFrame.ScriptId;
                    scriptIdOrder = scriptId.HasValue ? scriptId.Value : -1;
                }
                else
                {
                    scriptIdOrder = modelScriptId;
                }

                // The glass-style variable is taken from the first glass across all frames in
                // frame order; "无" is produced when there is no glass, or when the glass has no
                // pattern code.
                Glass glass1 = designModel.WindowFrames.SelectMany(f => f.GlassList).FirstOrDefault();
                if (glass1 != null)
                {
                    if (glass1.GlassInfo != null && glass1.GlassInfo.GlassPattern != null &&
                        !String.IsNullOrEmpty(glass1.GlassInfo.GlassPattern.code))
                    {
                        string glassType = glass1.GlassInfo.GlassPattern.code;
                        orderCompiler.Produce("玻璃款式", glassType);
                    }
                    else
                        orderCompiler.Produce("玻璃款式", "无");
                }
                else
                {
                    orderCompiler.Produce("玻璃款式", "无");
                }
                // Here all frames are passed, so the window, area, arc and anti-theft variables
                // cover the whole model.
                await PrepareVarData(orderCompiler, customerInfo, orderAttrs, scriptIdOrder, designModel.WindowFrames,
                    outitemBomDatas, outitemGlassDatas, outitemAddonDatas, ccColorMoneySolution);
                var scriptInfoOrder = await ScriptInfoDataHelper.GetScriptInfoById(scriptIdOrder);
                // With no order-level script or rules, the order passes, since every frame check
                // has already passed.
                if (scriptInfoOrder == null || scriptInfoOrder.Script == null || scriptInfoOrder.Validations == null ||
                    scriptInfoOrder.Validations.Count == 0)
                {
                    Trace.TraceInformation("CompileScriptValidate4 end {0} ms", stopWatch.ElapsedMilliseconds);
                    return true;
                }
                // The order pass is gated on rules whose calc_method equals 0, and the rules
                // themselves are then selected by EachOrder inside CheckValidations.
                var onlyFormulaValidationsOrder =
                    scriptInfoOrder.Validations.Where(v => v.calc_method == 0).ToList();
                if (onlyFormulaValidationsOrder.Count > 0)
                {
                    if (
                        !CheckValidations(orderCompiler, scriptInfoOrder, scriptInfoOrder.Validations,
                            ScriptValidationData.ScriptValidationDataCalcMethod.EachOrder, orderValidationLogs))
                    {
                        Trace.TraceInformation("CompileScriptValidate5 end {0} ms", stopWatch.ElapsedMilliseconds);
                        return false;
                    }
                }
                Trace.TraceInformation("CompileScriptValidate6 end {0} ms", stopWatch.ElapsedMilliseconds);
            }
            catch (Exception e)
            {
                // Any exception not handled further down, such as one from PrepareVarData or the
                // script lookup, is shown to the user and treated as a blocked save.
                XtraMessageBox.Show(e.Message, Program.Vendor);
                return false;
            }
            // Reached when no rule blocked, or when the user confirmed every warning.
            return true;
        }

        /// <summary>
        /// Evaluates the rules of one calc method against the compiler's current variables and
        /// returns false as soon as a group blocks. The rules are filtered, ordered by priority and
        /// grouped by their condition text, so rules sharing a condition are evaluated once and
        /// shown in one message. For example, rules A (condition X), B (condition Y) and C
        /// (condition X) form the groups X = {A, C} and Y = {B}.
        /// </summary>
        private static bool CheckValidations(Compiler compiler, ScriptInfoData scriptInfoData,
            List<ScriptValidationData> Validations, ScriptValidationData.ScriptValidationDataCalcMethod calc_method, List<OrderValidationLog> orderValidationLogs = null)
        {
            var calc_method_validations = Validations.Where(v => v.calc_method == calc_method)
                .OrderBy(v => v.priority).ToLookup(v => v.condition);

            foreach (var conditionGroup in calc_method_validations)
            {
                try
                {
                    // A true result means the rule is triggered and must be reported; the script
                    // name and the first prompt of the group are passed to ParseCondition as
                    // context.
                    if (compiler.ParseCondition(conditionGroup.Key, "订单审查", new[] {scriptInfoData.Script.name, conditionGroup.First().prompt_msg}))
                    {
                        // The wait indicator is stopped before a modal dialog is shown.
                        WaitHelper.StopWaiting();

                        // Each prompt becomes an indented line in the box's HTML-style markup, and
                        // the joined text goes through ParseName before it is shown.
                        string promptMessageDetail = compiler.ParseName(String.Join("\n", conditionGroup.Select(v => String.Format("<nbsp><nbsp><nbsp>{0}<br>", v.prompt_msg))));

                        // A single is_error rule in the group makes the whole group blocking:
                        // there is only an OK button, nothing is logged, and the method returns
                        // false.
                        if (conditionGroup.Any(v => v.is_error))
                        {

                            string promptMessage = String.Format(
                                @"<color=red><size=10>以下审查<b>不通过</b>：</size></color><br><br>{0}<br><color=#ff0000><size=12><b>请修改订单后重新保存！</b></size></color>",
                                 promptMessageDetail);
                            XtraMessageBox.Show(promptMessage, Program.Vendor, MessageBoxButtons.OK,
                                   MessageBoxIcon.Hand, DefaultBoolean.True);
                            return false;
                        }
                        else
                        {
                            // A group made only of warnings asks the user whether to continue
                            // saving.
                            string promptMessage = String.Format(
                                @"<color=red><size=10>" + MessageInfo.UnderOverSpec +
                                @"</size></color><br><br>{0}<br><color=#ff0000><size=12><b>" +
                                MessageInfo.ContinueSaving + "</b></size></color>",
                                 promptMessageDetail);
                            // A shorter comma-separated form of the prompts, used only as the note
                            // of the log entry.
                            var promptMessageDetailMinimal = compiler.ParseName(String.Join(@",", conditionGroup.Select(v => String.Format(@"{0}", v.prompt_msg))));
                            // Button2 (Cancel) is the default button, so just pressing Enter
                            // cancels the save.
                            if (XtraMessageBox.Show(promptMessage, Program.Vendor, MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2, DefaultBoolean.True)
                                == DialogResult.OK)
                            {
                                if (orderValidationLogs != null)
                                {
                                    // Continuing is logged, and the loop goes on to the next
                                    // condition group, which may still block.
                                    orderValidationLogs.Add(CreateOrderValidationLog(promptMessageDetailMinimal,"继续保存"));
                                }
                            }
                            else
                            {
                                if (orderValidationLogs != null)
                                {
                                    // Cancelling is logged before returning false, so the caller's
                                    // list keeps the reason for the refusal.
                                    orderValidationLogs.Add(CreateOrderValidationLog(promptMessageDetailMinimal, "取消保存"));
                                }
                                return false;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception while handling one group is only shown to the user; that group
                    // does not block, and the next group is still checked.
                    XtraMessageBox.Show(e.Message, Program.Vendor);
                }
            }
            // True means no group blocked: either no condition held, or every warning was
            // confirmed.
            return true;
        }

        /// <summary>
        /// Builds one log entry stamped with the local time, with the prompt text as note and the
        /// user's choice as command.
        /// </summary>
        private static OrderValidationLog CreateOrderValidationLog(string validationNote, string validationCommand)
        {
            var orderValidationLogs = new OrderValidationLog();
            orderValidationLogs.validation_time = DateTime.Now;
            orderValidationLogs.validation_command = validationCommand;
            orderValidationLogs.validation_note = validationNote;

            return orderValidationLogs;
        }

        /// <summary>
        /// Fills the compiler with the variables the script conditions read. It does this in a
        /// fixed order: window and area variables, customer data and order attributes, derived
        /// totals, then the script's own variables in priority order, and last the minimum-area
        /// check.
        /// </summary>
        private static async Task PrepareVarData(Compiler compiler, CustomerData customerInfo,
            List<OrderAttrData> orderAttrs, int scriptId, List<Frame> frames = null, List<OutitemBomData> outitemBomDatas = null,
            List<OutitemGlassData> outitemGlassDatas = null, List<OutitemAddonData> outitemAddonDatas = null, List<CCColorMoneySolution> ccColorMoneySolution = null)
        {
            WindowCompilerHelper.ProduceWindowVar(compiler, frames, orderAttrs, outitemBomDatas, outitemGlassDatas,
                outitemAddonDatas);
            WindowCompilerHelper.ProduceWindowArea(compiler, frames);
            compiler.InitCustomerData(customerInfo);
            compiler.InitOrderAttr(orderAttrs);

            if (outitemBomDatas != null)
            {
                // For each Square BOM row, the area is length times the number in code, with
                // trailing 'm' characters removed, times 0.000001, and is then passed to
                // MyMath.CalcuArea. For example, code "40mm" and length 1000 give 40 × 1000 ×
                // 0.000001 = 0.04 before CalcuArea. Rows that are not square, or whose code fails
                // to parse, add 0.
                compiler.Produce("方管面积", outitemBomDatas.Sum(o =>
                {
                    try
                    {
                        if (o.profile_type == BarType.Square)
                            return MyMath.CalcuArea((o.length*double.Parse(o.code.TrimEnd("mm".ToCharArray())))*0.000001);
                    }
                    catch
                    {
                    }
                    return 0;
                }));
            }

            // frames is read directly here, so despite the null default both callers pass a list;
            // arc heights of the three arc frame types are summed together.
            compiler.Produce("圆弧高度", frames.OfType<FrameArc>().ToList().Sum(fa => fa.ArcHeight) +
                                         frames.OfType<FrameJoinedArc>().ToList().Sum(fa => fa.ArcHeight) +
                                         frames.OfType<FrameJoinedArc2>().ToList().Sum(fa => fa.ArcHeight));

            // The colour price is set only when the "颜色" attribute, the solution list, and a row
            // matching both the script id as series_id and the colour value all exist; otherwise
            // the variable is not produced.
            OrderAttrData colorAttr = orderAttrs.FirstOrDefault(p => p.label == "颜色");
            if (colorAttr != null && ccColorMoneySolution != null)
            {
                CCColorMoneySolution colorMoney = ccColorMoneySolution.FirstOrDefault(p => p.series_id == scriptId && p.color_name == colorAttr.value);
                if (colorMoney != null)
                    compiler.Produce("颜色报价表", colorMoney.money);
            }

            // The bar count sums the bars of every anti-theft frame in every frame, and the next
            // line counts only the anti-theft frames.
            compiler.Produce("防护条数量", frames.Sum(p => p.AntiTheftFrames.Sum(t => t.AntiTheftBars.Count)));
            compiler.Produce("防盗框数量", frames.Sum(p => p.AntiTheftFrames.Count));

            var scriptInfoData = await ScriptInfoDataHelper.GetScriptInfoById(scriptId);
            // The script is fetched again by id, and script variables and CheckMiniArea are
            // skipped when it or its Variables list is missing.
            if (scriptInfoData != null && scriptInfoData.Variables != null)
            {
                //先排序
                var sortVariables = scriptInfoData.Variables.OrderBy(v => v.priority).ToList();
                foreach (ScriptVarData varData in sortVariables)
                {
                    bool error = false;
                    // A null tb_type counts as 0, which selects the plain conditional-variable
                    // branch below.
                    byte tb_type = varData.tb_type == null ? (byte) 0 : varData.tb_type.Value;
                    if (tb_type > 0)
                    {
                        var tableItems = varData.ScriptTbVarItems;
                        // In the table, topVars are the items in column 0 with row > 0, leftVars
                        // are the items in row 0 with column > 0, and a value cell sits at the row
                        // of a topVars item and the column of a leftVars item.
                        var topVars = tableItems.Where(v => v.col == 0 && v.row > 0);
                        var leftVars = tableItems.Where(v => v.row == 0 && v.col > 0);

                        switch (varData.tb_type)
                        {
                            // Type 1: the first topVars item whose condition holds selects its
                            // row, and every leftVars item then names a variable set to the cell
                            // in that row and its column. For example, if row 2 matches and row 0
                            // holds names A and B in columns 1 and 2, then A gets cell (2,1) and B
                            // gets cell (2,2).
                            case 1:
                                foreach (var tableItemTop in topVars)
                                {
                                    try
                                    {
                                        if (compiler.ParseCondition(tableItemTop.txt, "多条件变化量的行",
                                            new[] { scriptInfoData.Script.name, varData.name, tableItemTop.txt }))
                                        {

                                            foreach (var tableItemLeft in leftVars)
                                            {
                                                ScriptTbVarItem tableItem = tableItems.FirstOrDefault(i => i.col == tableItemLeft.col && i.row == tableItemTop.row);

                                                compiler.Produce(compiler.ParseName(tableItemLeft.txt),
                                                    compiler.ParseValue(tableItem.txt, true));
                                            }
                                            // Only the first matching row is applied; an exception
                                            // instead ends the scan and marks the variable as
                                            // failed.
                                            break;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        XtraMessageBox.Show(e.Message, Program.Vendor);
                                        error = true;
                                        break;
                                    }
                                }
                                break;
                            // Type 2: one variable named by varData.name gets the cell of the
                            // first row and column pair, scanning rows and then columns, whose two
                            // conditions both hold.
                            case 2:
                                string varName = compiler.ParseName(varData.name);
                                // InitVar runs before the scan, so it happens even when no pair
                                // matches.
                                compiler.InitVar(varName);
                                foreach (var tableItemTop in topVars)
                                {
                                    bool produced = false;
                                    foreach (var tableItemLeft in leftVars)
                                    {
                                        try
                                        {
                                            if (
                                                   compiler.ParseCondition(tableItemTop.txt, "多条件变化量的行",
                                                new[] { scriptInfoData.Script.name, varData.name, tableItemTop.txt }) &&
                                            compiler.ParseCondition(tableItemLeft.txt, "多条件变化量的列",
                                                new[] { scriptInfoData.Script.name, varData.name, tableItemLeft.txt }))
                                            {

                                                ScriptTbVarItem tableItem = tableItems.FirstOrDefault(i => i.col == tableItemLeft.col && i.row == tableItemTop.row);

                                                compiler.Produce(varName,
                                                    compiler.ParseValue(tableItem.txt, true));
                                                produced = true;
                                                break;
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            XtraMessageBox.Show(e.Message, Program.Vendor);
                                            error = true;
                                            // This break only ends the current row's column scan;
                                            // later rows are still tried, and the error flag then
                                            // stops all remaining variables after this one.
                                            break;
                                        }
                                    }
                                    if (produced)
                                        break;
                                }

                                break;
                        }
                    }
                    else
                    {
                        // Plain variable: items are tried in priority order, and the first whose
                        // condition holds sets the variable from its formula.
                        string varName = compiler.ParseName(varData.name);
                        compiler.InitVar(varName);
                        //先排序
                        var orderVarItems = varData.ScriptVarItems.OrderBy(vi => vi.priority);
                        foreach (var varItemData in orderVarItems)
                        {
                            try
                            {
                                if (compiler.ParseCondition(varItemData.condition, "变化量"
                                    , new[] { scriptInfoData.Script.name, varData.name, varItemData.formula }))
                                {
                                    compiler.Produce(varName, compiler.ParseValue(varItemData.formula, true));
                                    break;
                                }
                            }
                            catch (Exception e)
                            {
                                XtraMessageBox.Show(e.Message, Program.Vendor);
                                error = true;
                                break;
                            }
                        }
                    }
                    // After a failed variable, the remaining ones are not produced, but
                    // CheckMiniArea below still runs.
                    if (error)
                        break;
                }
                // The minimum-area check uses the script's MinAreas and the same frames list as
                // the variables above.
                WindowCompilerHelper.CheckMiniArea(compiler, frames, scriptInfoData.MinAreas);
            }
        }

    }
}
