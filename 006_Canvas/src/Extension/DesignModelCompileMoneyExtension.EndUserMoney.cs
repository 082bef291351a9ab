/*
 * Builds the end-user price lines for a design model in three passes that all append to one result
 * list. First, each window frame's script is loaded and its end-user formulas are chosen, sorted
 * by priority and dispatched by calc_method to the matching compile helper. Second, the order
 * script's COUPLE formulas are run against every couple object through AddCoupleMoney. Third, the
 * order script's calc_method 0 formulas are compiled with a compiler given the BOM, glass and
 * addon output lists. A failing formula stops the rest of its frame; any other exception shows a
 * message and returns the lines gathered so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;
using XWidgets;
using CydeTo.DataTools;
using System.Threading.Tasks;
using CydeTo;
using CydeTo.DataTools.Addon;
using CydeTo.Localization;
using DevExpress.XtraBars.Alerter;

namespace Canvas.Extension
{
    public static partial class DesignModelCompileMoneyExtension
    {
        #region agent部分和最终客户部分

        /// <summary>
        /// 设计编译报价【最终客户】
        /// </summary>
        public static async Task<List<OutitemMoneyEndUserData>> DesignCompileMoneyForCustomerAsync(
            this DesignModel designModel, int count, CustomerData customerInfo, bool isAgent, int scriptId,
            List<OrderAttrData> orderAttrs, List<OutitemBomData> outitemBomDatas = null,
            List<OutitemGlassData> outitemGlassDatas = null, List<OutitemAddonData> outitemAddonDatas = null)
        {
            // Shared by all three passes and returned from both the normal path and the outer
            // catch, so a caller can receive a partial list.
            var oitems = new List<OutitemMoneyEndUserData>();
            try
            {
                {
                    // Frames are handled in their list order, and each loads its own script by the
                    // frame's ScriptId, so frames in one design can be priced by different
                    // scripts.
                    foreach (var cf in designModel.WindowFrames)
                    {
                        var scriptInfoData =
                            await ScriptInfoDataHelper.GetScriptInfoById(cf.ScriptId, false);
                        // A frame is skipped when its script is null or has neither Moneys nor
                        // EndUserScriptMoneys entries.
                        if ((scriptInfoData != null && scriptInfoData.Moneys != null && scriptInfoData.Moneys.Count != 0)
                            ||
                            (scriptInfoData != null && scriptInfoData.EndUserScriptMoneys != null &&
                             scriptInfoData.EndUserScriptMoneys.Count != 0))
                        {
                            // A frame whose script has only Moneys formulas and no end-user
                            // formulas is skipped here. Later frames, couple formulas and
                            // order-level formulas are still evaluated.
                            if (scriptInfoData.EndUserScriptMoneys == null || scriptInfoData.EndUserScriptMoneys.Count == 0)
                                continue;
                            // This compiler, prepared with the frame's variables, serves the
                            // BATCH, SQUARE, ASH and OPENING branches of this frame. SASH,
                            // GLASS_TOTAL, ANTITHEFT and UNIT_SETTING each build their own
                            // compiler per formula.
                            var compiler = new Compiler();
                            compiler.InitCustomerData(customerInfo);
                            compiler.InitOrderAttr(cf.OrderAttrs);
                            PrepareVarData(designModel, scriptInfoData, compiler, cf.OrderAttrs, cf);
                            // For an agent, the filter keeps COUPLE_ANY formulas plus formulas
                            // bound to this customer's id. Otherwise it keeps formulas with a
                            // non-zero calc_method and no customer id.
                            var tmonys = isAgent ? (from i in scriptInfoData.EndUserScriptMoneys where 
                            (i.calc_method==ScriptMoneyData.ScriptMoneyDataCalcMethod.COUPLE_ANY||i.customer_id == customerInfo.id) 
                            select i)
                            : (from i in scriptInfoData.EndUserScriptMoneys where i.calc_method != 0 && !i.customer_id.HasValue select i);
                            // If the agent filter finds nothing, the general formulas (non-zero
                            // calc_method, no customer id) are used instead.
                            if (!tmonys.Any())
                                {
                                    tmonys = from i in scriptInfoData.EndUserScriptMoneys where i.calc_method != 0 && !i.customer_id.HasValue select i;
                                }

                            // Materialized so the loop below can index the formulas and the catch
                            // can report the failing one by cmonys[i].
                            var cmonys = (from m in tmonys orderby m.priority select m.ToScriptMoneyData()).ToList();
                            for (var i = 0; i < cmonys.Count; i++)
                            {
                                // Each formula runs under its own try. The catch breaks out of
                                // this frame's loop, so the formulas after the failing one are
                                // skipped for this frame while later frames still run.
                                try
                                {
                                    if (cmonys[i].calc_method ==
                                        ScriptMoneyData.ScriptMoneyDataCalcMethod.BATCH)
                                    {
                                        // BATCH yields at most one line per frame. A null result
                                        // adds nothing.
                                        var item = CompilerFrame(cmonys[i], cf, compiler, count, customerInfo, true);
                                        if (item != null)
                                            oitems.Add(item.ToCustomerDesignMoneyEnduserData());
                                    }
                                    else if (cmonys[i].calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.SQUARE)
                                    {
                                        // Square bars are grouped by profile code and each group
                                        // is compiled once. For example, bars with codes A, A and
                                        // B give two calls: one for the two A bars and one for B.
                                        if (cf.SquareBars != null && cf.SquareBars.Count > 0)
                                            foreach (var couple in cf.SquareBars.GroupBy(couple => couple.ProfileData.code))
                                            {
                                                var item = CompilerSquareBar(cf, compiler, cmonys[i], couple, count, customerInfo, true);
                                                if (item != null)
                                                    oitems.Add(item.ToCustomerDesignMoneyEnduserData());
                                            }
                                    }
                                    else if (cmonys[i].calc_method ==
                                             ScriptMoneyData.ScriptMoneyDataCalcMethod.ASH)
                                    {
                                        // One ASH line is attempted per leaf, passing that leaf's
                                        // Ash.
                                        cf.LeafList.ForEach(leaf =>
                                        {
                                            var item = CompileAshMoney(cf, compiler, cmonys[i], leaf.Ash, count, customerInfo);
                                            if (item != null)
                                                oitems.Add(item.ToCustomerDesignMoneyEnduserData());
                                        });
                                    }
                                    else if (cmonys[i].calc_method ==
                                             ScriptMoneyData.ScriptMoneyDataCalcMethod.OPENING)
                                    {
                                        var matchLeaf = new List<Leaf>();
                                        // Openings with the same P1 and P2 pair are collapsed to
                                        // the last one in list order, so an opening repeated with
                                        // the same endpoints is priced once.
                                        var openings =
                                            cf.OpeningList.GroupBy(p => new { p.P1, p.P2 })
                                                .Select(t => t.Last())
                                                .ToList();
                                        foreach (var opening in openings)
                                        {
                                            // Window and screen leaves are skipped once an earlier
                                            // priced leaf has listed them among its MatchedLeaves.
                                            if (
                                                (opening is LeafWindow || opening is ScreenLeaf) &&
                                                matchLeaf.Contains(opening as Leaf)
                                                )
                                            {
                                                continue;
                                            }

                                            // Matched leaves are registered only after this leaf
                                            // is priced, so the first leaf of a matched pair in
                                            // list order is billed and its partners are skipped.
                                            // If leaf A matches B and comes first, A is billed and
                                            // B is skipped. If B comes first, B is billed and A is
                                            // skipped.
                                            var item = CompileOpeningMoney(cf, compiler, cmonys[i], opening, count, customerInfo, true);
                                            if (item != null)
                                                oitems.Add(item.ToCustomerDesignMoneyEnduserData());
                                            if ((opening is LeafWindow || opening is ScreenLeaf) &&
                                                (opening as Leaf).MatchedLeaves.Count > 0)
                                                (opening as Leaf).MatchedLeaves.ForEach(m => { matchLeaf.Add(m); });
                                        }
                                    }
                                    else if (cmonys[i].calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.SASH)
                                    {
                                        //拉手计算
                                        var Handle =
                                            cf.SashList.SelectMany(p => p.Handles);

                                        // Collects the locks and handles held by every sash's
                                        // handle groups, keeping only entries that carry
                                        // AddonData.
                                        var lockAndHandles = new List<IHaveWhAddon>();
                                        lockAndHandles.AddRange(
                                            Handle.SelectMany(
                                                p => p.Locks.Where(l => l.AddonData != null)
                                                    .ToList()));

                                        lockAndHandles.AddRange(
                                            Handle.SelectMany(p => p.Handles.Where(l => l.AddonData != null)
                                                .ToList()));
                                        var addonDatas = new List<AddonData>();
                                        // Leaf addons come from all Leaf objects on the frame's
                                        // layer that have at least one addon. The locks of double
                                        // leaves and double screen leaves are added after them.
                                        var leafList =
                                            cf.Layer.GetDrawObjects().OfType<Leaf>().Where(
                                                l => l.Addons != null && l.Addons.Count > 0).ToList();
                                        addonDatas.AddRange(
                                            leafList.SelectMany(p => p.Addons).ToList().Select(p => p.Addon));

                                        addonDatas.AddRange(
                                            cf.DoubleLeafList.SelectMany(p => p.Locks).ToList());
                                        addonDatas.AddRange(
                                            cf.DoubleScreenLeafList.SelectMany(p => p.Locks).ToList());
                                        // Without a Series no SASH lines are produced, because
                                        // both compile calls need the series id.
                                        if (cf.Series != null)
                                        {
                                            // This compiler gets customer and order attributes but
                                            // no PrepareVarData call, so frame variables are not
                                            // loaded into it.
                                            var compiler2 = new Compiler();
                                            compiler2.InitCustomerData(customerInfo);
                                            compiler2.InitOrderAttr(cf.OrderAttrs);
                                            var sashAddonDatas = new List<AddonData>();
                                            foreach (var lockAndHandle in lockAndHandles)
                                            {
                                                sashAddonDatas.Add(lockAndHandle.AddonData);
                                                // A Handle at position Both is added twice, so it is
                                                // billed as two pieces. For example, one Both handle
                                                // plus one lock gives three entries.
                                                if (lockAndHandle.Position == LockAndHandlePosition.Both &&
                                                    lockAndHandle is CydeTo.DataTools.Addon.Handle)
                                                    sashAddonDatas.Add(lockAndHandle.AddonData);
                                            }
                                            // Null AddonData entries are filtered out before
                                            // compiling. The leaf-lock call that follows also
                                            // drops FakeAddonData entries, and both results are
                                            // converted to end-user lines.
                                            oitems.AddRange(
                                                CompileSashLockAndHandle(cf,
                                                    compiler2, cmonys[i],
                                                    sashAddonDatas.Where(p => p != null).ToList(),
                                                    cf.Series.id, count, customerInfo, true).Select(m => m.ToCustomerDesignMoneyEnduserData()));
                                            //扇锁计算
                                            oitems.AddRange(
                                                CompileLeafLockAndHandle(
                                                    cf, cmonys[i],
                                                    addonDatas.ToList().Where(p => p != null && !(p is FakeAddonData)).ToList(),
                                                    cf.Series.id, count, customerInfo, true).Select(m => m.ToCustomerDesignMoneyEnduserData()));
                                        }
                                    }
                                    else if (cmonys[i].calc_method ==
                                                ScriptMoneyData.ScriptMoneyDataCalcMethod.GLASS_TOTAL)
                                    {
                                        //玻璃面积计算类型
                                        var compiler2 = new Compiler();
                                        // GLASS_TOTAL prepares a fresh compiler with a null frame
                                        // and passes only this frame's GlassList, so the glass
                                        // area is totalled per frame.
                                        compiler2.InitCustomerData(customerInfo);
                                        compiler2.InitOrderAttr(cf.OrderAttrs);
                                        PrepareVarData(designModel, scriptInfoData, compiler2,cf.OrderAttrs, null);
                                        var materias = CompileGlassTotalMoney(cf, compiler2, cmonys[i],
                                            (from frame in new[] { cf } from leaf in frame.GlassList select leaf).ToList(),
                                            count, scriptInfoData, customerInfo, true);
                                        // The returned list may be null, and null entries inside
                                        // it are dropped.
                                        if (materias != null)
                                            oitems.AddRange(
                                                materias.Where(m => m != null).Select(m => m.ToCustomerDesignMoneyEnduserData()));
                                    }
                                    else if (cmonys[i].calc_method ==
                                             ScriptMoneyData.ScriptMoneyDataCalcMethod.ANTITHEFT)
                                    {
                                        // One ANTITHEFT line is attempted for each anti-theft
                                        // frame. The compiler has no PrepareVarData call.
                                        var compiler2 = new Compiler();
                                        compiler2.InitCustomerData(customerInfo);
                                        compiler2.InitOrderAttr(cf.OrderAttrs);
                                        //防盗窗计费
                                        foreach (var antiTheftFrame in cf.AntiTheftFrames)
                                        {
                                            var item = CompileAntiTheftFrameMoney(cf, compiler2, cmonys[i],
                                                antiTheftFrame, count, customerInfo, true);
                                            if (item != null)
                                                oitems.Add(item.ToCustomerDesignMoneyEnduserData());
                                        }
                                    }
                                    else if (cmonys[i].calc_method ==
                                             ScriptMoneyData.ScriptMoneyDataCalcMethod.UNIT_SETTING)
                                    {
                                        // UNIT_SETTING compiles the formula once per frame, using
                                        // the formula index i and a compiler prepared with this
                                        // frame's variables.
                                        var compiler2 = new Compiler();
                                        compiler2.InitCustomerData(customerInfo);
                                        compiler2.InitOrderAttr(cf.OrderAttrs);
                                        PrepareVarData(designModel, scriptInfoData,
                                                compiler2, cf.OrderAttrs, cf);
                                        var item = CompileAndOutputMoneyData(compiler2, cmonys[i],
                                            customerInfo, count, i, "", true);
                                        // A null result moves on to the next formula of this
                                        // frame.
                                        if (item == null)
                                            continue;

                                        // A line whose sequence_number already exists is merged
                                        // into the existing line instead of being added again.
                                        if (oitems.Any(new Func<OutitemMoneyEndUserData, bool>((n) =>
                                        {
                                            return n.sequence_number == item.sequence_number; ;
                                        })))
                                        {
                                            var data = oitems.Where(new Func<OutitemMoneyEndUserData, bool>((n) =>
                                            {
                                                return n.sequence_number == item.sequence_number;
                                            })).FirstOrDefault();
                                            var itemdata = item.ToCustomerDesignMoneyEnduserData();
                                            // Null quantity or money counts as 0. For example, an
                                            // existing line with price 100, quantity 2 and money
                                            // 200 plus a new line with quantity 1 and money 100
                                            // becomes quantity 3, money 300 and tip "100*3".
                                            data.quantity = data.quantity + (item.quantity??0);
                                            data.money = data.money + (item.money??0);
                                            data.tip = data.price +"*"+data.quantity;
                                            continue;
                                        }
                                        oitems.Add(item.ToCustomerDesignMoneyEnduserData());


                                    }
                                }
                                catch (Exception)
                                {
                                    // Reports the failing formula's name, print condition, price
                                    // and quantity, then ends this frame's formula loop.
                                    XtraMessageBox.Show(
                                        string.Format(MessageInfo.ScriptMoneyError,
                                            cmonys[i].name,
                                            cmonys[i].print_condition, cmonys[i].price, cmonys[i].quantity),
                                        Program.Vendor);
                                    break;
                                }
                            }
                        }
                    }
                }
                {
                    // Second pass: the order-level script is loaded by scriptId and used for
                    // couple pricing.
                    var scriptInfoData =
                            await ScriptInfoDataHelper.GetScriptInfoById(scriptId, false);
                    if (scriptInfoData != null)
                    {
                        if (scriptInfoData.EndUserScriptMoneys.Count > 0)
                        {
                            var compiler = new Compiler();
                            compiler.InitCustomerData(customerInfo);
                            compiler.InitOrderAttr(orderAttrs);
                            // Prepared with the order attributes and no frame argument, unlike the
                            // per-frame calls.
                            PrepareVarData(designModel, scriptInfoData, compiler, orderAttrs);
                            // Uses the same agent and general filters and the same fallback as the
                            // per-frame pass.
                            var tmonys = isAgent ? (from i in scriptInfoData.EndUserScriptMoneys
                                                    where
                            (i.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.COUPLE_ANY || (i.customer_id == customerInfo.id))
                                                    select i)
                            : (from i in scriptInfoData.EndUserScriptMoneys where (i.calc_method != 0 && i.customer_id.HasValue == false) select i);

                            if (tmonys.Any() == false)
                            {
                                tmonys = (from i in scriptInfoData.EndUserScriptMoneys where i.calc_method != 0 && !i.customer_id.HasValue select i);
                            }

                            var cmonys = (from m in tmonys orderby m.priority select m.ToScriptMoneyData()).ToList();
                            // Only COUPLE formulas are kept from the selection, in priority order.
                            var coupleMoneys = (from mon in cmonys where mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.COUPLE select mon).OrderBy(m => m.priority).ToList();
                            // The first window frame is the context for every couple object. With
                            // no frames, no couple pricing runs.
                            var frame = designModel.WindowFrames.FirstOrDefault();
                            // Every couple formula is applied to every couple object. For example,
                            // 2 formulas and 3 couples give 6 AddCoupleMoney calls.
                            for (var i = 0; i < coupleMoneys.Count; i++)
                            {
                                if (designModel.CoupleObjects != null && designModel.CoupleObjects.Count > 0 && frame != null)
                                    designModel.CoupleObjects.ForEach(couple =>
                                    {
                                        AddCoupleMoney(couple, frame, coupleMoneys[i], customerInfo, count);
                                    });
                            }
                        }
                    }

                    //工程公式
                    var compiler1 = new Compiler();
                    // Third pass: order formulas (calc_method 0) use their own compiler.
                    compiler1.InitCustomerData(customerInfo);
                    compiler1.InitOrderAttr(orderAttrs);
                    // The script is loaded again by the same scriptId for this pass.
                    scriptInfoData =
                        await ScriptInfoDataHelper.GetScriptInfoById(scriptId, false);
                    if (scriptInfoData != null)
                    {
                        // This pass runs only when Moneys or EndUserScriptMoneys holds at least
                        // one calc_method 0 formula.
                        if (scriptInfoData.Moneys.Count(mon => mon.calc_method == 0) != 0
                            || scriptInfoData.EndUserScriptMoneys.Count(mon => mon.calc_method == 0) != 0)
                        {
                            // Only this PrepareVarData call receives the BOM, glass and addon
                            // output lists, so only order formulas can use them.
                            PrepareVarData(designModel, scriptInfoData, compiler1, orderAttrs, outitemBomDatas:
                            outitemBomDatas, outitemGlassDatas: outitemGlassDatas, outitemAddonDatas: outitemAddonDatas);

                            // For agents this selection takes the order formulas (calc_method 0)
                            // of this customer.
                            var tmonys = isAgent ? (from i in scriptInfoData.EndUserScriptMoneys
                                                    where
                            i.calc_method == 0 && i.customer_id == customerInfo.id
                                                    orderby i.priority
                                                    select i)
                            : (from i in scriptInfoData.EndUserScriptMoneys where i.calc_method == 0 && !i.customer_id.HasValue orderby i.priority select i);

                            // With no agent-specific order formulas, the general order formulas
                            // (no customer id) are used.
                            if (tmonys.Any() == false)
                            {
                                tmonys = (from i in scriptInfoData.EndUserScriptMoneys where i.calc_method == 0 && !i.customer_id.HasValue orderby i.priority select i);
                            }

                            // Priority ordering is already applied by the query above.
                            var monys = (from m in tmonys select m.ToScriptMoneyData()).ToList();

                            // When the script has no end-user formulas, the plain Moneys formulas
                            // with calc_method 0 are used instead, sorted by priority.
                            if (scriptInfoData.EndUserScriptMoneys == null || scriptInfoData.EndUserScriptMoneys.Count == 0)
                            {
                                monys = scriptInfoData.Moneys.Where(i => i.calc_method == 0).OrderBy(i => i.priority).ToList();
                            }

                            for (var i = 0; i < monys.Count; i++)
                            {
                                // The formula index i is passed with each call.
                                var item = CompileAndOutputMoneyData(compiler1, monys[i], customerInfo, count, i, "", true);
                                if (item != null)
                                {
                                    // A sequence_number that matches an earlier line raises a
                                    // centered alert asking for the formula to be corrected, and
                                    // the line is skipped rather than merged.
                                    if (oitems.Any(new Func<OutitemMoneyEndUserData, bool>((n) => {
                                        return n.sequence_number == item.sequence_number; ;
                                    })))
                                    {
                                        XAlertControl.Alert(null, string.Format("报价公式：{0} 计费项目不能重复\\r\\n请修正公式", item.name), Program.Vendor, XWidgets.XAlertPos.Center);
                                        continue;
                                    }
                                    oitems.Add(item.ToCustomerDesignMoneyEnduserData());
                                }
                            }
                        }
                    }
                }
                // Lines from the frame, couple and order passes are returned together in the order
                // they were added.
                return oitems;
            }
            catch (Exception ex)
            {
                // Any exception outside the per-formula catch is shown to the user and ends
                // processing.
                XtraMessageBox.Show(ex.Message, Program.Vendor);
                // The lines gathered before the failure are returned.
                return oitems;
            }
        }

        #endregion
    }
}
