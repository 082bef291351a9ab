/*
 * Sets a sash's hook counts, hook profiles and hook colours on its leaf windows and screen leaves,
 * and the profiles of its fake mullions, from the open-way settings of a series. All the work runs
 * in the completion handler of a SashOpenWayHelper load. If a setting matching the series and the
 * open way has a setting string, its detail rows are handed out in order: type 0 rows to leaf
 * windows and type 1 rows to screen leaves. Otherwise hook counts come from CalcHookByOpenWay. The
 * fake mullions then take profiles by bar type, and load failures are shown in message boxes.
 */
using CydeTo.DataTools;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Canvas.MyDrawTools
{
    // Left out of the build: the hooks and fake-mullion profiles set by a series' open-way settings, moved here
    // from Sash.DimPoints.cs as it stands (nothing calls it; see README.md).
    public partial class Sash
    {
        public async void SetHookByOpenWay(int seriesId, List<ProfileData> profiles)
        {
            // Without an open way there is nothing to match a setting against, so nothing is set.
            if (string.IsNullOrWhiteSpace(this.SashOpenWay))
            {
                return;
            }

            try
            {
                var openWayHelper = new SashOpenWayHelper();

                // The handler runs when the helper reports its load finished, so the settings it
                // reads come from that load.
                openWayHelper.OnLoadDataCompleted += () =>
                {
                    // The first setting with both this series id and this open way is kept in
                    // SashSetting, because the fake-mullion step below reads it again.
                    this.SashSetting = SashOpenWayHelper.SashSettingCollection.FirstOrDefault(p => p.category_id == seriesId && p.openway == this.SashOpenWay); // 查找方案配置

                    if (this.SashSetting != null && !string.IsNullOrWhiteSpace(this.SashSetting.setting_string))
                    {
                        var settings = OpenWaySettingSerializer.StringToDetailSettingModel(this.SashSetting);

                        // The rows are handed out by position, so the counts must match exactly.
                        // For example, two type 0 rows against three leaf windows set nothing.
                        // This return leaves the whole handler, so the fake-mullion step is
                        // skipped as well.
                        if (settings.Count(p => p.Type == 0) != this.LeafWindows.Count || settings.Count(p => p.Type == 1) != this.ScreenLeafs.Count)
                        {
                            return;
                        }

                        var leafWindowIndex = 0;
                        var screenLeafIndex = 0;
                        foreach (var setting in settings)
                        {
                            // Any row at all marks the sash as having hooks.
                            this.HasHook = true;

                            if (setting.Type == 0)
                            {
                                var leafWindow = this.LeafWindows[leafWindowIndex];

                                // The count passed is the sum of inside and outside hooks; for
                                // example, 1 inside and 2 outside single hooks give 3. The colour
                                // call below still gets them apart.
                                leafWindow.SetHookCount(setting.SingleInsideHookCount + setting.SingleOutsideHookCount,
                                    setting.DoubleInsideHookCount + setting.DoubleOutsideHookCount);

                                this.SetLeafHookProfile(leafWindow, profiles);
                                this.SetLeafHookColor(leafWindow, setting.SingleInsideHookCount, setting.SingleOutsideHookCount,
                                    setting.DoubleInsideHookCount, setting.DoubleOutsideHookCount);

                                leafWindowIndex++;
                            }
                            else
                            {
                                var screenLeaf = this.ScreenLeafs[screenLeafIndex];

                                screenLeaf.SetHookCount(setting.SingleInsideHookCount + setting.SingleOutsideHookCount,
                                    setting.DoubleInsideHookCount + setting.DoubleOutsideHookCount);

                                this.SetLeafHookProfile(screenLeaf, profiles);
                                this.SetLeafHookColor(screenLeaf, setting.SingleInsideHookCount, setting.SingleOutsideHookCount,
                                    setting.DoubleInsideHookCount, setting.DoubleOutsideHookCount);

                                screenLeafIndex++;
                            }
                        }
                    }
                    else
                    {
                        // Without a setting string, hook counts come from the open way alone. Each
                        // result names its leaf or screen leaf by Index and has no inside/outside
                        // split, which is why 0 is passed for the outside counts.
                        var returnHooks = this.CalcHookByOpenWay(this.SashOpenWay);

                        returnHooks.ForEach(setting =>
                        {
                            if (setting.IsLeafHook)
                            {
                                this.LeafWindows[setting.Index].SetHookCount(setting.SingleHookCount, setting.DoubleHookCount);

                                this.SetLeafHookProfile(this.LeafWindows[setting.Index], profiles);
                                this.SetLeafHookColor(this.LeafWindows[setting.Index], setting.SingleHookCount, 0,
                                    setting.DoubleHookCount, 0);
                            }
                            else
                            {
                                this.ScreenLeafs[setting.Index].SetHookCount(setting.SingleHookCount, setting.DoubleHookCount);

                                this.SetLeafHookProfile(this.ScreenLeafs[setting.Index], profiles);
                                this.SetLeafHookColor(this.ScreenLeafs[setting.Index], setting.SingleHookCount, 0,
                                    setting.DoubleHookCount, 0);
                            }
                        });
                    }

                    // Fake-mullion profiles follow the setting only when it carries a fake-mullion
                    // string; otherwise the fallback branch below applies.
                    if (this.SashSetting != null && !string.IsNullOrWhiteSpace(this.SashSetting.fakemullion_setting_string))
                    {
                        var fakeMullionSettings = this.SashSetting.FakeMullionSettingModel;

                        // 是否自定义假中挺样式
                        if (fakeMullionSettings.Count > 0)
                        {
                            // FakeMullion profiles are for the leaf side and FrameColumn profiles
                            // for the screen side, matching the bar types of the fake mullions
                            // they are given to.
                            var fakeMullionWindowProfile = profiles.FirstOrDefault(t => t.profile_type == BarType.FakeMullion);
                            var fakeMullionScreenProfile = profiles.FirstOrDefault(t => t.profile_type == BarType.FrameColumn);

                            // 锁定玻璃用内假中挺料型，通透用假中挺料型
                            if (fakeMullionWindowProfile != null && fakeMullionScreenProfile != null)
                            {
                                this.FakeMullions.Where(p => p.BarType == BarType.FakeMullion).ForEach(p => p.ProfileData = fakeMullionWindowProfile);
                                this.FakeMullions.Where(p => p.BarType == BarType.FrameColumn).ForEach(p => p.ProfileData = fakeMullionScreenProfile);
                            }
                            else // 设置为统一料型
                            {
                                // With only one of the two profiles present, every fake mullion
                                // takes it; with neither, each gets null.
                                var profile = fakeMullionWindowProfile ?? fakeMullionScreenProfile;

                                this.FakeMullions.ForEach(p => p.ProfileData = profile);
                            }
                        }

                        // These per-type lists let setting.Index count only the fake mullions of
                        // one kind, in their FakeMullions order.
                        var fakeMullionWindow = this.FakeMullions.Where(p => p.BarType == BarType.FakeMullion).ToList();
                        var fakeMullionScreen = this.FakeMullions.Where(p => p.BarType == BarType.FrameColumn).ToList();

                        this.SashSetting.FakeMullionSettingModel.ForEach(setting =>
                        {
                            Bar fakeMullion = null;

                            if (setting.IsLeaf)
                            {
                                // Index is zero-based, so Index 1 needs at least two fake mullions
                                // of that kind; with fewer, the setting is passed over.
                                if (fakeMullionWindow.Count >= setting.Index + 1)
                                {
                                    fakeMullion = fakeMullionWindow[setting.Index];
                                }
                            }
                            else
                            {
                                if (fakeMullionScreen.Count >= setting.Index + 1)
                                {
                                    fakeMullion = fakeMullionScreen[setting.Index];
                                }
                            }

                            if (setting.IsVirtual && fakeMullion != null && fakeMullion.ProfileData != null)
                            {
                                // The profile is copied through JSON before is_virtual is set.
                                // Otherwise the flag would land on the profile object that the
                                // other fake mullions of that type were given above.
                                var strJs = global::Helper.JSON.stringify(fakeMullion.ProfileData);
                                fakeMullion.ProfileData = global::Helper.JSON.parse<ProfileData>(strJs);
                                fakeMullion.ProfileData.is_virtual = 1;
                            }
                        });
                    }
                    else
                    {
                        // 设置假中挺料型
                        var fakeMullionWindowProfile = profiles.FirstOrDefault(t => t.profile_type == BarType.FakeMullion);
                        // Without fake-mullion settings, the same profile choice as above is made,
                        // and no fake mullion is marked virtual.
                        var fakeMullionScreenProfile = profiles.FirstOrDefault(t => t.profile_type == BarType.FrameColumn);

                        // 锁定玻璃用内假中挺料型，通透用假中挺料型
                        if (fakeMullionWindowProfile != null && fakeMullionScreenProfile != null)
                        {
                            this.FakeMullions.Where(p => p.BarType == BarType.FakeMullion).ForEach(p => p.ProfileData = fakeMullionWindowProfile);
                            this.FakeMullions.Where(p => p.BarType == BarType.FrameColumn).ForEach(p => p.ProfileData = fakeMullionScreenProfile);
                        }
                        else // 设置为统一料型
                        {
                            var profile = fakeMullionWindowProfile ?? fakeMullionScreenProfile;

                            this.FakeMullions.ForEach(p => p.ProfileData = profile);
                        }
                    }
                };

                // A failure the helper reports while loading is shown as a message, and no setting
                // is applied from it.
                openWayHelper.OnErrorOccurred += ex =>
                {
                    XtraMessageBox.Show("加载推拉勾企配置数据失败", CydeTo.Program.Vendor);
                };

                // An exception thrown by the load call itself lands in the catch below and is
                // shown as a message.
                await openWayHelper.LoadOpenWayData(false);
            }
            catch (Exception)
            {
                XtraMessageBox.Show("设置勾企数量失败", CydeTo.Program.Vendor);
            }
        }
    }
}
