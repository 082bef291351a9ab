/*
 * Applies loaded settings to the drawing: hook counts and fake-mullion profiles for a sash, a wall
 * container, a leaf's open way and locks, the light-frame tab's choices, a glass solution, and the
 * order's money and cost. Most steps read or change the shared canvas `m_canvas` and its frames,
 * the order panel `orderInfoControl1` and `OrderInfoData`. Several are `async void`, so their own
 * try blocks and message boxes are where failures end. The sash settings arrive through an event
 * raised by a helper's data load, so they are applied only once that load completes. The money and
 * cost step hands back three lists and writes their totals onto the order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Canvas;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Services;
using DevExpress.XtraEditors;

namespace DesignCenter.Design
{
    // Left out of the build: the editor's members that nothing calls and that wait for what is out of
    // the build or nowhere, moved here from their pieces as they stand (SetFrameSashSetting from
    // RefreshInfo: Sash.Hooks.cs's hooks and open-way settings; the wall container from OutitemMapper:
    // DesignCanvas.CreateWallContainer, which would have to pick a cover's kind and profile that no
    // loaded data gives; from Compile the leaf lock update: its buttons, the leaf source kinds 添加/无
    // and a frame's install mode, and the light-frame tab with its area check: the light frames'
    // FrameData list, the script's frame type and the common-setting views; from RefreshInfo the glass
    // solution's apply: the glass-pattern select panel and the gasket calculation; from SaveButtons the
    // money-and-cost compile: the canvas's end-user price rows, GetOutItemMoneyEndUserData; all but
    // the first exist nowhere).
    public partial class DesignEditorDlg
    {

        /// <summary>
        /// Acts only when the sash has an open way. The work happens in a completion handler that
        /// reads the settings list filled by the helper's load, so hook counts and fake-mullion
        /// profiles change only after that load finishes.
        /// </summary>
        public async void SetFrameSashSetting(Sash sash, int categoryId, List<ProfileData> profiles)
        {
            if (!string.IsNullOrWhiteSpace(sash.SashOpenWay))
            {
                try
                {
                    // A new helper is made on each call. Both handlers are attached before
                    // `LoadOpenWayData` is awaited at the end, so the load's events reach them.
                    var openWayHelper = new SashOpenWayHelper();
                    var completedHandle = new Action(delegate ()
                    {
                        // The first setting matching both the category and the sash's open way is
                        // taken. When none matches, `SashSetting` becomes null and the else branch
                        // below computes hooks from the open way instead.
                        var info =
                            SashOpenWayHelper.SashSettingCollection.FirstOrDefault<CCSashSettingData>(p => (p.category_id == categoryId) && p.openway == sash.SashOpenWay);
                        sash.SashSetting = info;
                        if (info != null)
                        {
                            var hookSettings = info.HookSettings;
                            // The hook settings must pair one to one with the leaves: the Type 0
                            // count must equal the leaf windows and the Type 1 count the screen
                            // leafs. For example, 2 leaves and 1 screen need two Type 0 and one
                            // Type 1 entries. On a mismatch `SashSetting` is already assigned, but
                            // no hooks or profiles change.
                            if (hookSettings.Count(p => p.Type == 0) != sash.LeafWindows.Count ||
                                hookSettings.Count(p => p.Type == 1) != sash.ScreenLeafs.Count)
                            {
                                return;
                            }
                            // The two indexes advance separately. The nth Type 0 entry in list
                            // order goes to the nth leaf window, however it is interleaved with
                            // Type 1 entries.
                            var leafIndex = 0;
                            var screenLeafIndex = 0;

                            // 设置假中挺的型材
                            var fakeMullionSettingModels = info.FakeMullionSettingModel;
                            // Fake-mullion profiles are assigned here only when the setting lists
                            // fake mullions.
                            var hasFakeMullions = fakeMullionSettingModels.Count > 0;
                            if (hasFakeMullions)
                            {
                                // Each fake kind takes the first profile of that bar type in the
                                // passed list.
                                var fakeMullionWindowProfile =
                                    profiles.FirstOrDefault(t => t.profile_type == BarType.Fake);
                                var fakeMullionScreenProfile =
                                    profiles.FirstOrDefault(t => t.profile_type == BarType.FakeScreen);
                                // 如果数据库中配置了假中挺的型材的话，那么直接取出来设定给掌握假中挺的属性
                                if (fakeMullionWindowProfile != null && fakeMullionScreenProfile != null)
                                {
                                    // With both profiles found, every fake mullion gets the
                                    // profile of its own bar type.
                                    sash.FakeMullions.Where(p => p.BarType == BarType.Fake).ForEach(p => p.ProfileData = fakeMullionWindowProfile);
                                    sash.FakeMullions.Where(p => p.BarType == BarType.FakeScreen).ForEach(p => p.ProfileData = fakeMullionScreenProfile);
                                }
                                else
                                {
                                    // 如果中挺不对的话，那么把中挺的型材设置为真假中挺中任意一种
                                    var profile = fakeMullionWindowProfile ?? fakeMullionScreenProfile;
                                    // When only one profile was found, every fake mullion takes
                                    // it. When neither was found, `profile` is null and each fake
                                    // mullion's profile is set to null.
                                    sash.FakeMullions.ForEach(p => p.ProfileData = profile);

                                }
                            }
                            // Each entry sets `HasHook`, so a non-empty list marks the sash as
                            // hooked, while an empty list leaves `HasHook` as it was.
                            hookSettings.ForEach(delegate (OpenWayDetailSettingModel p)
                            {
                                sash.HasHook = true;
                                // Inside and outside counts are added for `SetHookCount`, but
                                // passed separately for colour. For example, single inside 1 and
                                // single outside 2 give a single count of 3.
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

                            // These lists keep the sash's `FakeMullions` order. `setting.Index`
                            // indexes into the window list when `IsLeaf` is set, else into the
                            // screen list.
                            var fakeMullionWindow = sash.FakeMullions.Where(p => p.BarType == BarType.Fake).ToList();
                            var fakeMullionScreen = sash.FakeMullions.Where(p => p.BarType == BarType.FakeScreen).ToList();
                            fakeMullionSettingModels.ForEach(delegate (FakeMullionSettingModel setting)
                            {
                                Canvas.MyDrawTools.Bar bar = null;
                                if (setting.IsLeaf)
                                {
                                    // Index 2 needs at least 3 bars; with fewer, `bar` stays null
                                    // and the setting is skipped.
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
                                    // The JSON round trip builds the bar its own profile object
                                    // before `is_virtual` is set. Settings whose bar is missing or
                                    // has no profile are passed over by the condition above.
                                    bar.ProfileData = global::Helper.JSON.parse<ProfileData>(profileDataStr);
                                    bar.ProfileData.is_virtual = 1;
                                }
                            });
                        }
                        else
                        {
                            #region 如果不是标品
                            // With no matching setting, the sash works out hook counts from its
                            // open way itself. Each result names a leaf or screen leaf by index,
                            // and outside counts go to colouring as 0.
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


                            // Fake-mullion profiles are then assigned as in the matched branch,
                            // but regardless of any fake-mullion list and with no virtual copies.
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
                    // Attached before the load is awaited.
                    openWayHelper.OnLoadDataCompleted += completedHandle;
                    // A failed load reports through this handler; an exception thrown while
                    // setting up or awaiting reaches the catch below instead.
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

        private async void AddWallContainer()
        {
            // Only a check result of Type 0 lets the container be added; any other type returns
            // without a message.
            CheckFunctionOutput output = await CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.MuntinLouver, false);
            if (output.Type != 0)
            {
                return;
            }

            Frame frame = this.SelectedFrame.FirstOrDefault<Frame>();
            // The script comes from the first selected frame, but a positive script id on the
            // current order overrides it. For example, frame 12 with order 30 gives 30, while
            // order 0 keeps 12.
            int? scriptId = frame == null ? default(int?) : frame.ScriptId;
            if (this._currentOrder != null && this._currentOrder.script_id > 0)
            {
                scriptId = new int?(this._currentOrder.script_id);
            }

            ScriptInfoData scriptInfo = await ScriptInfoDataHelper.GetScriptInfoById(scriptId, false);
            // When no script info is found, the container is created with a null script.
            this.m_canvas.CreateWallContainer((scriptInfo == null) ? null : scriptInfo.Script);
        }

        /// <summary>
        /// 更新添加物
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void UpdateLeafLock(object sender, EventArgs e)
        {
            // Only a `SimpleButton` sender is handled, because its `Tag` carries the open way to
            // apply.
            var simpleButton = sender as SimpleButton;
            if (simpleButton == null)
            {
                return;
            }

            // The list holds only the selected leaf.
            var leafs = new List<Leaf> { _selectedLeaf };
            foreach (var leaf in leafs)
            {
                leaf.LeafOpenWay = (LeafOpenWay)simpleButton.Tag;
                // Moving open ways get source type 添加 and all others 无.
                leaf.LeafSourceType = leaf.LeafOpenWay.IsMove() ? LeafSourceType.添加 : LeafSourceType.无;
                // Lock models are awaited per leaf before the docking frame's install mode is set,
                // so that mode sees the new locks.
                await leaf.SetLeafLockModels(leaf.LeafOpenWay);
                if (leaf.DockingFrame != null)
                {
                    leaf.DockingFrame.SetFrameInstallMode();  
                }
                   
            }

            // One redraw after all leaves are updated.
            m_canvas.DoInvalidate(true);
        }

        /// <summary>
        /// 轻量级页面更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void flClient_TabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Leaving for the light page is refused when there is no order info or it is framing.
            // The alert shows, the selection returns to the canvas page, and the handler ends
            // early.
            if (e.Page == tpLClient)
            {
                //不管订单有无保存的轻量级 还是 没有保存的轻量级 都不显示面板 所以 return
                if (OrderInfoData == null || OrderInfoData.isFraming)
                {
                    new AlertInfo("添框中，不可以切换到轻量级！").Show();
                    this.flClient.SelectedTabPage = this.tpCanvas;
                    return;
                }
            }

            if (e.Page == tpCanvas)
            {
                // Entering the canvas while the editor's window page is selected disables the
                // property grid.
                if (this.tcEditor.SelectedTabPage.Name.Equals(this.tpWindow.Name))
                    pgProperty.Enabled = false;
            }

            #region 轻量级处理

            var lightModelId = default(int?);
            // The script comes from the canvas environment's order info and is looked up
            // asynchronously before any light-frame choices are filled.
            lightModelId = m_canvas.Env.OrderInfoData.scriptId;
            ScriptInfoData scriptInfoData = await lightModelId.GetScriptInfoById(false);

            //【轻量级原始图的屏蔽问题】订单编辑界面 需要 款式类型对应 top：上轻量级 left：左轻量级 right：右轻量级
            //修改BUG#5470 1-top 轻量级屏蔽逻辑
            if (scriptInfoData == null || scriptInfoData.Script.Parameter.FrameType != FrameType.上轻量级)
            {
                // A missing script, or any frame type but the top one, empties both lists and
                // disables the three checks. Returning here also skips the settings save at the
                // end.
                cboFrame.DataSource = new List<FrameData>();  //左侧标签,左侧轻量级
                cboTopLight.DataSource = new List<FrameData>(); //右侧标签 , 右侧轻量级
                chLeft.Enabled = chLeft1.Enabled = chRight.Enabled = false;  //左侧标签点击--轻量级标签点击
                return;
            }
            //左侧标签,左侧轻量级圆弧框型
            cboFrame.DataSource = frameTypes.Where(o => o.arc && o.framePlateType == "SLABSIDE")
                .OrderBy(o => o.orderIndex)
                .ToList();
            //右侧标签 , 右侧轻量级--二次元+半圆+三半圆
            cboTopLight.DataSource =
                frameTypes.Where(o => o.orderIndex == 31 || o.orderIndex == 32 || o.orderIndex == 33)
                    .OrderBy(o => o.orderIndex).ToList();

            // Chained assignment: when the tab text contains "D3", `chHore`, `chVert`, `chTopLeft`
            // and `chTopRight` become false and that false also disables the left and right
            // checks. Otherwise those three become true and the other four keep their state.
            chLeft.Enabled =
                chLeft1.Enabled =
                    chRight.Enabled =
                        flClient.Text.Contains("D3")
                            ? chHore.Enabled = chVert.Enabled = chTopLeft.Enabled = chTopRight.Enabled = false
                            : true;
            #endregion


            // Settings are saved only when the event's page differs from the currently selected
            // page. The copy to door attributes runs between the two saves.
            if (e.Page != flClient.SelectedTabPage)
            {
                modelCommonSettingsView.Save();
                modelCommonSettingsView.CommonSettingsToDoorSizeStructureAttrsView();
                commonSettingView.Save();
            }
        }

        public async Task<bool> CompileScriptAreaExpress()
        {
            bool isShow;
            // `isShow` comes back from the canvas alongside the result and decides whether a
            // failure opens the settings view.
            var ret = await m_canvas.CompileScriptAreaExpress(out isShow);
            if(!ret)
            {
                // The view is filled from the door attributes just copied and kept disabled while
                // it is shown.
                if(isShow)
                {
                    modelCommonSettingsView.CommonSettingsToDoorSizeStructureAttrsView();
                    commonSettingView.Enabled = false;
                    commonSettingView.pgCommonSetting.SelectedObject = modelCommonSettingsView.DoorSizeStructureAttrs;
                    commonSettingView.Show();
                    commonSettingView.Enabled = true;                    
                }
                // A failure without `isShow` returns false with nothing shown.
                return false;
            }
            else
            {
                //还原
                commonSettingView.pgCommonSetting.SelectedObject = null;
                // On success the grid and the attributes are cleared, so a later failure rebuilds
                // them from the common settings.
                modelCommonSettingsView.DoorSizeStructureAttrs = null;
                return true;
            }
        }

        internal async void UpdateCCGlassSolution(CCGlassSolutionItem glassSolution)
        {
            var obj = glassSolution.cc_glass;
            if (obj == null)
            {
                return;
            }
            var compiler = new Compiler();
            // Cost and sale price are parsed and produced into the compiler ahead of the rebate.
            // Only the rebate is kept, written onto the glass data.
            var cost = Convert.ToDouble(compiler.ParseValue(obj.cost.ToString(), true));
            compiler.Produce("成本", cost);
            var salePrice = Convert.ToDouble(compiler.ParseValue(obj.sale_price.ToString(), true));
            compiler.Produce("售价", salePrice);
            var rebate = Convert.ToDouble(compiler.ParseValue(glassSolution.rebate, true));
            obj.rebate = rebate;
            var windowFrame = this.m_canvas.WindowFrame;
            // Without a window frame the error alert shows and nothing else changes except the
            // rebate already set above.
            if (windowFrame == null)
            {
                XAlertControl.Alert(this, MessageInfo.ComponentNotFound, MessageInfo.Error, XAlertPos.Center);
                return;
            }
            // Fly-screen glass goes to every fly screen of every frame, ignoring the selection. It
            // returns before gasket, spec and redraw.
            if (obj.type == GlassType.FlyScreen)
            {
                this.m_canvas.WindowFrames.ForEach(frm => frm.FlyScreenList.ForEach(fs => fs.GlassData = obj));
                return;
            }
            if (obj.type == GlassType.Honeycomb)
            {
                // Honeycomb glass goes to every honeycomb pane of every frame, also ignoring the
                // selection and returning without a redraw.
                this.m_canvas.WindowFrames.ForEach(frm => frm.GlassList.Where(g => g.IsHoneycomb).ForEach(fs => fs.GlassData = obj));
                return;
            }
            SetFrameArcGlassDate(obj);
            var selectedGlasses = GetSelectedGlasses();
            // Any other glass goes only to selected non-honeycomb panes, while the gasket is
            // computed over all selected panes, honeycomb included.
            selectedGlasses.Where(g => !g.IsHoneycomb).ForEach(p => p.GlassData = obj);
            CalcGasket(selectedGlasses);
            this.glassPatternSelectPanel1.SetGlassSpec(glassSolution.cc_glass.spec);
            selectedGlasses.Where(g => !g.IsHoneycomb).ForEach(p =>
            {
                // A steel type of 0 keeps each pane's own.
                if (obj.steel_type_info != 0)
                {
                    p.SteelType = (SteelType)obj.steel_type_info;
                }
            });
            ((CanvasCtrl)this.m_canvas).DoInvalidate(true);
            // The order format form is refreshed after the redraw.
            await this.orderInfoControl1.RefreshOrderFormatForm();
        }

		private async Task<Tuple<List<OutitemMoneyData>, List<OutitemMoneyEndUserData>, List<OutitemCostData>>> CompileMoneyAndCost()
        {
            Tuple<List<OutitemMoneyData>, List<OutitemMoneyEndUserData>, List<OutitemCostData>> result;
            CydeTo.Time.LogWriter.LogWrite("CompileMoney start");
            try
            {
                // Money is compiled from the customer, script, attributes, count and the current
                // bill-of-materials, glass and addon lists.
                List<OutitemMoneyData> moList = await this._modelData.CompileMoney(this.orderInfoControl1.Customer, (long)this.OrderInfoData.scriptId, this._outitemMoneyList, this.orderInfoControl1.DataSource.orderAttrs, this.orderInfoControl1.Count, this._outitemBomList, this._outitemGlassList, this._outitemAddonList, null);
                // The sum over nullable money skips nulls; for example, 100, null and 50 give 150.
                this.OrderInfoData.money = moList.Sum((OutitemMoneyData oi) => oi.money);
                LogWriter.LogWrite("CompileMoney end");
                CydeTo.Time.LogWriter.LogWrite("CompileCost start");
                // Cost is zeroed before compiling, so a throw in `CompileCost` leaves it at 0
                // while the money total already holds its new sum.
                this.OrderInfoData.cost = 0.0;
                List<OutitemCostData> ciList = await this._modelData.CompileCost(this.orderInfoControl1.Customer, (long)this.OrderInfoData.scriptId, this.orderInfoControl1.DataSource.orderAttrs, this.orderInfoControl1.Count, this._outitemBomList, this._outitemGlassList, this._outitemAddonList);
                // End-user price rows are read from the canvas rather than compiled here.
                List<OutitemMoneyEndUserData> moeuList = this.m_canvas.GetOutItemMoneyEndUserData();
                this.OrderInfoData.cost = ciList.Sum((OutitemCostData oi) => oi.money);
                CydeTo.Time.LogWriter.LogWrite("CompileCost end");
                result = new Tuple<List<OutitemMoneyData>, List<OutitemMoneyEndUserData>, List<OutitemCostData>>(moList, moeuList, ciList);
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message, Program.Vendor);
                // Any exception shows its message and yields three empty lists, so callers always
                // get a tuple and never a throw.
                result = new Tuple<List<OutitemMoneyData>, List<OutitemMoneyEndUserData>, List<OutitemCostData>>(new List<OutitemMoneyData>(), new List<OutitemMoneyEndUserData>(), new List<OutitemCostData>());
            }
            return result;
        }
    }
}
