/*
 * Colours the fake mullions of a sliding sash from the series' fake-mullion settings for its open
 * way. The instance overload hands the calculator's colour info to the static one, which finds the
 * setting by series id and open way and checks that the counts agree. It then splits the sash's
 * fake mullions into window and screen lists, and gives each setting's bar a colour. That colour
 * comes from the profile's own surface colour, from the inner or outer colour, or else from the
 * matching leaf's right bar.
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

// The fake mullions' colouring of FrameBomCalculator, moved out of FrameBomCalculator.MapperMerges.cs and kept out of the
// build: nothing calls it, and it reads the series' fake-mullion settings of a sliding sash (their index, leaf and
// colour side) and the open ways' fake-mullion counts, which exist nowhere in the tree.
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
            // A sash with no docking frame has no series to look up, so nothing is coloured.
            if (sash == null || sash.DockingFrame == null)
                return;
            // Stays -1 when the frame has no series, so the check below skips such sashes along
            // with any id of zero or less.
            var seriesId = -1;
            if (sash.DockingFrame.Series != null)
                seriesId = sash.DockingFrame.Series.id;
            if (seriesId <= 0)
                return;

            //寻找对应的设置
            var sashSettingData =
                SashOpenWayHelper.SashSettingCollection.FirstOrDefault(
                    p => p.category_id == seriesId && p.openway == sash.SashOpenWay);
            // No matching setting, or one with no fake-mullion entries, leaves every bar as it
            // was.
            if (sashSettingData == null || sashSettingData.FakeMullionSettingModel.Count <= 0)
                return;

            var fakeMullionSettings = sashSettingData.FakeMullionSettingModel;
            
            //检查数量是否对的上
            var info = SashOpenWayExtension.GetFakeMullionInfo(sash.SashOpenWay);
            // Returns only when the open way's count matches neither the settings nor the sash's
            // fake mullions. For example, an open way count of 2 with 3 settings and 2 fake
            // mullions still goes on.
            if (info.Count != fakeMullionSettings.Count && info.Count != sash.FakeMullions.Count())
            {
                return;
            }

            //分框条
            var fakeMullionWindow = sash.FakeMullions.Where(p => p.BarType == BarType.FakeMullionWindow).ToList();
            //格条
            var fakeMullionScreen = sash.FakeMullions.Where(p => p.BarType == BarType.FakeMullionScreen).ToList();

            // Each setting names a list and an index: IsLeaf picks the window list and
            // LeafWindows, otherwise the screen list and ScreenLeafs.
            fakeMullionSettings.ForEach(delegate(FakeMullionSettingModel setting)
            {
                Bar fakeMullion = null;
                Leaf leaf;

                if (setting.IsLeaf)
                {
                    // Count >= Index + 1 keeps the index in range; index 1 needs at least two
                    // bars, otherwise fakeMullion stays null and the setting does nothing.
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
                    // A fixed surface colour wins over the setting: its description becomes the
                    // colour of the profile and of all its items.
                    if (fakeMullion.ProfileData.surface_color != SurfaceColorType.NoColor)
                    {
                        var color = fakeMullion.ProfileData.surface_color.GetDescription();
                        fakeMullion.ProfileData.color = color;
                        if (fakeMullion.ProfileData.cc_profile_item != null)
                            fakeMullion.ProfileData.cc_profile_item.ForEach(p => p.color = color);
                    }
                    else if (setting.ColorPosition == ApplyColorPosition.Inner)
                    {
                        fakeMullion.ProfileData.color = colorInfo.innerColor;
                        // Items with their own surface colour keep that colour's description; only
                        // uncoloured items take the inner colour.
                        if (fakeMullion.ProfileData.cc_profile_item != null)
                            fakeMullion.ProfileData.cc_profile_item.ForEach(p => p.color = p.surface_color == SurfaceColorType.NoColor ? colorInfo.innerColor : p.surface_color.GetDescription());
                    }
                    else if (setting.ColorPosition == ApplyColorPosition.Outer)
                    {
                        fakeMullion.ProfileData.color = colorInfo.outterColor;
                        if (fakeMullion.ProfileData.cc_profile_item != null)
                            fakeMullion.ProfileData.cc_profile_item.ForEach(p => p.color = p.surface_color == SurfaceColorType.NoColor ? colorInfo.outterColor : p.surface_color.GetDescription());
                    }
                    else
                    {
                        // Any colour position other than Inner or Outer copies colours from the
                        // right bar of the leaf at the same index.
                        var sourceBar = leaf.RightBar;
                        fakeMullion.ProfileData.color = sourceBar.ProfileData.color;
                        var souceProfileItems = new List<ProfileItemData>();
                        var destProfileItems = new List<ProfileItemData>();
                        if (sourceBar.ProfileData.cc_profile_item != null)
                            souceProfileItems.AddRange(sourceBar.ProfileData.cc_profile_item);
                        if (fakeMullion.ProfileData.cc_profile_item != null)
                        {
                            // Only items without a surface colour are recoloured. They first get
                            // the description of NoColor, which the face matches below then
                            // replace for Big, Small and Unknown faces.
                            destProfileItems.AddRange(
                                fakeMullion.ProfileData.cc_profile_item.Where(pi => pi.surface_color == SurfaceColorType.NoColor));
                            fakeMullion.ProfileData.cc_profile_item
                                .Where(pi => pi.surface_color == SurfaceColorType.NoColor)
                                .ForEach(pi => { pi.color = pi.surface_color.GetDescription(); });
                        }

                        // The first source item of each face type supplies that face's colour;
                        // when none exists, the inner colour is used.
                        var bigFaceProfile = souceProfileItems.FirstOrDefault(t => t.face_type == FaceType.Big);
                        var smallFaceProfile =
                            souceProfileItems.FirstOrDefault(t => t.face_type == FaceType.Small);
                        var unKownFaceProfile =
                            souceProfileItems.FirstOrDefault(t => t.face_type == FaceType.Unknown);
                        destProfileItems.Where(p => p.face_type == FaceType.Big).ForEach(p =>
                        {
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

                    // Runs after every branch, so Unknown-face items always end with an empty
                    // colour, replacing whatever was set above.
                    if (fakeMullion.ProfileData.cc_profile_item != null)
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
        /// Uses the calculator's _colorInfo, so that field must be set before this is called.
        /// </summary>
        private void SetFakeMullionColor(Sash sash)
        {
            SetFakeMullionColor(_colorInfo, sash);
        }
    }
}
