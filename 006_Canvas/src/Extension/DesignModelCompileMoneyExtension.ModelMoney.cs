/*
 * Builds the money lines for a design model from a pricing script fetched by id. One Compiler is
 * loaded with the model, the customer and the BOM, glass and addon lists, and every leaf and
 * couple computation reuses it. The first pass matches each frame's MoneyLeafDesc to a script
 * entry and prices the frame's docked leaves or, if it has none, its couple borders. The second
 * pass asks CompileTransomMoney for a per-frame entry, prices it and sorts entries into an early
 * group and a later group keyed on the variable "cgkmgk". Each group's lines are then removed by
 * name and recomputed, the early group before the later one.
 */
using CydeTo.BaseDataTools;
using CydeTo.DataTools;
using CydeTo.NetTools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using static CydeTo.CCConfig;

namespace Canvas.Extension
{
    public static partial class DesignModelCompileMoneyExtension
    {
        /// <summary>
        /// Returns lines in the order they were added. count and customerInfo go unchanged to every
        /// pricing call. An empty frame list yields an empty list.
        /// </summary>
        public static async Task<List<CydeTo.DataTools.OutitemMoneyData>> CompileDesignModelMoneyAsync(this DesignModel designModel, CustomerData customerInfo, int scriptId, List<OrderAttrData> orderAttrs, int count, List<OutitemBomData> outitemBomDatas, List<OutitemGlassData> outitemGlassDatas, List<OutitemAddonData> outitemAddonDatas)
        {
            List<OutitemMoneyData> oitems = new List<OutitemMoneyData>();
            // Holds the transom entries whose Variable is not "cgkmgk"; laterFrames holds those
            // whose Variable is. Both keep the order in which frames produced them.
            List<ScriptMoneyData> earlyFrames = new List<ScriptMoneyData>();
            List<Canvas.MyDrawTools.Frame> frameSortList = designModel.EarlyframeSortList();
            List<ScriptMoneyData> laterFrames = new List<ScriptMoneyData>();
            // The script's ScriptMonies list is the lookup table for the first pass, and the whole
            // script is handed to every leaf computation.
            ScriptInfoData scriptInfoData = await WebApiManager.ScriptHandler.GetScript(scriptId);
            Compiler compiler = new Compiler();
            // The compiler is set up once here. The later passes read the same model back through
            // GetModel instead of using designModel directly.
            compiler.SetModel(designModel, customerInfo, outitemBomDatas, outitemGlassDatas, outitemAddonDatas);
            foreach (Canvas.MyDrawTools.Frame cf in frameSortList)
            {
                //实际的铝材
                ScriptMoneyData mon = scriptInfoData.ScriptMonies.FirstOrDefault(a => a.Variable == cf.MoneyLeafDesc);
                // A frame with no entry for its MoneyLeafDesc adds nothing in this pass but is
                // still visited by the transom pass.
                if (mon == null)
                {
                    continue;
                }
                // Leaves are picked by exact type name. Of those, only leaves whose DockingFrame
                // is this very frame are kept, so deeper leaves docked on another frame are
                // skipped here.
                List<MyDrawTools.Leaf> matchLeaf = cf.ListTree(o => o.GetType().Name == typeof(MyDrawTools.Leaf).Name).Where(o => (o as MyDrawTools.Leaf).DockingFrame == cf).ToList().ConvertAll(o => o as Canvas.MyDrawTools.Leaf);
                if (matchLeaf.Count > 0)
                {
                    foreach (MyDrawTools.Leaf leaf in matchLeaf)
                    {
                        OutitemMoneyData money = CompileLeafMoney(cf, compiler, mon, scriptInfoData, leaf, count, customerInfo);
                        if (money != null)
                        {
                            oitems.Add(money);
                        }
                    }
                }
                else
                {
                    // A frame with neither docked leaves nor couple borders contributes no line.
                    if (cf.coupleBorder.Count == 0)
                    {
                        continue;
                    }
                    OutitemMoneyData money = CompilerCoupleMoney(cf, compiler, mon, cf.coupleBorder, count, customerInfo, false);
                    if (money != null)
                    {
                        oitems.Add(money);
                    }
                }
            }
            //多个梃子进一步分析
            foreach (Canvas.MyDrawTools.Frame cf in frameSortList)
            {
                {
                    ScriptMoneyData mon = null;
                    // CompileTransomMoney chooses the entry for this frame. A null result gives
                    // the frame no transom line and no place in either group.
                    mon = CompileTransomMoney(cf, scriptInfoData, customerInfo);
                    if (mon == null)
                    {
                        continue;
                    }
                    else if (mon.Variable == "cgkmgk")
                        laterFrames.Add(mon);
                    else
                        earlyFrames.Add(mon);
                    // The line priced here is provisional, because its name is removed again below
                    // before the group is recomputed.
                    OutitemMoneyData money = CompilerCoupleMoney(cf, compiler, mon, cf.coupleBorder, count, customerInfo, false);
                    if (money != null)
                    {
                        oitems.Add(money);
                    }
                }
            }
            //型材系统需要重新计算一次
            earlyFrames.ForEach(o=>oitems.RemoveAll(a => a.name == o.Variable));
            if (earlyFrames.Count > 0)
            {
                foreach (Canvas.MyDrawTools.Frame cf in frameSortList)
                {
                    List<MyDrawTools.Leaf> matchLeaf = cf.ListTree(o => o.GetType().Name == typeof(MyDrawTools.Leaf).Name).Where(o => (o as MyDrawTools.Leaf).DockingFrame == cf).ToList().ConvertAll(o => o as Canvas.MyDrawTools.Leaf);
                    if (matchLeaf.Count > 0)
                    {
                        foreach (MyDrawTools.Leaf leaf in matchLeaf)
                        {
                            // The first early entry is applied to every frame, not just the frame
                            // that produced it. For example, if frames F1 and F2 yield early
                            // entries A and B, this loop prices A across F1, F2 and all other
                            // frames.
                            OutitemMoneyData money = CompileLeafMoney(cf, compiler, earlyFrames.FirstOrDefault(), scriptInfoData, leaf, count, customerInfo);
                            if (money != null)
                            {
                                oitems.Add(money);
                            }
                        }
                    }
                    else
                    {
                        if (cf.coupleBorder.Count == 0)
                        {
                            continue;
                        }
                        OutitemMoneyData money = CompilerCoupleMoney(cf, compiler, earlyFrames.FirstOrDefault(), cf.coupleBorder, count, customerInfo, false);
                        if (money != null)
                        {
                            oitems.Add(money);
                        }
                    }
                }
                // Each remaining early entry is priced per leaf against the leaf's parent wing. A
                // non-null result first removes all lines of that variable, so among the leaf
                // results for one entry only the last non-null one survives. Continuing the
                // example, only the last leaf's B line is kept.
                earlyFrames.Skip(1).ToList().ForEach(o => {
                    foreach (Canvas.MyDrawTools.Frame cf in frameSortList)
                    {
                        List<MyDrawTools.Leaf> matchLeaf = cf.ListTree(p => p.GetType().Name == typeof(MyDrawTools.Leaf).Name).Where(p => (p as MyDrawTools.Leaf).DockingFrame == cf).ToList().ConvertAll(p => p as Canvas.MyDrawTools.Leaf);
                        if (matchLeaf.Count > 0)
                        {
                            foreach (MyDrawTools.Leaf leaf in matchLeaf)
                            {
                                // Pricing uses the wing and its DockingFrame rather than cf, so
                                // the leaf found under cf serves only to locate its wing.
                                MyDrawTools.Leaf wing = compiler.GetModel().ParentWing(leaf);
                                OutitemMoneyData money = CompileLeafMoney(wing.DockingFrame, compiler, o, scriptInfoData, wing, count, customerInfo);
                                if (money != null)
                                {
                                    oitems.RemoveAll(so => so.name == o.Variable);
                                    oitems.Add(money);
                                }
                            }
                        }
                        else
                        {
                            if (cf.coupleBorder.Count == 0)
                            {
                                continue;
                            }
                            // Couple lines for the extra entries are appended without removing
                            // earlier ones, unlike the leaf branch above.
                            OutitemMoneyData money = CompilerCoupleMoney(cf, compiler, o, cf.coupleBorder, count, customerInfo, false);
                            if (money != null)
                            {
                                oitems.Add(money);
                            }
                        }
                    }
                });
            }
            // Later variants run after the early ones, so their lines are added on top of the
            // early results; like early ones, their earlier lines are removed beforehand.
            laterFrames.ForEach(o=>oitems.RemoveAll(a => a.name == o.Variable));
            // This block repeats the early recompute for the "cgkmgk" entries, after all early
            // lines are final.
            if (laterFrames.Count > 0)
            {
                foreach (Canvas.MyDrawTools.Frame cf in frameSortList)
                {
                    List<MyDrawTools.Leaf> matchLeaf = cf.ListTree(o => o.GetType().Name == typeof(MyDrawTools.Leaf).Name).Where(o => (o as MyDrawTools.Leaf).DockingFrame == cf).ToList().ConvertAll(o => o as Canvas.MyDrawTools.Leaf);
                    if (matchLeaf.Count > 0)
                    {
                        foreach (MyDrawTools.Leaf leaf in matchLeaf)
                        {
                            // As with the early group, the first later entry is priced across
                            // every frame's docked leaves.
                            OutitemMoneyData money = CompileLeafMoney(cf, compiler, laterFrames.FirstOrDefault(), scriptInfoData, leaf, count, customerInfo);
                            if (money != null)
                            {
                                oitems.Add(money);
                            }
                        }
                    }
                    else
                    {
                        if (cf.coupleBorder.Count == 0)
                        {
                            continue;
                        }
                        OutitemMoneyData money = CompilerCoupleMoney(cf, compiler, laterFrames.FirstOrDefault(), cf.coupleBorder, count, customerInfo, false);
                        if (money != null)
                        {
                            oitems.Add(money);
                        }
                    }
                }
                // Each extra later entry replaces all lines of its variable with each non-null
                // wing result, so of the leaf results only the last one remains.
                laterFrames.Skip(1).ToList().ForEach(o => {
                    foreach (Canvas.MyDrawTools.Frame cf in frameSortList)
                    {
                        List<MyDrawTools.Leaf> matchLeaf = cf.ListTree(p => p.GetType().Name == typeof(MyDrawTools.Leaf).Name).Where(p => (p as MyDrawTools.Leaf).DockingFrame == cf).ToList().ConvertAll(p => p as Canvas.MyDrawTools.Leaf);
                        if (matchLeaf.Count > 0)
                        {
                            foreach (MyDrawTools.Leaf leaf in matchLeaf)
                            {
                                MyDrawTools.Leaf wing = compiler.GetModel().ParentWing(leaf);
                                OutitemMoneyData money = CompileLeafMoney(wing.DockingFrame, compiler, o, scriptInfoData, wing, count, customerInfo);
                                if (money != null)
                                {
                                    // The removal is by name only, so it also discards lines of
                                    // this variable added by the couple branch for earlier frames
                                    // in this loop.
                                    oitems.RemoveAll(so => so.name == o.Variable);
                                    oitems.Add(money);
                                }
                            }
                        }
                        else
                        {
                            if (cf.coupleBorder.Count == 0)
                            {
                                continue;
                            }
                            OutitemMoneyData money = CompilerCoupleMoney(cf, compiler, o, cf.coupleBorder, count, customerInfo, false);
                            if (money != null)
                            {
                                oitems.Add(money);
                            }
                        }
                    }
                });
            }
            // Lines of variables outside both groups keep their first-pass values.
            return oitems;
        }
    }
}
