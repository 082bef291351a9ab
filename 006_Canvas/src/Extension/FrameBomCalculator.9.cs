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
        /// 当前计算假框分隔条的顏色
        /// </summary>
        /// <param name="colorInfo"></param>
        /// <param name="sash"></param>
        private static void SetFakeMullionColor(IColorInfo colorInfo, Sash sash)
        {
            if (sash == null || sash.DockingFrame == null)
                return;
            var seriesId = -1;
            if (sash.DockingFrame.Series != null)
                seriesId = sash.DockingFrame.Series.id;
            // A missing series gives -1, and any id not above zero skips colouring.
            if (seriesId <= 0)
                return;

            //寻找对应的设置
            var sashSettingData =
                SashOpenWayHelper.SashSettingCollection.FirstOrDefault(
                    p => p.category_id == seriesId && p.openway == sash.SashOpenWay);
            // The first setting with this series and opening way is used; none, or one with no
            // fake mullion entries, leaves the sash unchanged.
            if (sashSettingData == null || sashSettingData.FakeMullionSettingModel.Count <= 0)
                return;

            var fakeMullionSettings = sashSettingData.FakeMullionSettingModel;
            
            //检查数量是否对的上
            var info = SashOpenWayExtension.GetFakeMullionInfo(sash.SashOpenWay);
            // Skips only when the open-way info count matches neither the configured settings nor
            // the sash's fake mullions; one match is enough to go on.
            if (info.Count != fakeMullionSettings.Count && info.Count != sash.FakeMullions.Count())
            {
                return;
            }

            //分框条
            var fakeMullionWindow = sash.FakeMullions.Where(p => p.BarType == BarType.FakeMullionWindow).ToList();
            //格条
            var fakeMullionScreen = sash.FakeMullions.Where(p => p.BarType == BarType.FakeMullionScreen).ToList();

            fakeMullionSettings.ForEach(delegate(FakeMullionSettingModel setting)
            {
                Bar fakeMullion = null;
                Leaf leaf;

                if (setting.IsLeaf)
                {
                    // Index counts only bars of the same type; an index past the list leaves the
                    // bar null and uncoloured.
                    if (fakeMullionWindow.Count >= setting.Index + 1)
                        fakeMullion = fakeMullionWindow[setting.Index];
                    leaf = sash.LeafWindows[setting.Index];
                }
                else
                {
                    if (fakeMullionScreen.Count >= setting.Index + 1)
                        fakeMullion = fakeMullionScreen[setting.Index];
                    leaf = sash.ScreenLeafs[setting.Index];
                }


                if (fakeMullion != null && fakeMullion.ProfileData != null)
                {
                    // A bar's own surface colour wins over the configured colour position.
                    if (fakeMullion.ProfileData.surface_color != SurfaceColorType.NoColor)
                    {
                        var color = fakeMullion.ProfileData.surface_color.GetDescription();
                        fakeMullion.ProfileData.color = color;
                        fakeMullion.ProfileData.cc_profile_item.ForEach(p => p.color = color);
                    }
                    else if (setting.ColorPosition == ApplyColorPosition.Inner)
                    {
                        // Items with their own surface colour keep it; only uncoloured items take
                        // the inner colour.
                        fakeMullion.ProfileData.color = colorInfo.innerColor;
                        if (fakeMullion.ProfileData.cc_profile_item != null)
                            fakeMullion.ProfileData.cc_profile_item.ForEach(p => p.color = p.surface_color == SurfaceColorType.NoColor ? colorInfo.innerColor : p.surface_color.GetDescription());
                    }
                    else if (setting.ColorPosition == ApplyColorPosition.Outer)
                    {
                        // Items with their own surface colour keep it; only uncoloured items take
                        // the outer colour.
                        fakeMullion.ProfileData.color = colorInfo.outterColor;
                        if (fakeMullion.ProfileData.cc_profile_item != null)
                            fakeMullion.ProfileData.cc_profile_item.ForEach(p => p.color = p.surface_color == SurfaceColorType.NoColor ? colorInfo.outterColor : p.surface_color.GetDescription());
                    }
                    else
                    {
                        // Any other colour position follows the right bar of the leaf with the
                        // same index.
                        var sourceBar = leaf.RightBar;
                        fakeMullion.ProfileData.color = sourceBar.ProfileData.color;
                        var souceProfileItems = new List<ProfileItemData>();
                        var destProfileItems = new List<ProfileItemData>();
                        if (sourceBar.ProfileData.cc_profile_item != null)
                            souceProfileItems.AddRange(sourceBar.ProfileData.cc_profile_item);
                        if (fakeMullion.ProfileData.cc_profile_item != null)
                        {
                            // Items without their own surface colour are collected before the
                            // reset below, so they are the ones recoloured face by face from the
                            // leaf's right bar.
                            destProfileItems.AddRange(
                                fakeMullion.ProfileData.cc_profile_item.Where(pi => pi.surface_color == SurfaceColorType.NoColor));
                            fakeMullion.ProfileData.cc_profile_item
                                .Where(pi => pi.surface_color == SurfaceColorType.NoColor)
                                .ForEach(pi => { pi.color = pi.surface_color.GetDescription(); });
                        }

                        var bigFaceProfile = souceProfileItems.FirstOrDefault(t => t.face_type == FaceType.Big);
                        var smallFaceProfile =
                            souceProfileItems.FirstOrDefault(t => t.face_type == FaceType.Small);
                        var unKownFaceProfile =
                            souceProfileItems.FirstOrDefault(t => t.face_type == FaceType.Unknown);
                        destProfileItems.Where(p => p.face_type == FaceType.Big).ForEach(p =>
                        {
                            // Each face copies the first source item of the same face type,
                            // falling back to the inner colour.
                            if (bigFaceProfile != null)
                                p.color = bigFaceProfile.color;
                            else
                                p.color = colorInfo.innerColor;
                        });
                        destProfileItems.Where(p => p.face_type == FaceType.Small).ForEach(p =>
                        {
                            if (smallFaceProfile != null)
                                p.color = smallFaceProfile.color;
                            else
                                p.color = colorInfo.innerColor;
                        });
                        destProfileItems.Where(p => p.face_type == FaceType.Unknown).ForEach(p =>
                        {
                            if (unKownFaceProfile != null)
                                p.color = unKownFaceProfile.color;
                            else
                                p.color = colorInfo.innerColor;
                        });
                    }

                    // Whatever branch ran above, every Unknown-face item always ends with an empty
                    // colour, so the Unknown colouring above never survives this step.
                    fakeMullion.ProfileData.cc_profile_item.ForEach(p =>
                    {
                        if (p.face_type == FaceType.Unknown)
                        {
                            p.color = "";
                        }
                    });
                }

            });
        }

        /// <summary>
        /// A null or empty frame_guid marks a row that belongs to no frame.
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
        /// Expects at least one window frame; the row is tied to the first one.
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
        /// Rows with the same step_id, null included, become one; fields come from the first row
        /// and son_count is summed.
        /// </summary>
        private static ProcessStepPriceData MergeProcessSteps(IGrouping<int?, ProcessStepPriceData> o)
        {
            var res = CopyHelper.ShallowCopyEntity(o.First());
            res.son_count = o.Sum(oo => oo.son_count);
            return res;
        }

        private static Tuple<string, string, string, string> GetTagKey(OutitemTagData o)
        {
            // Tags merge only when name, frame and both formats are equal.
            return new Tuple<string, string, string, string>(o.tag_name, o.frame_guid, o.format1, o.format2);
        }

        private static OutitemTagData MergeTags(IGrouping<Tuple<string, string, string, string>, OutitemTagData> o)
        {
            var res = CopyHelper.ShallowCopyEntity(o.First());
            // Quantities are strings; they are summed as doubles and written with no decimals,
            // e.g. "1.2" and "2.1" give 3.3, stored as "3".
            res.quantity = o.Sum(oo => Convert.ToDouble(oo.quantity)).ToString("0");
            res.unit_quantity = o.Sum(oo => Convert.ToDouble(oo.unit_quantity)).ToString("0");
            return res;
        }

        /// <summary>
        /// Width and height are compared unrounded here, so 1000.04 and 1000.02 form two groups
        /// even though MergeGlasses rounds both with one decimal.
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
            if (_designModel.WindowFrames != null)
            {
                var frame = _designModel.WindowFrames.FirstOrDefault(f => f.Guid == gs.Key.Item6);
                // A guid with no matching frame gives frame_index 0.
                res.frame_index = frame == null ? 0 : frame.FrameIndex;
            }
            // Glass items come from the first row only; they are not combined across the group.
            res.cc_outitem_glass_item = gs.First().cc_outitem_glass_item;
            // Count, cost, price and rebate are summed; every other field comes from the first
            // row.
            res.count = gs.Sum(b => b.count);
            res.height = MyMath.Round(gs.First().height, 1);
            res.width = MyMath.Round(gs.First().width, 1);
            res.cost = gs.Sum(b => b.cost);
            res.price = gs.Sum(b => b.price);
            res.rebate_money = gs.Sum(b => b.rebate_money);
            return res;
        }

        private void SetAddonFrameIndex(OutitemAddonData addon)
        {
            if (_designModel.WindowFrames != null)
            {
                var frame = _designModel.WindowFrames.FirstOrDefault(f => f.Guid == addon.frame_guid);
                // A guid with no matching frame gives frame_index 0; with no frame list the index
                // is left as it is.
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

        private void SetFakeMullionColor(Sash sash)
        {
            SetFakeMullionColor(_colorInfo, sash);
        }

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
            // A null colour becomes "/", and theory_color always mirrors the final colour.
            bom.color = bom.color ?? "/";
            bom.theory_color = bom.color;
            //color = 0也要对线条和明细的颜色字段补充“/”
            bom.cc_outitem_bom_item.ForEach(o => { o.color = o.color ?? "/"; });
        }

        private static bool IsWholeGlass(Glass x)
        {
            // Plain glass, or a plate combination in whole mode, counts as one whole pane.
            return x.Type == GlassType.Glass || x.PlateCombinationMode == PlateCombinationMode.Whole;
        }

        private static bool IsEnabledStep(ScriptProcessStepPriceData o)
        {
            // A null disable flag counts as enabled.
            return o.disable != true;
        }

        private static bool IsSonOrderStep(ParamData x)
        {
            return x.group == "son_order_step";
        }
    }
}
