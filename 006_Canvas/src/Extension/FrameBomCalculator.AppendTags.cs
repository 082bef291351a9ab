/*
 * Turns accessory relations and extra bill-of-material rows into output tag records, and prices
 * profiles for the frame bill-of-material calculation. GetAddonFromAddonGroup walks addon
 * relations recursively, filters each link through the compiler's condition and colour checks, and
 * repeats results by the evaluated count. The two FillAppendOutitemBomTag methods map extra BOM
 * rows to OutitemTagData with a fixed cc_code, splitting multi-count rows into single rows when
 * the user's cc_vipCustomer parameter is 8. CompileAndOutputTagData evaluates one script tag
 * against a compiler that CompilerFrame can prime with frame counts. The three Calc methods return
 * material cost, process cost and process rebate, each divided by 1000.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using CydeTo.DataTools;
using CydeTo;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using Canvas.MyDrawTools;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// 递进计算
        /// </summary>
        /// <param name="compiler"></param>
        /// <param name="addon"></param>
        /// <returns></returns>
        private List<AddonData> GetAddonFromAddonGroup(Compiler compiler, AddonData addon)
        {
            List<AddonData> rtn = new List<AddonData>();
            var relations = DataLoaderFactory.Instance.GetLoader<AddonRelationData>();
            var addons = DataLoaderFactory.Instance.GetLoader<AddonData>();

            // Only relations whose base_id equals this addon's id are followed, and a link_id with
            // no matching addon is skipped.
            foreach (var relation in relations.Items.Where(p => p.base_id == addon.id))
            {
                // A failure in one relation shows a message box and moves on to the next relation,
                // so the returned list holds whatever succeeded.
                try
                {
                    AddonData sub = addons.Items.FirstOrDefault(p => p.id == relation.link_id);
                    if (sub == null) continue;

                    // The enable condition is evaluated with the parent and child name and code as
                    // context. A false result drops the link.
                    if (!compiler.ParseCondition(relation.enable_condition, "平开配件条件", new string[] { addon.name, addon.code, sub.name, sub.code }))
                        continue;

                    // An empty colour field means no colour restriction. Colours are split on both
                    // ASCII and full-width commas, and the link is kept if any one colour passes
                    // the compiler's check.
                    if (!string.IsNullOrWhiteSpace(relation.color))
                    {
                        string[] colors = relation.color.Split(new char[] { ',', '，' });
                        if (colors.Length > 0)
                        {
                            bool iscolor = false;
                            foreach (var color in colors)
                            {
                                // Each candidate colour is written into every colour variable name
                                // in one condition string. For example, colour X gives
                                // 室外颜色=X;室内颜色=X;室内色=X;室外色=X;颜色=X, which is passed whole to
                                // ParseCondition.
                                string c = string.Format("室外颜色={0};室内颜色={0};室内色={0};室外色={0};颜色={0}", color);
                                if (compiler.ParseCondition(c, "平开配件颜色条件", new string[] { addon.name, addon.code, sub.name, sub.code }))
                                {
                                    iscolor = true;
                                    break;
                                }
                            }
                            if (!iscolor)
                                continue;
                        }
                    }

                    // The relation count is itself a formula, converted with Convert.ToInt32. A
                    // count of zero or below makes both loops add nothing.
                    int count = Convert.ToInt32(compiler.ParseValue(relation.count, true));
                    if (sub.type == AddonType.AddonGroup)//如果是配件组
                    {
                        // Nested groups are expanded recursively, and the whole expanded list is
                        // appended count times. For example, a group yielding [A,B] with count 2
                        // gives A,B,A,B. Relations must not lead back to an ancestor group, since
                        // each group is expanded again on every visit.
                        List<AddonData> sub_list = GetAddonFromAddonGroup(compiler, sub);

                        for (int i = 0; i < count; i++)
                        {
                            rtn.AddRange(sub_list);
                        }
                    }
                    // Other entries are themselves added count times.
                    else
                    {
                        for (int i = 0; i < count; i++)
                        {
                            rtn.Add(sub);
                        }
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, Program.Vendor);
                }
            }

            return rtn;
        }


        /// <summary>
        /// Builds tags with cc_code 自定义材料. customer_note, format3 and format4 come from the first
        /// script tag whose calculation is 次公式, or from an empty ScriptTagData when there is none.
        /// </summary>
        public List<OutitemTagData> FillAppendOutitemBomTag(List<OutitemBomData> appendOutitemBomList, ScriptInfoData scriptInfoData)
        {
            var rtn = new List<OutitemTagData>();
            var tag = scriptInfoData.Tags.Where(x => x.calculation == CalculationType.次公式).FirstOrDefault() ?? new ScriptTagData();

            // When cc_vipCustomer is 8, each row with count 1 gives one tag, and each row with a
            // count above 1 is split into count tags of quantity 1. Rows with count 0 or less
            // produce no tag in this branch.
            if (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 8)
            {
                appendOutitemBomList.Where(x => x.count == 1).ForEach(ab =>
                {
                    var tag2 = new OutitemTagData()
                    {
                        tag_name = ab.name,
                        condition = "true",
                        unit_quantity = (ab.count / _count).ToString(),
                        quantity = ((ab.count * _count)).ToString("0.00#"),
                        cc_code = "自定义材料",
                        frame_guid = "",
                        format1 = ab.length.ToString("0.00#"),
                        format2 = "",
                        note = ab.code,
                        customer_note = tag.note,
                        format3 = tag.format3,
                        format4 = tag.format4

                    };
                    rtn.Add(tag2);
                });
                foreach (var ab in appendOutitemBomList.Where(x => x.count > 1))
                {
                    // For example, a row with count 3 yields three tags, each with quantity "1"
                    // and unit_quantity 1/_count formatted with up to three decimals.
                    for (int i = 0; i < ab.count; i++)
                    {
                        var tag2 = new OutitemTagData()
                        {
                            tag_name = ab.name,
                            condition = "true",
                            unit_quantity = ((double)1 / _count).ToString("0.00#"),
                            quantity = "1",
                            cc_code = "自定义材料",
                            frame_guid = "",
                            format1 = ab.length.ToString("0.00#"),
                            format2 = "",
                            note = ab.code,
                            customer_note = tag.note,
                            format3 = tag.format3,
                            format4 = tag.format4

                        };
                        rtn.Add(tag2);
                    }
                }
            }
            else
            {
                // Otherwise each row gives exactly one tag, whose quantity is the row count times
                // _count.
                appendOutitemBomList.ForEach(ab =>
                {
                    OutitemTagData tag2 = new OutitemTagData()
                    {
                        tag_name = ab.name,
                        condition = "true",
                        unit_quantity = ab.count.ToString(),
                        quantity = (ab.count * _count).ToString(),
                        cc_code = "自定义材料",
                        frame_guid = "",
                        format1 = ab.length.ToString("0.00#"),
                        format2 = "",
                        note = ab.code,
                        customer_note = tag.note,
                        format3 = tag.format3,
                        format4 = tag.format4

                    };
                    rtn.Add(tag2);
                });
            }
            return rtn;
        }
        /// <summary>
        /// Same mapping as FillAppendOutitemBomTag; the only difference is the cc_code 副框矩管 stamped
        /// on every tag.
        /// </summary>
        public List<OutitemTagData> FillAppendOutitemBomTag2(List<OutitemBomData> appendOutitemBomList, ScriptInfoData scriptInfoData)
        {
            var rtn = new List<OutitemTagData>();

            var tag = scriptInfoData.Tags.FirstOrDefault(x => x.calculation == CalculationType.次公式) ?? new ScriptTagData();
            if (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 8)
            {
                appendOutitemBomList.Where(x => x.count == 1).ForEach(ab =>
                {
                    var tag2 = new OutitemTagData()
                    {
                        tag_name = ab.name,
                        condition = "true",
                        unit_quantity = (ab.count / _count).ToString(),
                        quantity = ((ab.count * _count)).ToString("0.00#"),
                        cc_code = "副框矩管",
                        frame_guid = "",
                        format1 = ab.length.ToString("0.00#"),
                        format2 = "",
                        note = ab.code,
                        customer_note = tag.note,
                        format3 = tag.format3,
                        format4 = tag.format4

                    };
                    rtn.Add(tag2);
                });
                foreach (var ab in appendOutitemBomList.Where(x=>x.count>1))
                {
                    for (int i = 0; i < ab.count; i++)
                    {
                        var tag2 = new OutitemTagData()
                        {
                            tag_name = ab.name,
                            condition = "true",
                            unit_quantity = ((double)1/_count).ToString("0.00#"),
                            quantity = "1",
                            cc_code = "副框矩管",
                            frame_guid = "",
                            format1 = ab.length.ToString("0.00#"),
                            format2 = "",
                            note = ab.code,
                            customer_note = tag.note,
                            format3 = tag.format3,
                            format4 = tag.format4

                        };
                        rtn.Add(tag2);
                    }
                }
            }
            else
            {
                appendOutitemBomList.ForEach(ab =>
                {
                    OutitemTagData tag2 = new OutitemTagData()
                    {
                        tag_name = ab.name,
                        condition = "true",
                        unit_quantity = ab.count.ToString(),
                        quantity = (ab.count * _count).ToString(),
                        cc_code = "副框矩管",
                        frame_guid = "",
                        format1 = ab.length.ToString("0.00#"),
                        format2 = "",
                        note = ab.code,
                        customer_note = tag.note,
                        format3 = tag.format3,
                        format4 = tag.format4

                    };
                    rtn.Add(tag2);
                });
            }
            return rtn;
        }

        /// <summary>
        /// Quantity is evaluated first and rounded to two decimals. A failing quantity formula
        /// shows a message and leaves q at 0 instead of aborting.
        /// </summary>
        private static OutitemTagData CompileAndOutputTagData(Compiler compiler, ScriptTagData tag, ScriptData script, int count, string cc_code = "", string frameGuid = "")
        {
            double q = 0;
            try
            {
                q = MyMath.Round(Convert.ToDouble(compiler.ParseValue(tag.quantity, true)), 2);
            }
            catch (Exception)
            {
                XtraMessageBox.Show($"标签公式：{tag.tag_name}\r\n数量：{tag.quantity}运行出错\r\n请修正公式", Program.Vendor);
            }
            // A condition that evaluates false returns null, so the caller gets no tag. If the
            // condition itself throws, the message is shown and the tag is still built.
            var b = false;
            try
            {
                b = !compiler.ParseCondition(tag.condition, "公式标签",
                    new[] {script.name, tag.tag_name});
                if (b)
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
            // Both quantities are formatted with no decimals. For example, q 1.25 and count 4 give
            // unit_quantity "1" and quantity "5". Each formatN is evaluated as a formula, with
            // null treated as an empty string. Errors there are not caught in this method and
            // reach the caller.
            var tag2 = new OutitemTagData()
            {
                tag_name = tag.tag_name,
                condition = "true",
                unit_quantity = q.ToString("0"),
                quantity = (count * q).ToString("0"),
                cc_code = cc_code,
                frame_guid = frameGuid,
                format1 = compiler.ParseValue(tag.format1 ?? "", true).ToString(),
                format2 = compiler.ParseValue(tag.format2 ?? "", true).ToString(),
                format3 = compiler.ParseValue(tag.format3 ?? "", true).ToString(),
                format4 = compiler.ParseValue(tag.format4 ?? "", true).ToString(),
                customer_note = tag.note
            };
            return tag2;
        }

        /// <summary>
        /// Gives the compiler per-frame counts under fixed names. 框数量 is always 1, the arc and
        /// abnormal flags become 1 or 0, and corners and couples among JoinCoupleObjects are
        /// counted both in total and for CoupleType 不带边.
        /// </summary>
        private static void CompilerFrame(Frame frame, Compiler compiler)
        {
            compiler.Produce("框数量", 1);
            // FrameArc and FrameJoinedArc2 both count as arc frames.
            compiler.Produce("圆弧框数量", (frame is FrameArc || frame is FrameJoinedArc2) ? 1 : 0);
            compiler.Produce("异型框数量", frame.IsAbnormal ? 1 : 0);
            compiler.Produce("转角数量", frame.JoinCoupleObjects.OfType<Corner>().Count());
            // 不带边转角数
            compiler.Produce("不带边转角数量",
                frame.JoinCoupleObjects.OfType<Corner>().Count(c => c.CoupleType == CoupleType.不带边));
            compiler.Produce("连接件数量", frame.JoinCoupleObjects.OfType<Couple>().Count());
            // 不带边连接件数
            compiler.Produce("不带边连接件数量", frame.JoinCoupleObjects.OfType<Couple>().Count(x => x.CoupleType == CoupleType.不带边));
        }


        /// <summary>
        /// Uses the profile item's cost when pi is given, otherwise the profile's cost with null
        /// taken as 0, then divides by 1000. For example, a cost of 25 gives 0.025.
        /// </summary>
        private double CalcCost(ProfileData pd, ProfileItemData pi = null)
        {
            return ((pi == null ? pd.cost ?? 0 : pi.cost) / 1000);
        }
        private double CalcProcessCost(ProfileData pd, ProfileItemData pi = null)
        {
            // With no process cost table loaded, the process cost is 0.
            if (CCProcessCostDataHelper.ProcessCosts == null || CCProcessCostDataHelper.ProcessCosts.Count == 0) return 0;
            // A profile with any 型材 item and bridge_cut_type 0 is changed to 拼柱 on the passed pd
            // object before lookup, and keeps that value for later calls.
            if (pd.cc_profile_item != null)
            {
                if (pd.cc_profile_item.Any(o => o.bom_type == ProfileItemType.型材) && pd.bridge_cut_type == 0)
                {
                    pd.bridge_cut_type = (int)BridgeCutType.拼柱;
                }
            }
            var list = CCProcessCostDataHelper.ProcessCosts;
            // The colour row is the first entry whose color_code contains the item's colour, or
            // the profile's colour when pi is null. An empty colour matches nothing, and because
            // matching is by substring, the first containing entry wins.
            var pcdAB = list.FirstOrDefault(x => (pi == null ? !string.IsNullOrEmpty(pd.color) && x.color_code.Contains(pd.color) : !string.IsNullOrEmpty(pi.color) && x.color_code.Contains(pi.color)));

            // A profile without an item takes the colour row's UnBridgeCost; an item takes its
            // BridgeCost.
            double ProcessAB = pcdAB == null ? 0.000 : (pi == null ? pcdAB.UnBridgeCost : pcdAB.BridgeCost);

            // The process row is picked by matching item against the description text of the
            // profile's bridge cut type.
            var pcd = (pd.bridge_cut_type == (int)BridgeCutType.柱杆套阳角 ||
              pd.bridge_cut_type == (int)BridgeCutType.柱杆套阴角 ||
              pd.bridge_cut_type == (int)BridgeCutType.柱杆套一般件) ?
              list.FirstOrDefault(x => x.item == ((BridgeCutType)pd.bridge_cut_type).GetDescription(false)) :
              list.FirstOrDefault(x => x.item == ((BridgeCutType)pd.bridge_cut_type).GetDescription(false));

            // 功能件 items add the BridgeCost of the row for their own bridge cut type, with null
            // taken as 0. Everything else adds the UnBridgeCost of the profile's row.
            if (pi != null && pi.bom_type == ProfileItemType.功能件)
            {
                var pcd2 = list.FirstOrDefault(x => x.item == ((BridgeCutType)(pi.bridge_cut_type ?? 0)).GetDescription(false));
                ProcessAB += pcd2 == null ? 0.000 : pcd2.BridgeCost;
            }
            else
            {
                ProcessAB += pcd == null ? 0.000 : pcd.UnBridgeCost;
            }

            // For example, a colour cost of 120 plus a process cost of 30 gives 150 / 1000 = 0.15.
            return ProcessAB / 1000;
        }

        /// <summary>
        /// Mirrors CalcProcessCost, but weights each matched cost by that row's rebate factor.
        /// </summary>
        private double CalcProcessRebate(ProfileData pd, ProfileItemData pi = null)
        {
            // Without a table, a profile on its own falls back to its own rebate / 1000, and an
            // item gets 0.
            if (CCProcessCostDataHelper.ProcessCosts == null || CCProcessCostDataHelper.ProcessCosts.Count == 0)
            {
                if (pi != null)
                    return 0;
                return pd.rebate / 1000;
            }
            // Applies the same 拼柱 default as CalcProcessCost, so either call order leaves pd in
            // the same state.
            if (pd.cc_profile_item != null)
            {
                if (pd.cc_profile_item.Any(o => o.bom_type == ProfileItemType.型材) && pd.bridge_cut_type == 0)
                {
                    pd.bridge_cut_type = (int)BridgeCutType.拼柱;
                }
            }
            var pcdAB = CCProcessCostDataHelper.ProcessCosts.FirstOrDefault(x => (pi == null ? !string.IsNullOrEmpty(pd.color) && x.color_code.Contains(pd.color) : !string.IsNullOrEmpty(pi.color) && x.color_code.Contains(pi.color)));

            // For example, a BridgeCost of 100 with rebate 0.9 contributes 90, and a missing
            // colour row contributes 0.
            double ProcessAB = pcdAB == null ? 0.000 : (pi == null ? pcdAB.UnBridgeCost : pcdAB.BridgeCost) * pcdAB.rebate;

            var pcd = CCProcessCostDataHelper.ProcessCosts.FirstOrDefault(x => x.item == ((BridgeCutType)pd.bridge_cut_type).GetDescription(false));

            if (pi != null && pi.bom_type == ProfileItemType.功能件)
            {
                var pcd2 = CCProcessCostDataHelper.ProcessCosts.FirstOrDefault(x => x.item == ((BridgeCutType)(pi.bridge_cut_type ?? 0)).GetDescription(false));

                // The function-part row's BridgeCost is scaled by that row's own rebate, not by
                // the colour row's.
                ProcessAB += pcd2 == null ? 0.000 : (pcd2.BridgeCost * pcd2.rebate);
            }
            else
            {
                ProcessAB += pcd == null ? 0.000 : (pcd.UnBridgeCost * pcd.rebate);
            }
            return ProcessAB / 1000;
        }
    }
}
