/*
 * Supplies the small predicates, key selectors and merge functions used to assemble the frame bill
 * of materials. Each merge function takes a group of entries that share the key from the matching
 * key selector. It returns a shallow copy of the first entry, with the count or money fields
 * summed across the group. The frame-guid helpers detect output items that have no frame_guid and
 * give them the first window frame's guid. The remaining helpers filter draw objects, parameters
 * and steps, and set default colours.
 */
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Helper;
using CydeTo.MathUtil;
using Canvas.MyDrawTools;
using DevExpress.XtraPrinting.Native;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// The IsOrphanItem and NeedsFrameGuid overloads apply the same test: true when frame_guid
        /// is null or empty.
        /// </summary>
        private static bool IsOrphanItem(OutitemBomData o)
        {
            return string.IsNullOrEmpty(o.frame_guid);
        }

        private static bool IsOrphanItem(OutitemGlassData o)
        {
            return string.IsNullOrEmpty(o.frame_guid);
        }

        private static bool IsOrphanItem(OutitemAddonData o)
        {
            return string.IsNullOrEmpty(o.frame_guid);
        }

        private static bool IsOrphanItem(OutitemTagData o)
        {
            return string.IsNullOrEmpty(o.frame_guid);
        }

        private static bool NeedsFrameGuid(OutitemBomData o)
        {
            return string.IsNullOrEmpty(o.frame_guid);
        }

        private static bool NeedsFrameGuid(OutitemGlassData o)
        {
            return string.IsNullOrEmpty(o.frame_guid);
        }

        private static bool NeedsFrameGuid(OutitemAddonData o)
        {
            return string.IsNullOrEmpty(o.frame_guid);
        }

        private static bool NeedsFrameGuid(OutitemTagData o)
        {
            return string.IsNullOrEmpty(o.frame_guid);
        }

        /// <summary>
        /// Requires at least one window frame. With none, FirstOrDefault yields null and reading
        /// Guid throws.
        /// </summary>
        private void AssignFirstFrameGuid(OutitemBomData o)
        {
            o.frame_guid = _designModel.WindowFrames.FirstOrDefault().Guid;
        }

        private void AssignFirstFrameGuid(OutitemGlassData o)
        {
            o.frame_guid = _designModel.WindowFrames.FirstOrDefault().Guid;
        }

        private void AssignFirstFrameGuid(OutitemAddonData o)
        {
            o.frame_guid = _designModel.WindowFrames.FirstOrDefault().Guid;
        }

        private void AssignFirstFrameGuid(OutitemTagData o)
        {
            o.frame_guid = _designModel.WindowFrames.FirstOrDefault().Guid;
        }

        private static int? GetStepId(ProcessStepPriceData o)
        {
            return o.step_id;
        }

        /// <summary>
        /// Fields other than son_count come from the first step in the group. For example,
        /// son_count values 2 and 3 merge to 5.
        /// </summary>
        private static ProcessStepPriceData MergeProcessSteps(IGrouping<int?, ProcessStepPriceData> o)
        {
            var res = CopyHelper.ShallowCopyEntity(o.First());
            res.son_count = o.Sum(oo => oo.son_count);
            return res;
        }

        /// <summary>
        /// Tuples compare by component values, so tags that differ in name, frame, format1 or
        /// format2 stay in separate groups.
        /// </summary>
        private static Tuple<string, string, string, string> GetTagKey(OutitemTagData o)
        {
            return new Tuple<string, string, string, string>(o.tag_name, o.frame_guid, o.format1, o.format2);
        }

        private static OutitemTagData MergeTags(IGrouping<Tuple<string, string, string, string>, OutitemTagData> o)
        {
            var res = CopyHelper.ShallowCopyEntity(o.First());
            res.quantity = o.Sum(oo => Convert.ToDouble(oo.quantity)).ToString("0");
            res.unit_quantity = o.Sum(oo => Convert.ToDouble(oo.unit_quantity)).ToString("0");
            return res;
        }

        /// <summary>
        /// Width and height are compared as exact doubles, so sizes that differ only after the
        /// first decimal form separate groups before any rounding.
        /// </summary>
        private static Tuple<string, double, double, string, GlassType, string, string> GetGlassKey(OutitemGlassData g)
        {
            return new Tuple<string, double, double, string, GlassType, string, string>(
                g.location, g.width, g.height, g.spec,
                g.glass_type, g.frame_guid, g.glass_pattern_code);
        }

        private OutitemGlassData MergeGlasses(IGrouping<Tuple<string, double, double, string, GlassType, string, string>, OutitemGlassData> gs)
        {
            var res = CopyHelper.ShallowCopyEntity(gs.First());
            // If WindowFrames is null, frame_index keeps the first entry's value. If no frame has
            // the key's guid, it becomes 0.
            if (_designModel.WindowFrames != null)
            {
                var frame = _designModel.WindowFrames.FirstOrDefault(f => f.Guid == gs.Key.Item6);
                res.frame_index = frame == null ? 0 : frame.FrameIndex;
            }
            // The child item list comes from the first entry alone and is not combined across the
            // group.
            res.cc_outitem_glass_item = gs.First().cc_outitem_glass_item;
            res.count = gs.Sum(b => b.count);
            // Every member shares the key's width and height, so rounding the first member's
            // values stands for the whole group.
            res.height = MyMath.Round(gs.First().height, 1);
            res.width = MyMath.Round(gs.First().width, 1);
            res.cost = gs.Sum(b => b.cost);
            res.price = gs.Sum(b => b.price);
            res.rebate_money = gs.Sum(b => b.rebate_money);
            return res;
        }

        /// <summary>
        /// Uses the same lookup rule as MergeGlasses: 0 when no frame has the addon's guid, and no
        /// change when WindowFrames is null.
        /// </summary>
        private void SetAddonFrameIndex(OutitemAddonData addon)
        {
            if (_designModel.WindowFrames != null)
            {
                var frame = _designModel.WindowFrames.FirstOrDefault(f => f.Guid == addon.frame_guid);
                addon.frame_index = frame == null ? 0 : frame.FrameIndex;
            }
        }

        #region 此处会替换当前统计使用的颜色属性

        private static bool NeedReplaceColor(OrderAttrData oa)
        {
            return OrderAttrDataHelper.OutterColorKeys.Contains(oa.label);
        }

        private static bool NeedReplaceColorIn(OrderAttrData oa)
        {
            return OrderAttrDataHelper.InnerColorKeys.Contains(oa.label);
        }

        #endregion

        /// <summary>
        /// Keeps every growable object except Frame instances.
        /// </summary>
        private static bool IsNotFrame(IGrowableDrawObject x)
        {
            return !(x is Frame);
        }

        private static void GrowToContainer(IGrowableDrawObject g)
        {
            g.GrowToContainer();
        }

        private static void ApplyColorToBom(OutitemBomData bom)
        {
            // Only null becomes "/". An empty string is left as it is.
            bom.color = bom.color ?? "/";
            bom.theory_color = bom.color;
            //color = 0也要对线条和明细的颜色字段补充“/”
            bom.cc_outitem_bom_item.ForEach(o => { o.color = o.color ?? "/"; });
        }

        /// <summary>
        /// Counts as whole when the fill is plain glass or the plate combination mode is Whole.
        /// </summary>
        private static bool IsWholeGlass(Glass x)
        {
            return x.Type == GlassFillType.Glass || x.PlateCombinationMode == PlateCombinationMode.Whole;
        }

        private static bool IsEnabledStep(ScriptProcessStepPriceData o)
        {
            // Only a disable value of exactly true excludes the step.
            return o.disable != true;
        }

        private static bool IsSonOrderStep(ParamData x)
        {
            // Ordinal, case-sensitive comparison against the group name.
            return x.group == "son_order_step";
        }
    }
}
