/*
 * Builds the list of extra pricing items for a design by running script money formulas. First, for
 * each window frame it loads that frame's script, prepares a Compiler with customer data, order
 * attributes and frame variables, and runs the script's non-Default formulas in priority order,
 * sending each to a per-kind helper by calc_method. Next it loads the design-level script by
 * scriptId and prices every couple object with its Global formulas. Last, it may add automatic
 * money from BOM lines and evaluates Default formulas against the order-wide BOM, glass and addon
 * outputs. Errors are shown in message boxes rather than thrown, and the items gathered so far are
 * still returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CydeTo.DataTools;
using CydeTo.DataTools.Addon;
using Canvas.MyDrawTools;
using Canvas.Tools;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using CydeTo.Localization;
using CydeTo;
using Newtonsoft.Json;
using XWidgets;
using DevExpress.XtraNavBar;
using NCalc;
using Canvas.CustomerForm;
using CydeTo.Script.Script;

namespace Canvas.Extension
{
    /// <summary>
    /// 其它计价项目
    /// </summary>
    public static partial class DesignModelCompileMoneyExtension
    {
        //定制化的其它计价项目
        public async static Task<List<OutitemMoneyData>> CompileOtherMoney(this Design designModel, int scriptId, List<OrderAttrData> orderAttrs, CustomerInfoData customerInfo, int count, List<OutitemBomData> outitemBomDatas, List<OutitemGlassData> outitemGlassDatas, List<OutitemAddonData> outitemAddonDatas)
        {
            // Shared accumulator for every stage; later stages look up tags in it to merge or
            // reject duplicates.
            List<OutitemMoneyData> oitems = new List<OutitemMoneyData>();
            foreach (var cf in designModel.WindowFrames)
            {
                // Each frame uses its own script id; frames whose script is missing or has no
                // money formulas add nothing.
                var scriptInfoData = await CydeTo.DataTools.ScriptInfoDataHelper.GetScriptInfoById(cf.ScriptId);
                if (scriptInfoData == null || scriptInfoData.Moneys.Count == 0) continue;
                // A new Compiler per frame, so the variables prepared below belong to this frame
                // only.
                Compiler compiler = new Compiler();
                compiler.InitCustomerData(customerInfo);
                compiler.InitOrderAttr(cf.OrderAttrs);
                // The frame's own order attributes are used when present; otherwise the
                // order-level list is used, but only for variable preparation, since InitOrderAttr
                // above gets cf.OrderAttrs as is.
                DesignModelCompileMoneyExtension.PrepareVarData(designModel,scriptInfoData, compiler, cf.OrderAttrs ?? orderAttrs, cf);
                // Default formulas are left for the order-level stage at the end; the rest run in
                // ascending priority, and equal priorities keep script order because OrderBy is
                // stable.
                var moneys = scriptInfoData.Moneys.Where(m => m.calc_method != ScriptMoneyData.ScriptMoneyDataCalcMethod.Default).OrderBy(m => m.priority).ToList();
                for (int i = 0; i < moneys.Count; i++)
                {
                    var mon = moneys[i];
                    // Any exception in a formula shows its name, condition, price and quantity,
                    // then breaks the loop: the frame's remaining formulas are skipped and the
                    // next frame still runs.
                    try
                    {
                        //窗报价公式
                        if (mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.Frame)
                        {
                            var om = CompilerFrame(mon, cf, compiler, count, customerInfo);
                            if (om != null) oitems.Add(om);
                        }
                        else if (mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.SquareBar)
                        {
                            if (cf.SquareBars != null && cf.SquareBars.Count > 0)
                            {
                                // One item per distinct profile code; for example, bars with codes
                                // A, A, B give two calls, one for A with two bars and one for B.
                                var group3 = cf.SquareBars.GroupBy(couple => couple.ProfileData.code);
                                foreach (var subGroup3 in group3)
                                {
                                    var om = CompilerSquareBar(cf, compiler, mon, subGroup3, count, customerInfo);
                                    if(om != null) oitems.Add(om);
                                }
                            }

                        }
                        //扇，门框报价公式
                        else if (mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.Couple)
                        {
                            //收缩，合并这一部分的功能，无框对也算做一个框来报价
                            cf.LeafList.ForEach((letf) =>
                            {
                                // Within each leaf the couple objects are grouped by
                                // bom_applytype, giving at most one item per apply type per leaf.
                                var group = letf.NullableCoupleObjectsInWindowsGroup.GroupBy(m => m.ProfileData.bom_applytype);
                                foreach (var subGroup in group)
                                {
                                    var om = CompileCoupleMoneyInWindowsGroup(cf, compiler, mon, subGroup, count, customerInfo);
                                    if (om != null) oitems.Add(om);
                                }
                            });
                        }
                        //开扇报价公式
                        else if (mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.Opening)
                        {
                            // Collects the matched partners of leaves already priced, so a matched
                            // pair is charged once: if leaf A lists B in MatchedLeaves, B is
                            // skipped when it comes later in the list.
                            var matchLeaf = new List<Leaf>();
                            // Openings sharing the same P1 and P2 pair form one group and only the
                            // last of each group is priced, so duplicate openings at the same
                            // points count once.
                            var group = cf.OpeningList.GroupBy(p => new { p.P1, p.P2 });
                            List<IOpening> openings = group.Select(t => t.Last()).ToList();
                            foreach (var open in openings)
                            {
                                // The matched-leaf skip and the registration below apply only to
                                // LeafWindow and ScreenLeaf openings.
                                if (open is LeafWindow || open is ScreenLeaf)
                                    if (matchLeaf.Contains(open as Leaf)) continue;
                                var om = CompileOpeningMoney(cf, compiler, mon, open, count, customerInfo);
                                if (om != null) oitems.Add(om);
                                if (open is LeafWindow || open is ScreenLeaf)
                                    if ((open as Leaf).MatchedLeaves.Count > 0)
                                        (open as Leaf).MatchedLeaves.ForEach(lea => matchLeaf.Add(lea));
                            }
                        }
                        //型材和五金报价公式
                        else if (mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.Addon)
                        {
                            var sl = cf.SashList;
                            // Every handle group of every sash; the locks and handles inside are
                            // kept only when they carry AddonData.
                            var handles = sl.SelectMany(p => p.Handles);
                            List<IHaveWhAddon> whs = new List<IHaveWhAddon>();
                            whs.AddRange(handles.SelectMany(p => p.Locks.Where(l => l.AddonData != null)).ToList());
                            whs.AddRange(handles.SelectMany(p => p.Handles.Where(l => l.AddonData != null)).ToList());

                            //型材
                            List<AddonData> addons = new List<AddonData>();
                            // Leaf addons come from the frame layer's draw objects, limited to
                            // leaves whose IsConfigExisted is true; double-leaf and
                            // double-screen-leaf locks are added alongside.
                            var leaves = cf.Layer.GetDrawObjects().OfType<Leaf>().Where(p => p.IsConfigExisted).ToList();
                            addons.AddRange(leaves.SelectMany(p => p.Addons).Select(p => p.Addon));
                            addons.AddRange(cf.DoubleLeafList.SelectMany(p => p.Locks).ToList());
                            addons.AddRange(cf.DoubleScreenLeafList.SelectMany(p => p.Locks).ToList());

                            // A separate Compiler for this branch; its variables are prepared
                            // without the frame argument, unlike the per-frame compiler.
                            Compiler com = new Compiler();
                            com.InitCustomerData(customerInfo);
                            com.InitOrderAttr(cf.OrderAttrs);
                            DesignModelCompileMoneyExtension.PrepareVarData(designModel, scriptInfoData, com, cf.OrderAttrs);
                            
                            //五金
                            if (cf.Series != null)
                            {
                                // Reached only when the frame has a series; with no series this
                                // formula yields no items for the frame.
                                List<AddonData> newAddons = new List<AddonData>();
                                foreach (var wh in whs)
                                {
                                    newAddons.Add(wh.AddonData);
                                    // A handle at LeftAndRight is added twice so it is priced as
                                    // two pieces; a lock at that position is still added once.
                                    if (wh.Position == LockAndHandlePosition.LeftAndRight && wh is Handle)
                                        newAddons.Add(wh.AddonData);
                                }
                                var field = cf.Series == null ? 0 : cf.Series.id;
                                // Null AddonData entries are dropped before the sash lock and
                                // handle helper runs.
                                var oms = DesignModelCompileMoneyExtension.CompileSashLockAndHandle(cf, com, mon, newAddons.Where(p => p != null).ToList(), field, count, customerInfo);
                                oitems.AddRange(oms);

                                //型材锁头
                                var leafOms = DesignModelCompileMoneyExtension.CompileLeafLockAndHandle(cf, mon, addons.Where(p => p != null && !(p is FakeAddonData)).ToList(), cf.Series.id, count, customerInfo);
                                // Leaf lock and handle items are built from the collected leaf
                                // addons after removing nulls and FakeAddonData entries.
                                oitems.AddRange(leafOms);
                            }
                        }
                        //玻璃总价报价公式
                        else if(mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.TotalGlassMonry)
                        {
                            var com = new Compiler();
                            com.InitCustomerData(customerInfo);
                            com.InitOrderAttr(cf.OrderAttrs);
                            DesignModelCompileMoneyExtension.PrepareVarData(designModel, scriptInfoData, com, cf.OrderAttrs);
                            // All of the frame's glass goes to one call, which may return several
                            // items; null entries are filtered out when they are added.
                            var om = DesignModelCompileMoneyExtension.CompileGlassTotalMoney(cf,com, mon, cf.GlassList.ToList(), count, scriptInfoData, customerInfo);
                            if (om != null) oitems.AddRange(om.Where(item => item != null));
                        }
                        //防盗框总价
                        else if(mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.AntiTheftFrame)
                        {
                            var com = new Compiler();
                            com.InitCustomerData(customerInfo);
                            com.InitOrderAttr(cf.OrderAttrs);
                            DesignModelCompileMoneyExtension.PrepareVarData(designModel, scriptInfoData, com, cf.OrderAttrs);
                            // One call per anti-theft frame, each giving at most one item.
                            foreach(var atFrame in cf.AntiTheftFrames)
                            {
                                var om = DesignModelCompileMoneyExtension.CompileAntiTheftFrameMoney(cf, com, mon, atFrame, count, customerInfo);
                                if (om != null) oitems.Add(om);
                            }
                        }
                        //开扇参数计价
                        else if(mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.Sash)
                        {
                            var com = new Compiler();
                            com.InitCustomerData(customerInfo);
                            com.InitOrderAttr(cf.OrderAttrs);
                            DesignModelCompileMoneyExtension.PrepareVarData(designModel, scriptInfoData, com, cf.OrderAttrs,cf);
                            // The formula's position i in the sorted list is passed along with the
                            // compiler and counts.
                            var money = DesignModelCompileMoneyExtension.CompileAndOutputMoneyData(com, mon, customerInfo, count, i);
                            //开扇参数计价，只允许当前窗台报不能重复
                            if (money != null)
                            {
                                // A sash item whose tag already exists, from this frame or an
                                // earlier one, is merged into the existing item instead of being
                                // added. For example, existing quantity 2 plus new quantity 1
                                // gives 3, and tip becomes price + "*3". A null quantity or money
                                // on the existing item is left unchanged, while null on the new
                                // item counts as 0.
                                if (oitems.Any(p => p.tag == money.tag))
                                {
                                    //同窗台请勿重复报价
                                    var opItem = oitems.Where(p => p.tag == money.tag).FirstOrDefault();
                                    money.ToCustomerDesignMoneyEnduserData();
                                    if (opItem.quantity != null)
                                    {
                                        opItem.quantity = opItem.quantity + (money.quantity ?? 0);
                                    }
                                    if (opItem.money != null)
                                    {
                                        opItem.money = opItem.money + (money.money ?? 0);
                                    }
                                    opItem.tip = opItem.price + "*" + opItem.quantity;
                                }
                                else
                                {
                                    oitems.Add(money);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        XtraMessageBox.Show(string.Format(MessageInfo.ScriptMoneyError, mon.name, mon.print_condition, mon.price, mon.quantity), CydeTo.Program.Vendor);
                        break;
                    }
                }
            }
            //全局样式计价
            try
            {
                // Design-level stage; its failures are caught by the outer handler, not per
                // formula.
                var scriptInfoData = await CydeTo.DataTools.ScriptInfoDataHelper.GetScriptInfoById(scriptId);
                if (scriptInfoData != null && scriptInfoData.Moneys.Count > 0)
                {
                    //单窗计价
                    Compiler compiler = new Compiler();
                    compiler.InitCustomerData(customerInfo);
                    // This stage uses the order-level attributes instead of any frame's.
                    compiler.InitOrderAttr(orderAttrs);
                    DesignModelCompileMoneyExtension.PrepareVarData(designModel, scriptInfoData, compiler, orderAttrs);
                    // Only Global formulas run here, in ascending priority.
                    var moneys = scriptInfoData.Moneys.Where(m => m.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.Global).OrderBy(m => m.priority).ToList();
                    // The first frame is the context for every couple; with no frames, couple
                    // pricing is skipped.
                    var frame = designModel.WindowFrames.FirstOrDefault();
                    for (int i = 0; i < moneys.Count; i++)
                    {
                        var mon = moneys[i];
                        // Each Global formula is priced against every couple object; for example,
                        // 2 formulas and 3 couples give up to 6 items.
                        if (designModel.CoupleObjects != null && designModel.CoupleObjects.Count > 0 && frame != null)
                        {
                            designModel.CoupleObjects.ForEach(couple =>
                            {
                                var om = DesignModelCompileMoneyExtension.CompileCoupleMoney(couple, frame, compiler, mon, count, customerInfo);
                                if (om != null) oitems.Add(om);
                            });

                        }
                    }
                }
                //整单计价
                var scriptInfoData2 = await CydeTo.DataTools.ScriptInfoDataHelper.GetScriptInfoById(scriptId);
                // Whole-order automatic money runs only when BOM lines exist. Each flag picks a
                // slice: couple, corner and square-bar lines that are not Artificial, and
                // separately all Artificial lines of any type.
                if (scriptInfoData2 != null && outitemBomDatas != null && outitemBomDatas.Count() != 0)
                {
                    if (scriptInfoData2.Script.Parameter.CoupleAutoMoney)
                    {
                        DesignModelCompileMoneyExtension.GetAutoMoney(outitemBomDatas.Where(b => b.profile_type == BarType.Couple && b.InputType != OutitemBomData.InPutType.Artificial).ToList(), oitems);
                    }
                    if (scriptInfoData2.Script.Parameter.CornerAutoMoney)
                    {
                        DesignModelCompileMoneyExtension.GetAutoMoney(outitemBomDatas.Where(b => b.profile_type == BarType.Corner && b.InputType != OutitemBomData.InPutType.Artificial).ToList(), oitems);
                    }
                    if (scriptInfoData2.Script.Parameter.SquareBarAutoMoney)
                    {
                        DesignModelCompileMoneyExtension.GetAutoMoney(outitemBomDatas.Where(b => b.profile_type == BarType.SquareBar && b.InputType != OutitemBomData.InPutType.Artificial).ToList(), oitems);
                    }
                    if (scriptInfoData2.Script.Parameter.ArtificialBomAutoMoney)
                    {
                        DesignModelCompileMoneyExtension.GetAutoMoney(outitemBomDatas.Where(b => b.InputType == OutitemBomData.InPutType.Artificial).ToList(), oitems);
                    }
                }
                // Built whether or not any Default formula exists; it is used only in the branch
                // below.
                var tmpCompiler = new Compiler();
                tmpCompiler.InitCustomerData(customerInfo);
                tmpCompiler.InitOrderAttr(orderAttrs);
                if (scriptInfoData2 != null && scriptInfoData2.Moneys.Count(mon => mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.Default) != 0)
                {
                    // No frame is passed, but the BOM, glass and addon output lists are, so
                    // Default formulas can refer to order-wide totals.
                    DesignModelCompileMoneyExtension.PrepareVarData(designModel, scriptInfoData2, tmpCompiler, orderAttrs, null, outitemBomDatas, outitemGlassDatas, outitemAddonDatas);
                    var expMoneys = scriptInfoData2.Moneys.Where(mon => mon.calc_method == ScriptMoneyData.ScriptMoneyDataCalcMethod.Default).OrderBy(p => p.priority).ToList();
                    for (int i = 0; i < expMoneys.Count; i++)
                    {
                        var money = DesignModelCompileMoneyExtension.CompileAndOutputMoneyData(tmpCompiler, expMoneys[i], customerInfo, count, i);
                        if (money != null)
                        {
                            // Unlike the sash merge above, a duplicate tag here is rejected with
                            // an alert and the earlier item is kept.
                            if (oitems.Any(p => p.tag == money.tag))
                            {
                                XAlertControl.Alert(null, $"报价公式：{money.name} 计费项目不能重复\r\n请修正公式", CydeTo.Program.Vendor, XAlertPos.Center);
                            }
                            else
                            {
                                oitems.Add(money);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is shown; items added before the failure stay in the list, and
                // the rest of this stage is skipped.
                XtraMessageBox.Show(e.Message, CydeTo.Program.Vendor);
            }
            // Holds whatever every stage managed to produce, possibly empty.
            return oitems;
        }
    }
}
