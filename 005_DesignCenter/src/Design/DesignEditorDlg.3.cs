using CydeTo.MainFrame;
using Newtonsoft.Json.Linq;
using Canvas;
using Canvas.Extension;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Helper;
using CydeTo.Localization;
using DevExpress.Print;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid.Rows;
using Helper;
using NCalc;
using netDxf;
using NPOI.HSSF.Record.CF;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XWidgets;
using DesignCenter.Output;

namespace DesignCenter.Design
{
    public partial class DesignEditorDlg : MdiBaseModule, ICanvasOwner
    {

        public async void SetFrameSashSetting(Sash sash, int categoryId, List<ProfileData> profiles)
        {
            if (!string.IsNullOrWhiteSpace(sash.SashOpenWay))
            {
                try
                {
                    var openWayHelper = new SashOpenWayHelper();
                    var completedHandle = new Action(delegate ()
                    {
                        var info =
                            SashOpenWayHelper.SashSettingCollection.FirstOrDefault<CCSashSettingData>(p => (p.category_id == categoryId) && p.openway == sash.SashOpenWay);
                        sash.SashSetting = info;
                        if (info != null)
                        {
                            var hookSettings = info.HookSettings;
                            // The stored hook list must match the leaves one to one: Type 0
                            // entries map to LeafWindows and Type 1 to ScreenLeafs, in order. On
                            // any count mismatch the setting is still attached to the sash but no
                            // hooks or fake-mullion profiles are applied, because the indexed loop
                            // below would otherwise go out of range.
                            if (hookSettings.Count(p => p.Type == 0) != sash.LeafWindows.Count ||
                                hookSettings.Count(p => p.Type == 1) != sash.ScreenLeafs.Count)
                            {
                                return;
                            }
                            var leafIndex = 0;
                            var screenLeafIndex = 0;

                            // 设置假中挺的型材
                            var fakeMullionSettingModels = info.FakeMullionSettingModel;
                            var hasFakeMullions = fakeMullionSettingModels.Count > 0;
                            if (hasFakeMullions)
                            {
                                var fakeMullionWindowProfile =
                                    profiles.FirstOrDefault(t => t.profile_type == BarType.Fake);
                                var fakeMullionScreenProfile =
                                    profiles.FirstOrDefault(t => t.profile_type == BarType.FakeScreen);
                                // 如果数据库中配置了假中挺的型材的话，那么直接取出来设定给掌握假中挺的属性
                                if (fakeMullionWindowProfile != null && fakeMullionScreenProfile != null)
                                {
                                    sash.FakeMullions.Where(p => p.BarType == BarType.Fake).ForEach(p => p.ProfileData = fakeMullionWindowProfile);
                                    sash.FakeMullions.Where(p => p.BarType == BarType.FakeScreen).ForEach(p => p.ProfileData = fakeMullionScreenProfile);
                                }
                                else
                                {
                                    // 如果中挺不对的话，那么把中挺的型材设置为真假中挺中任意一种
                                    var profile = fakeMullionWindowProfile ?? fakeMullionScreenProfile;
                                    sash.FakeMullions.ForEach(p => p.ProfileData = profile);

                                }
                            }
                            // Entries are consumed in list order, so the n-th Type 0 entry
                            // configures LeafWindows[n] and the n-th Type 1 entry configures
                            // ScreenLeafs[n]. HasHook is set only when the list has entries.
                            hookSettings.ForEach(delegate (OpenWayDetailSettingModel p)
                            {
                                sash.HasHook = true;
                                if (p.Type == 0)
                                {
                                    ((Leaf)sash.LeafWindows[leafIndex]).SetHookCount(p.SingleInsideHookCount + p.SingleOutsideHookCount, p.DoubleInsideHookCount + p.DoubleOutsideHookCount);
                                    SetLeafHookProfile(sash.LeafWindows[leafIndex], profiles);
                                    SetLeafHookColor(sash.LeafWindows[leafIndex], p.SingleInsideHookCount, p.SingleOutsideHookCount, p.DoubleInsideHookCount, p.DoubleOutsideHookCount);
                                    ++leafIndex;
                                }
                                else
                                {
                                    ((Leaf)sash.ScreenLeafs[screenLeafIndex]).SetHookCount(p.SingleInsideHookCount + p.SingleOutsideHookCount, p.DoubleInsideHookCount + p.DoubleOutsideHookCount);
                                    SetLeafHookProfile(sash.ScreenLeafs[screenLeafIndex], profiles);
                                    SetLeafHookColor(sash.ScreenLeafs[screenLeafIndex], p.SingleInsideHookCount, p.SingleOutsideHookCount, p.DoubleInsideHookCount, p.DoubleOutsideHookCount);
                                    ++screenLeafIndex;
                                }
                            });

                            // Materialised once so that setting.Index refers to a stable position
                            // among window-type or screen-type fake mullions.
                            var fakeMullionWindow = sash.FakeMullions.Where(p => p.BarType == BarType.Fake).ToList();
                            var fakeMullionScreen = sash.FakeMullions.Where(p => p.BarType == BarType.FakeScreen).ToList();
                            fakeMullionSettingModels.ForEach(delegate (FakeMullionSettingModel setting)
                            {
                                Canvas.MyDrawTools.Bar bar = null;
                                if (setting.IsLeaf)
                                {
                                    // Index is zero-based into the fake mullions of one kind, so a
                                    // setting pointing past the end is skipped rather than
                                    // throwing.
                                    if (fakeMullionWindow.Count >= (setting.Index + 1))
                                    {
                                        bar = fakeMullionWindow[setting.Index];
                                    }
                                }
                                else if (fakeMullionScreen.Count >= (setting.Index + 1))
                                {
                                    bar = fakeMullionScreen[setting.Index];
                                }
                                // 这个型材是虚拟的
                                if (setting.IsVirtual && bar != null && bar.ProfileData != null)
                                {
                                    // 假中挺的型材是虚拟的，所以这个型材必须是重新new一个型材对象，不能把其它的型材上设置的is_virtual改成1；
                                    var profileDataStr = global::Helper.JSON.stringify(bar.ProfileData);
                                    bar.ProfileData = global::Helper.JSON.parse<ProfileData>(profileDataStr);
                                    bar.ProfileData.is_virtual = 1;
                                }
                            });
                        }
                        else
                        {
                            #region 如果不是标品
                            // Without a stored setting the hook counts are derived from the
                            // opening-way string itself; only single and double totals exist here,
                            // so both are passed to the colour step as the inside counts with zero
                            // outside.
                            var calcHookByOpenWay = sash.CalcHookByOpenWay(sash.SashOpenWay);
                            foreach (Sash.SashHookCountModel setting in calcHookByOpenWay)
                            {
                                if (setting.IsLeafHook)
                                {
                                    ((Leaf)sash.LeafWindows[setting.Index]).SetHookCount(setting.SingleHookCount, setting.DoubleHookCount);
                                    SetLeafHookProfile(sash.LeafWindows[setting.Index], profiles);
                                    SetLeafHookColor(sash.LeafWindows[setting.Index], setting.SingleHookCount, 0, setting.DoubleHookCount, 0);
                                }
                                else
                                {
                                    ((Leaf)sash.ScreenLeafs[setting.Index]).SetHookCount(setting.SingleHookCount, setting.DoubleHookCount);
                                    SetLeafHookProfile(sash.ScreenLeafs[setting.Index], profiles);
                                    SetLeafHookColor(sash.ScreenLeafs[setting.Index], setting.SingleHookCount, 0, setting.DoubleHookCount, 0);
                                }
                            }

                            #endregion


                            var fakeMullionWindowProfile =
                                profiles.FirstOrDefault(t => t.profile_type == BarType.Fake);
                            var fakeMullionScreenProfile =
                                profiles.FirstOrDefault(t => t.profile_type == BarType.FakeScreen);
                            // 如果数据库中配置了假中挺的型材的话，那么直接取出来设定给掌握假中挺的属性
                            if (fakeMullionWindowProfile != null && fakeMullionScreenProfile != null)
                            {
                                sash.FakeMullions.Where(p => p.BarType == BarType.Fake).ForEach(p => p.ProfileData = fakeMullionWindowProfile);
                                sash.FakeMullions.Where(p => p.BarType == BarType.FakeScreen).ForEach(p => p.ProfileData = fakeMullionScreenProfile);
                            }
                            else
                            {
                                // 如果中挺不对的话，那么把中挺的型材设置为真假中挺中任意一种
                                var profile = fakeMullionWindowProfile ?? fakeMullionScreenProfile;
                                sash.FakeMullions.ForEach(p => p.ProfileData = profile);

                            }
                        }
                    });
                    // The handler runs when the helper finishes loading, and it reads the static
                    // SashSettingCollection, so it must be attached before LoadOpenWayData is
                    // awaited.
                    openWayHelper.OnLoadDataCompleted += completedHandle;
                    openWayHelper.OnErrorOccurred += ((ex) =>
                    {
                        XtraMessageBox.Show("加载推拉勾企配置数据失败", CydeTo.Program.Vendor);
                    });
                    await openWayHelper.LoadOpenWayData(false);
                }
                catch (Exception)
                {
                    XtraMessageBox.Show("设置勾企数量失败", CydeTo.Program.Vendor);
                }
            }
        }

        private async void RefreshDesignInfo()
        {
            UpdateTopView();
            _updateOrderInfo();
            var infoframe = this.orderInfoControl1.CurrentFrame;
            // If the frame shown in the order panel has been removed from the canvas, switch the
            // panel to the current frame so it does not edit a stale one.
            if (infoframe != null && !this.m_canvas.WindowFrames.Any(frame => frame == infoframe))
            {
                this.orderInfoControl1.SetFrame(this.m_canvas.WindowFrame);
            }
            // Width and height are editable in the panel only while the canvas holds no frames.
            if (this.m_canvas.WindowFrames.Count >= 1)
            {
                this.orderInfoControl1.SetWidthHeightEnable(false);
            }
            else
            {
                this.orderInfoControl1.SetWidthHeightEnable(true);
            }
            await this.orderInfoControl1.RefreshOrderFormatForm();
        }

        internal async void UpdateCCGlassSolution(CCGlassSolutionItem glassSolution)
        {
            var obj = glassSolution.cc_glass;
            if (obj == null)
            {
                return;
            }
            // Cost and sale price are parsed as expressions and registered under the names 成本 and
            // 售价, so the rebate expression parsed next can refer to them.
            var compiler = new Compiler();
            var cost = Convert.ToDouble(compiler.ParseValue(obj.cost.ToString(), true));
            compiler.Produce("成本", cost);
            var salePrice = Convert.ToDouble(compiler.ParseValue(obj.sale_price.ToString(), true));
            compiler.Produce("售价", salePrice);
            var rebate = Convert.ToDouble(compiler.ParseValue(glassSolution.rebate, true));
            obj.rebate = rebate;
            var windowFrame = this.m_canvas.WindowFrame;
            // The rebate is written onto the glass data before the frame check, so it changes even
            // when no frame is found and nothing is applied.
            if (windowFrame == null)
            {
                XAlertControl.Alert(this, MessageInfo.ComponentNotFound, MessageInfo.Error, XAlertPos.Center);
                return;
            }
            // Fly screen and honeycomb solutions apply to every frame on the canvas regardless of
            // selection, and they return early, so arc glass, gasket and steel updates are never
            // run for them.
            if (obj.type == GlassType.FlyScreen)
            {
                this.m_canvas.WindowFrames.ForEach(frm => frm.FlyScreenList.ForEach(fs => fs.GlassData = obj));
                return;
            }
            if (obj.type == GlassType.Honeycomb)
            {
                this.m_canvas.WindowFrames.ForEach(frm => frm.GlassList.Where(g => g.IsHoneycomb).ForEach(fs => fs.GlassData = obj));
                return;
            }
            SetFrameArcGlassDate(obj);
            var selectedGlasses = GetSelectedGlasses();
            // Honeycomb panels in the selection keep their data; only ordinary glass takes the
            // chosen solution.
            selectedGlasses.Where(g => !g.IsHoneycomb).ForEach(p => p.GlassData = obj);
            // Gaskets are calculated over the whole selection, honeycomb panels included.
            CalcGasket(selectedGlasses);
            this.glassPatternSelectPanel1.SetGlassSpec(glassSolution.cc_glass.spec);
            selectedGlasses.Where(g => !g.IsHoneycomb).ForEach(p =>
            {
                // A steel_type_info of 0 leaves each glass's existing steel type unchanged.
                if (obj.steel_type_info != 0)
                {
                    p.SteelType = (SteelType)obj.steel_type_info;
                }
            });
            ((CanvasCtrl)this.m_canvas).DoInvalidate(true);
            await this.orderInfoControl1.RefreshOrderFormatForm();
        }
    }
}
