/*
 * Covers three jobs of the sash. It picks the lock and handle layout for the current opening way
 * and series from loaded setting rows, or falls back to the enum default. It drives auxiliary-bar
 * calculation by building one compiler, setting shared variables on it and passing each bar or
 * leaf to a caller-supplied callback. It also spreads one color set over the container bars, sash
 * bars, leaves, fixing strips and panel mullions. The color step ends by resetting saw sizes.
 */
using CydeTo.DataTools;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Math;
using CydeTo.Extensions;
using CydeTo;
using CydeTo.DataTools.Addon;
using CydeTo.Helper;
using DevExpress.XtraPrinting.Native;
using Canvas.LockSettingTool.Dto;

namespace Canvas.MyDrawTools {
    public partial class Sash : ClosedObjectLite, IFrameDockable, IAuxBarCaculator, IColorCaculator, ICanDockToFrame, IOpening, IGrowableDrawObject, IDrawObject, IHaveDockingFrameId, IHasLeafWindows, IHasScreenLeafs, IHasLeafs, IComponent, IHaveRelation, IHaveHorizontalDimPoints, ISupportReferenceLine, ISupportOverlap, IHaveBars {
        /// <summary>
        /// Declared async void, so callers cannot await it. Handles, filter and handlers may change
        /// only after the loader finishes.
        /// </summary>
        private async void SetSashLockAsync(int seriesId) {
            // Skips all work when neither the series nor the opening way has changed since the
            // last completed run, as recorded by the two _old fields.
            if (this._oldSeriesId == seriesId && this._oldSashOpenWay == this._sashOpenWay) {
                return;
            }
            var loader = DataLoaderFactory.Instance.GetLoader<CCLockHandleSettingData>();
            // The loader is filled only on first use, when Items is still null. Later calls reuse
            // the cached rows.
            if (loader.Items == null) {
                await loader.Load(false);
            }

            if (loader.Items != null) {
                // A setting row matches only when its path equals the current SashOpenWay string
                // and its seriesId matches. Only the first match is used.
                var ls = loader.Items.FirstOrDefault(x => x.path == SashOpenWay && x.seriesId == seriesId);

                if (ls != null) {
                    var filter = new LockAndHandleFilter();
                    filter.SetSetting(ls.filter_setting);
                    this.LockAndHandleFilter = filter;
                    var lh = LockHandleSettingSerializer.GetLockHandleFromSettingString(ls.lock_setting_string, ls.handle_setting_string);
                    // If the series is unchanged and the parsed lock and handle layout equals the
                    // current Handles, it returns early. Only _oldSeriesId is recorded in that
                    // case, and SetHandlers is not called again.
                    if (_oldSeriesId == seriesId && _LockAndHandleEqual(Handles, lh)) {
                        this._oldSeriesId = seriesId;
                        return;
                    }

                    // Handles is assigned from a second, fresh parse of the same setting strings
                    // rather than from lh.
                    this.ComponentType = (ComponentType)ls.component_type;
                    this.Handles = LockHandleSettingSerializer.GetLockHandleFromSettingString(ls.lock_setting_string, ls.handle_setting_string);
                }
                else {
                    // With no matching row, the layout comes from the SashOpenWay enum named by
                    // the string, for the current ComponentType.
                    var p = EnumConvertorHelper.GetEnumByName<SashOpenWay>(this.SashOpenWay);
                    this.Handles = p.GetLockAndHandlePosition(ComponentType);
                }
            }

            // Recording both keys here lets the guard at the top skip the next call when nothing
            // changed. If Items is still null after loading, only this recording and SetHandlers
            // run.
            this._oldSeriesId = seriesId;
            this._oldSashOpenWay = _sashOpenWay;
            this.SetHandlers();
        }

        #region 辅材计算
        #region 由上游引用
        /// <summary>
        /// 整体<see cref="Sash"/>渲染，计算执手高
        /// </summary>
        /// <param name="calcAuxBar"></param>
        public void CalcSimulation(Action<IBar, Compiler> calcAuxBar) {
            // Without a docking frame there is no compiler to build, so nothing is calculated.
            if (DockingFrame == null) {
                return;
            }

            var compiler = DockingFrame.BuildCompiler(this);
            // The handle-height variable starts at 0 so a bar with no handle leaf never inherits
            // an earlier value.
            compiler.Produce("执手高度", 0);
            // Resets the handle height for each container bar. A ScanMullion bar takes it from the
            // first screen leaf with a positive HandleHeight. An IndoorOutdoorMullion bar takes it
            // from the first such leaf window. The bar and compiler are then handed to the
            // callback.
            void calcBarIdle(Bar fm) {
                compiler.Produce("执手高度", 0);
                if (fm.BarType == BarType.ScanMullion) {
                    var l = ScreenLeafs.FirstOrDefault(sl => sl.HandleHeight > 0);
                    if (l != null) {
                        compiler.Produce("执手高度", l.HandleHeight);
                    }
                }
                else if (fm.BarType == BarType.IndoorOutdoorMullion) {
                    var l = LeafWindows.FirstOrDefault(sl => sl.HandleHeight > 0);
                    if (l != null) {
                        compiler.Produce("执手高度", l.HandleHeight);
                    }
                }

                calcAuxBar(fm, compiler);
            }

            // 计算有执手高的实际长度
            void calcBar(Bar bar) {
                calcAuxBar(bar, compiler);
            }

            // The leaf and handle maps of all four container bars are rebuilt before any leaf is
            // calculated.
            ContainerBottomBar.CalcRlessLeafAndHandleMap();
            ContainerRightBar.CalcRlessLeafAndHandleMap();
            ContainerLeftBar.CalcRlessLeafAndHandleMap();
            ContainerTopBar.CalcRlessLeafAndHandleMap();

            // Leaf windows are calculated up front when owCache is missing, is a ScreenLeaf or has
            // no setting data, and only when at least one leaf window also lacks setting data.
            if (owCache == null || owCache is ScreenLeaf || owCache.LeafAndHandleSettingData == null) {
                if (LeafWindows.Any(lf => lf.LeafAndHandleSettingData == null)) {
                    LeafWindows.ForEach(lf => lf.CalcLeafAuxBar(compiler, calcAuxBar));
                }
            }

            // The same rule applies to screen leaves, with LeafWindow in place of ScreenLeaf.
            if (owCache == null || owCache is LeafWindow || owCache.LeafAndHandleSettingData == null) {
                if (ScreenLeafs.Any(sl => sl.LeafAndHandleSettingData == null)) {
                    ScreenLeafs.ForEach(sl => sl.CalcLeafAuxBar(compiler, calcAuxBar));
                }
            }

            // The first pass over the container bars runs after the leaf calculations, in the
            // order bottom, top, left, right.
            calcBarIdle(ContainerBottomBar);
            calcBarIdle(ContainerTopBar);
            calcBarIdle(ContainerLeftBar);
            calcBarIdle(ContainerRightBar);


            ScreenLeafs.ForEach(sl => {
                // A screen leaf counts as at the edge when its LeafIndex is 0 or LeafWindows.Count
                // - 1. With 3 leaf windows, indices 0 and 2 give "是". Track 0 is outdoor, and the
                // track position is 1-based, so TrackNo 1 produces 2.
                compiler.Produce("靠边", sl.LeafIndex == 0 || sl.LeafIndex == LeafWindows.Count - 1 ? "是" : "否");
                compiler.Produce("位置", sl.TrackNo == 0 ? "室外" : "室内");
                compiler.Produce("轨道位置", sl.TrackNo + 1);
                // Every screen leaf is calculated here with its own edge, side and track
                // variables, whatever the earlier conditional pass did.
                sl.CalcLeafAuxBar(compiler, calcAuxBar);
            });

            // The maps are rebuilt again because the screen-leaf pass may have changed the leaf
            // and handle data that the bars depend on.
            ContainerBottomBar.CalcRlessLeafAndHandleMap();
            ContainerRightBar.CalcRlessLeafAndHandleMap();
            ContainerLeftBar.CalcRlessLeafAndHandleMap();
            ContainerTopBar.CalcRlessLeafAndHandleMap();

            // The second pass calls the callback directly, without resetting handle height, and
            // covers only the bottom, top and left bars.
            calcBar(ContainerBottomBar);
            calcBar(ContainerTopBar);
            calcBar(ContainerLeftBar);
        }
        #endregion
        #endregion

        public override void SetColor(IColorInfo colorInfo) {
            // Recolors each profile item of a leaf-window bar, after the item list has been
            // refreshed and, if null, replaced by an empty list.
            void setProfileData(Bar bar) {                
                bar.ProfileData.RefreshProfileItem(false);
                bar.ProfileData.cc_profile_item = bar.ProfileData.cc_profile_item ?? new List<ProfileItemData>();
                // When any item has bridge_cut_type 4, those items get the inner color, all other
                // items get the outer color, and the profile is marked non-coating.
                if (bar.ProfileData.cc_profile_item.Any(pi => pi.bridge_cut_type == 4)) {
                    bar.ProfileData.cc_profile_item
                        .ForEach(pi => {
                            pi.color = pi.bridge_cut_type == 4
                                ? colorInfo.innerColor
                                : colorInfo.outterColor;
                        });
                    bar.ProfileData.SetNonCoating();
                }
                else {
                    bar.ProfileData.cc_profile_item.ForEach(pi => {
                        switch (pi.face_type) {
                            case FaceType.Outside: {
                                    pi.color = colorInfo.outterColor;
                                    break;
                                }
                            case FaceType.Inside: {
                                    pi.color = colorInfo.innerColor;
                                    break;
                                }
                            // Invalid faces get an empty color. Any face type other than outside,
                            // inside or invalid keeps the profile's own color.
                            case FaceType.Invalid: {
                                    pi.color = "";
                                    break;
                                }
                            default: {
                                    pi.color = bar.ProfileData.color;
                                    break;
                                }
                        }
                    });
                }

                // An uncoated profile takes its surface color description as its color, and so do
                // its Surface-type items.
                if (!bar.ProfileData.IsSurfaceCoating) {
                    bar.ProfileData.color = bar.ProfileData.surface_color.GetDescription();
                    bar.ProfileData.cc_profile_item.Where(pi => pi.bom_type == ProfileItemType.Surface).ForEach(pi => {
                        pi.color = bar.ProfileData.surface_color.GetDescription();

                    });

                }
                // Auxiliary items that are not surface coated always end with their own surface
                // color description, overriding the colors set above.
                bar.ProfileData.cc_profile_item.Where(pi => pi.IsAux && !pi.IsSurfaceCoating)
                    .ForEach(pi => {
                        pi.color = pi.surface_color.GetDescription();
                    });
            }

            void setBar(Bar bar) {
                bar.ProfileData.SetColor(colorInfo.Color, colorInfo.ReverseColor, colorInfo.outterColor, colorInfo.innerColor);
            }

            // The priority-bar flag follows orientation: the left and right bars use PriorityBarL,
            // and the bottom and top bars use PriorityBarW.
            ContainerLeftBar.IsPriorityBar = ContainerRightBar.IsPriorityBar = colorInfo.PriorityBarL;
            ContainerBottomBar.IsPriorityBar = ContainerTopBar.IsPriorityBar = colorInfo.PriorityBarW;

            ContainerLeftBar.SetSurface(colorInfo.Color);
            ContainerRightBar.SetSurface(colorInfo.Color);
            ContainerBottomBar.SetSurface(colorInfo.Color);
            ContainerTopBar.SetSurface(colorInfo.Color);
            
            foreach(var bar in Bars) {
                // 车边
                if(bar.ProfileData.google_group_sash_area_solution == GoogleGroupSashAreaSolution.Bridge) {
                    // Bars using the Bridge solution receive the inner color as their main color.
                    bar.ProfileData.SetColor(colorInfo.innerColor, colorInfo.ReverseColor, colorInfo.outterColor, colorInfo.innerColor);
                    continue;
                }
                // 夹玻璃
                if(bar.ProfileData.google_group_sash_area_solution == GoogleGroupSashAreaSolution.GlassPress) {
                    // Bars using the GlassPress solution receive the inner color for the main,
                    // outer and inner slots. Only the reverse color comes from colorInfo
                    // unchanged.
                    bar.ProfileData.SetColor(colorInfo.innerColor, colorInfo.ReverseColor, colorInfo.innerColor, colorInfo.innerColor);
                    continue;
                }
                bar.ProfileData.SetColor(colorInfo.Color, colorInfo.ReverseColor, colorInfo.outterColor, colorInfo.innerColor);
            }
            BoundProfile.SetColor(colorInfo.Color, colorInfo.ReverseColor, colorInfo.outterColor, colorInfo.innerColor);

            foreach (var s in ScreenLeafs) {
                s.SetColor(colorInfo);
                SetLeafHookColor(colorInfo, s, colorInfo.SingleHookLeafCount, colorInfo.DoubleHookLeafCount);
                // The bottom bar of a screen leaf is rearranged only when all three leaf priority
                // flags are set.
                if (colorInfo.PriorityLeafInside && colorInfo.PriorityLeaf && colorInfo.PriorityLeafV) {
                    s.ContainerBottomBar.ArrangeAround();
                }
            }

            foreach (var s in LeafWindows) {
                s.SetColor(colorInfo);
                foreach (var bar in s.Bars) {
                    // setProfileData runs after the leaf's own SetColor, so its per-item colors
                    // are the ones that remain.
                    setProfileData(bar);
                }
                SetLeafHookColor(colorInfo, s, colorInfo.SingleHookLeafCount, colorInfo.DoubleHookLeafCount);
            }

            // Each child of a Leaf must be a FixingStripFrame or a Bar. Any other child type makes
            // the cast throw InvalidCastException.
            var leafs = Leafs.OfType<Leaf>().ToList();
            if (leafs.Count > 0) {
                foreach (var child in leafs[0].Children) {
                    if (child is FixingStripFrame fsf) {
                        fsf.SetColor(colorInfo);
                    }
                    else {
                        setBar((Bar)child);
                    }
                }
                // Leaves after the first are treated exactly like the first one.
                for (int i = 1; i < leafs.Count; i++) {
                    foreach (var child in leafs[i].Children) {
                        if (child is FixingStripFrame fsf) {
                            fsf.SetColor(colorInfo);
                        }
                        else {
                            setBar((Bar)child);
                        }
                    }
                }
            }
            // Panel mullions are recolored only when this container is a leaf window or a screen
            // leaf.
            if ((ContainerType == ContainerType.LeafWindow || ContainerType == ContainerType.ScreenLeaf) && PanelMullions.Count > 0) {
                foreach (var item in PanelMullions) {
                    item.SetColor(colorInfo);
                }
            }
            // Saw sizes are reset last, after every profile has its final color.
            ResetSawSize();
        }
    }
}
