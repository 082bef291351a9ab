/*
 * Sets up the design canvas and shows a popup menu for the object under a right click, then
 * applies the chosen menu command to the selected objects. The constructor puts in a new
 * DesignModel when none is given and fills in captions for menu items that have only an image. A
 * right mouse-up in select mode selects the hit object if it isn't selected yet, picks the popup
 * that matches its type, and shows it. Left clicks and every paint are also passed to folding
 * screen leaves for their width dimensions. Each command reads a value from the clicked item's
 * Tag, ImageIndex or Name, applies it to every selected object of one type, and repaints with
 * DoInvalidate(true).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraBars;

namespace Canvas.Design
{
    /// <summary>
    /// 设计画布：构造、右键菜单和菜单命令
    /// </summary>
    public partial class DesignCanvas : CanvasCtrl
    {
        /// <summary>
        /// Owned container that Dispose releases along with the base control.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DesignCanvas(ICanvasOwner owner, DesignModel model)
            : base(owner, model ?? new DesignModel())
        {
            components = new System.ComponentModel.Container();
            InitializeComponent();
            // Walks barManager1's items, so it has to run after InitializeComponent has built
            // them.
            CaptionOpenWayItems();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 右键：点中的图元成为选中的图元，弹出它那一类的菜单
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The base handling runs first, so the hit test and selection below see its state.
            base.OnMouseUp(e);
            // A click on a folding screen's leaf width edits it.
            if (e.Button == MouseButtons.Left && m_commandType == eCommandType.select)
                GetDrawObjects<FoldScreenLeaf>().ForEach(f => f.EditDim(m_canvaswrapper, ToUnit(e.Location)));
            if (e.Button != MouseButtons.Right || m_commandType != eCommandType.select) return;
            // When several objects lie under the point, the last one in the hit list is used.
            var hit = m_model.GetHitObjects(m_canvaswrapper, ToUnit(e.Location)).LastOrDefault();
            if (hit == null) return;
            // A hit that is already selected keeps the whole selection, so a right click inside a
            // multi-selection applies the command to all of it. Any other hit is passed to
            // HandleSelection on its own.
            if (!m_model.IsSelected(hit)) HandleSelection(new List<IDrawObject> { hit });
            var menu = ContextMenuOf(hit);
            // The lock-handle item's visibility is reset on every popup from the loaded function
            // key.
            bbi_SashLockHandleSetting.Visibility = _lockHandleSettingFunctionKey ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Objects with no matching menu get a null and nothing is shown.
            menu?.ShowPopup(barManager1, PointToScreen(e.Location));
        }

        /// <summary>
        /// 折叠纱扇的扇宽标注画在图元之上
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A new font is made for each paint and disposed right after the leaves draw their
            // dimensions.
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
                GetDrawObjects<FoldScreenLeaf>().ForEach(f => f.DrawDim(m_canvaswrapper, font));
        }

        private PopupMenu ContextMenuOf(IDrawObject obj)
        {
            // The checks run in order and the first match wins, so an object of several listed
            // types gets the earliest menu.
            if (obj is Glass) return pmGlassMenu;
            if (obj is LouverSash) return pmLouverSashMenu;
            if (obj is FoldLouverLeaf) return pmFoldLouverMenu;
            if (obj is FoldScreenLeaf) return pmFoldScreenLeafMenu;
            if (obj is VScreenSash) return pmVScreenSashMenu;
            if (obj is Mullion) return pmMullionMenu;
            // A sash with no leaf windows gets the screen-sash menu.
            if (obj is Sash) return ((Sash)obj).LeafWindows.Count == 0 ? pmScreenSashMenu : pmSashMenu;
            if (obj is DoubleLeaf) return pmDoubleLeafMenu;
            if (obj is FoldLeaf) return pmFoldLeafMenu;
            if (obj is Leaf) return pmLeafMenu;
            if (obj is Couple) return pmCoupleMenu;
            if (obj is Frame) return pmFrameMenu;
            return null;
        }

        /// <summary>
        /// 扇的锁具手柄设置：设计器给出，右键菜单的锁具手柄项交给它
        /// </summary>
        public Action<Sash> bsu;

        /// <summary>
        /// 锁具手柄设置是不是中心开通的功能
        /// </summary>
        private bool _lockHandleSettingFunctionKey;

        /// <summary>
        /// 管理员看得到手柄设置；别的用户有“禁用手柄设置”权限时看不到。锁具手柄项只在中心开通时显示。
        /// </summary>
        private void SetWindowByRole()
        {
            // The function key is loaded before the admin early return, so it is set for every
            // user.
            LoadLockHandleSettingFunctionKey();
            // Admins keep every handle-setting item.
            if (Program.CurrentUserEntity.IsAdmin) return;
            var privilegeAction = Program.CurrentUserEntity.PrivilegeActionList;
            // The privilege is matched by its exact name string; a match hides all three
            // handle-setting items at once.
            if (privilegeAction.Any(pr => pr.Name == "订单模块--->禁用手柄设置"))
                bbiHandleSet.Visibility = bbiFoldSashHandleSet.Visibility = bbiFoldLouverHandleSet.Visibility = BarItemVisibility.Never;
        }

        private List<T> Selected<T>()
        {
            // Returns a new list, so ForEach works on it and changes to the selection during a
            // command don't disturb the loop.
            return m_model.SelectedObjects.OfType<T>().ToList();
        }

        private static int TagNumber(ItemClickEventArgs e)
        {
            int n;
            // An int Tag is used as it is, a string Tag is parsed, and anything else gives 0. For
            // example, "3" gives 3 and null gives 0, which SetLeafCount rejects.
            return e.Item.Tag is int ? (int)e.Item.Tag : int.TryParse(e.Item.Tag as string, out n) ? n : 0;
        }

        #region 扇
        /// <summary>
        /// 开启方式项代表的开启方式串(如 TwoLeaf_01_10)：它的 Tag，没有 Tag 时是项目名去掉 "bbi_"(开启方式面板按 "bbi_" + 开启方式串找它的图)
        /// </summary>
        private static string OpenWayOf(BarItem item)
        {
            // A string Tag wins. Otherwise a name such as "bbi_ThreeLeaf_01_10_21" gives
            // "ThreeLeaf_01_10_21", and any other name gives null.
            return item.Tag as string ?? (item.Name != null && item.Name.StartsWith("bbi_") ? item.Name.Substring(4) : null);
        }

        /// <summary>
        /// Indexed in step with CountNames: index 2 pairs "Three" with "三".
        /// </summary>
        private static readonly string[] CountWords = { "一", "两", "三", "四", "五", "六", "七", "八" };

        /// <summary>
        /// 开启方式项只有图，图没有随程序发布：标题是扇数和各扇的位置号、轨道号(如 两扇 01_10)；只有图的子菜单用它第一项的标题
        /// </summary>
        private void CaptionOpenWayItems()
        {
            // Only items with an empty caption are touched, so captions that are already set are
            // kept.
            foreach (var item in barManager1.Items.Cast<BarItem>().Where(i => string.IsNullOrEmpty(i.Caption)))
            {
                // A null open-way string becomes empty, which matches no count name and leaves the
                // caption empty.
                var parts = (OpenWayOf(item) ?? "").Split('_');
                // The first count name that the leading part starts with. For example, "ThreeLeaf"
                // gives 2.
                var count = Array.FindIndex(CountNames, c => parts[0].StartsWith(c));
                // The item also needs at least one position part after the name.
                // "ThreeLeaf_01_10_21" becomes "三扇 01_10_21".
                if (parts.Length > 1 && count >= 0)
                    item.Caption = CountWords[count] + "扇 " + string.Join("_", parts.Skip(1));
            }
            // Runs after the item loop, so the first linked item's caption may be one that was
            // just filled in.
            foreach (var sub in barManager1.Items.OfType<BarSubItem>().Where(i => string.IsNullOrEmpty(i.Caption) && i.LinksPersistInfo.Count > 0))
                sub.Caption = sub.LinksPersistInfo[0].Item.Caption + " …";
        }

        /// <summary>
        /// 开启方式：扇按菜单项代表的开启方式串重建
        /// </summary>
        private void SashOpenWay_ItemClick(object sender, ItemClickEventArgs e)
        {
            var openWay = OpenWayOf(e.Item);
            // An item with no Tag and no "bbi_" name does nothing.
            if (string.IsNullOrEmpty(openWay)) return;
            SetOpenWay(openWay);
        }

        private void ScreenSashOpenWay_ItemClick(object sender, ItemClickEventArgs e)
        {
            SashOpenWay_ItemClick(sender, e);
        }

        private void LouverSashOpenWay_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Louver sashes take the string themselves, without the rebuild steps of SetOpenWay.
            Selected<LouverSash>().ForEach(s => s.SetSashOpenWay(OpenWayOf(e.Item)));
            DoInvalidate(true);
        }

        /// <summary>
        /// 扇数：Tag 是扇数，扇在两条轨道上交替(TwoLeaf_01_10、ThreeLeaf_01_10_21 …)
        /// </summary>
        private void SashLeafCount_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetLeafCount(TagNumber(e), "Leaf");
        }

        private void ScreenSashLeafCount_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetLeafCount(TagNumber(e), "ScreenLeaf");
        }

        private void LouverSashLeafCount_ItemClick(object sender, ItemClickEventArgs e)
        {
            Selected<LouverSash>().ForEach(s => s.SetLeafCount(TagNumber(e)));
            DoInvalidate(true);
        }

        private void VScreenSashLeafCount_ItemClick(object sender, ItemClickEventArgs e)
        {
            Selected<VScreenSash>().ForEach(s => s.SetLeafCount(TagNumber(e)));
            DoInvalidate(true);
        }

        private static readonly string[] CountNames = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight" };

        private void SetLeafCount(int count, string kind)
        {
            // Only 1 to 8 leaves have a name, and any other count does nothing.
            if (count < 1 || count > CountNames.Length) return;
            var openWay = CountNames[count - 1] + kind;
            for (int i = 0; i < count; i++)
                openWay += "_" + i + (i + 1) % 2;
            SetOpenWay(openWay);
        }

        /// <summary>
        /// 选中的扇按开启方式串重建
        /// </summary>
        private void SetOpenWay(string openWay)
        {
            foreach (var sash in Selected<Sash>())
            {
                // The order matters: the string is stored first, then parsed into leaves, then the
                // sash is fitted to its container.
                sash.SashOpenWay = openWay;
                sash.AnalyseSashViaOpenWayString();
                sash.GrowToContainer();
            }
            // New leaves take the drawing's profiles and glass, as a sash drawn anew does.
            (Model.ActiveLayer as DrawingLayer)?.TriggerContentChanged();
            // Repaints once, after every selected sash has been rebuilt.
            DoInvalidate(true);
        }

        /// <summary>
        /// 均分：扇按格子的宽度重排，各扇等宽
        /// </summary>
        private void bbiSashEqualize_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Equalizing is left entirely to GrowToContainer.
            Selected<Sash>().ForEach(s => s.GrowToContainer());
            DoInvalidate(true);
        }

        private void bbiSashRatio_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The ratio item gives the same result as equalize.
            bbiSashEqualize_ItemClick(sender, e);
        }

        private void bbiScreenSashRatio_ItemClick(object sender, ItemClickEventArgs e)
        {
            bbiSashEqualize_ItemClick(sender, e);
        }
        #endregion

        #region 开扇
        /// <summary>
        /// 开扇的开启方向：ImageIndex 是开启方式图片的序号(oropen、olopen、iropen …)；“固定”项没有图
        /// </summary>
        private static readonly LeafOpenWay[] OpenWayByImage =
        {
            LeafOpenWay.Right, LeafOpenWay.Left, LeafOpenWay.RightBack, LeafOpenWay.LeftBack,
            LeafOpenWay.Up, LeafOpenWay.Down, LeafOpenWay.UpBack, LeafOpenWay.DownBack,
            LeafOpenWay.RightDown, LeafOpenWay.LeftDown, LeafOpenWay.RightDownBack, LeafOpenWay.LeftDownBack,
            LeafOpenWay.RightUp, LeafOpenWay.LeftUp, LeafOpenWay.RightUpBack, LeafOpenWay.LeftUpBack,
        };

        private void OpenWayItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var index = e.Item.ImageIndex;
            // The fixed item has no image, so it skips the index check; any other item whose image
            // index falls outside the table is ignored.
            if (e.Item != bsiFixLeaf && (index < 0 || index >= OpenWayByImage.Length)) return;
            var openWay = e.Item == bsiFixLeaf ? LeafOpenWay.Fixed : OpenWayByImage[index];
            foreach (var leaf in Selected<Leaf>())
            {
                leaf.LeafOpenWay = openWay;
                // Derived from the enum name. LeftDownBack gives true, while RightUp and Fixed
                // give false.
                leaf.IsLeftOpen = openWay.ToString().StartsWith("Left");
            }
            DoInvalidate(true);
        }

        private void InnerWindowOpenWayItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenWayItem_ItemClick(sender, e);
        }

        private void DoubleLeafOpenWaySet(object sender, ItemClickEventArgs e)
        {
            // Only repaints.
            DoInvalidate(true);
        }

        private void bciHasBead_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Clicks from items that aren't check items are ignored; otherwise the checked state
            // is copied to every selected leaf.
            var check = e.Item as BarCheckItem;
            if (check == null) return;
            Selected<Leaf>().ForEach(l => l.HasBead = check.Checked);
            DoInvalidate(true);
        }

        /// <summary>
        /// 扇的连接方式和压线的连接方式：Tag 是 BarJoinType 的名字
        /// </summary>
        private void InnerLeafJoinType_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarJoinType type;
            // The Tag must be a string that Enum.TryParse accepts, either a member name or a
            // number; anything else leaves the leaves unchanged.
            if (!Enum.TryParse(e.Item.Tag as string, out type)) return;
            Selected<Leaf>().ForEach(l => l.BarJoinType = type);
            DoInvalidate(true);
        }

        private void InnerLeafDockingBeadJoinType_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarJoinType type;
            if (!Enum.TryParse(e.Item.Tag as string, out type)) return;
            Selected<Leaf>().ForEach(l => l.BeadJoinType = type);
            DoInvalidate(true);
        }

        /// <summary>
        /// 纱扇中横的根数：Tag 是根数；选中的纱扇、推拉窗和对开纱扇里的纱扇都改
        /// </summary>
        private void ScreenLeafHorizontalBarCountSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            var count = TagNumber(e);
            // Screen leaves come from three places: selected screen leaves, those inside selected
            // sashes, and those inside selected double screen leaves. A leaf reached twice is set
            // twice with the same count.
            var leafs = Selected<ScreenLeaf>().Concat(Selected<Sash>().SelectMany(s => s.ScreenLeafs)).Concat(Selected<DoubleScreenLeaf>().SelectMany(d => d.ScreenLeafs));
            foreach (var leaf in leafs.ToList())
                leaf.SetHorizontalBarCount(count);
            DoInvalidate(true);
        }

        private void bciHasOuterFrame_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = e.Item as BarCheckItem;
            if (check == null) return;
            // Sets the manual outer-frame flag on each selected double screen leaf.
            Selected<DoubleScreenLeaf>().ForEach(d => d.HasOuterFrameManual = check.Checked);
            DoInvalidate(true);
        }

        private void bciInnerLeafHasBead_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            bciHasBead_CheckedChanged(sender, e);
        }
        #endregion

        #region 玻璃和中梃
        /// <summary>
        /// 玻璃划分：在玻璃中间加一根竖中梃，玻璃分成两块
        /// </summary>
        private void bbiDivGlass_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (var glass in Selected<Glass>())
            {
                // Glass that isn't docked in a frame is skipped.
                var frame = glass.DockingFrame;
                if (frame == null) continue;
                // The new mullion is as wide as the frame's bars.
                var mullion = new Mullion { BarWidth = frame.FrameBarWidth };
                mullion.InitializeFromModel(m_canvaswrapper, glass.Center, Model.ActiveLayer, null);
                var center = glass.Center;
                // A cell nearer its vertical middle gets a vertical mullion.
                if (frame.AddMullion(mullion, center) != null)
                    m_model.AddObject(Model.ActiveLayer, mullion);
            }
            // Cleared once, after every selected glass has been handled.
            m_model.ClearSelectedObjects();
            DoInvalidate(true);
        }

        private void bbiDivGlassAuto_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The auto and ratio items both split the glass the same way as the plain split.
            bbiDivGlass_ItemClick(sender, e);
        }

        private void bbiDivGlassRatio_ItemClick(object sender, ItemClickEventArgs e)
        {
            bbiDivGlass_ItemClick(sender, e);
        }

        /// <summary>
        /// 按扇划分：选中的玻璃的格子装上一樘推拉扇
        /// </summary>
        private void bbiDivBySash_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (var glass in Selected<Glass>())
            {
                var frame = glass.DockingFrame;
                if (frame == null) continue;
                var sash = new Sash();
                sash.InitializeFromModel(m_canvaswrapper, glass.Center, Model.ActiveLayer, null);
                sash.Selected = false;
                // As with mullions, the sash is added to the layer only when AddOpening accepts
                // it.
                if (frame.AddOpening(sash, glass.Center) != null)
                    m_model.AddObject(Model.ActiveLayer, sash);
            }
            m_model.ClearSelectedObjects();
            DoInvalidate(true);
        }

        private void bbiDivLeaf_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (var glass in Selected<Glass>())
            {
                var frame = glass.DockingFrame;
                if (frame == null) continue;
                var leaf = new LeafWindow();
                leaf.InitializeFromModel(m_canvaswrapper, glass.Center, Model.ActiveLayer, null);
                // Same pattern with a leaf window: it is added only if the frame takes it.
                if (frame.AddOpening(leaf, glass.Center) != null)
                    m_model.AddObject(Model.ActiveLayer, leaf);
            }
            m_model.ClearSelectedObjects();
            DoInvalidate(true);
        }

        private void bciHasShutter_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = e.Item as BarCheckItem;
            if (check == null) return;
            // Each selected glass gets the item's checked state.
            Selected<Glass>().ForEach(g => g.HasShutter = check.Checked);
            DoInvalidate(true);
        }

        private void bciGlassHasFlip_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = e.Item as BarCheckItem;
            if (check == null) return;
            Selected<Glass>().ForEach(g => g.HasFlip = check.Checked);
            DoInvalidate(true);
        }

        private void bciBilateralSeal_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = e.Item as BarCheckItem;
            if (check == null) return;
            SelectMullions.ForEach(m =>
            {
                m.IsBilateralSeal = check.Checked;
                // Each mullion is fitted to its container again after the seal flag changes.
                m.GrowToContainer();
            });
            DoInvalidate(true);
        }

        private void bciBilateralSealBottom_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = e.Item as BarCheckItem;
            if (check == null) return;
            // Only the flag is set here, without refitting.
            SelectMullions.ForEach(m => m.IsBackerMullionBottom = check.Checked);
            DoInvalidate(true);
        }
        #endregion

        #region 框
        /// <summary>
        /// 改尺寸：框按选中框的外形回到整数毫米，并缩放到画布中
        /// </summary>
        private void bbiChangeSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frame = SelectFrame;
            if (frame == null) return;
            // Both corners are rounded to whole units. For example, P1 (10.4, 0.6) becomes (10,
            // 1). The view is then fitted to the drawing.
            frame.SetCorners(new UnitPoint(Math.Round(frame.P1.X), Math.Round(frame.P1.Y)), new UnitPoint(Math.Round(frame.P2.X), Math.Round(frame.P2.Y)));
            ZoomToFit();
        }

        /// <summary>
        /// 框的连接方式：Tag 是 BarJoinType 的名字
        /// </summary>
        private void ClosedBarJoinType_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarJoinType type;
            var frame = SelectFrame;
            // Needs a selected frame and a Tag that parses as a BarJoinType.
            if (frame == null || !Enum.TryParse(e.Item.Tag as string, out type)) return;
            frame.UserBarJoinType = type;
            // The frame's own bars are corrected after the join type changes so they follow it.
            frame.ReCorrectSelfBars();
            DoInvalidate(true);
        }

        /// <summary>
        /// 对齐：项目名(bciTopAlign、bciLeftAlign …)说出对齐方式
        /// </summary>
        private void bciPositionAlign_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = e.Item as BarCheckItem;
            var frame = SelectFrame;
            FrameAlignment alignment;
            // Unchecking does nothing; only the item that was just checked applies.
            if (check == null || !check.Checked || frame == null) return;
            // The name "bciTopAlign" gives "Top". Replace removes every "bci" and "Align", and the
            // rest must be a FrameAlignment name.
            if (!Enum.TryParse(check.Name.Replace("bci", "").Replace("Align", ""), out alignment)) return;
            frame.FrameAlignment = alignment;
            frame.AlignFrame();
            // Frames docked on this one are realigned after it, so they follow its new alignment.
            frame.DockedFrames.ForEach(f => f.AlignFrame());
            DoInvalidate(true);
        }

        private void bbiChangeSizeGlass_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The glass menu's size item resizes the selected frame, as the frame menu's does.
            bbiChangeSize_ItemClick(sender, e);
        }
        #endregion

        #region 还不在构建中的图元
        // The items below have no handler in the tree (wall containers, arc splits, square bars,
        // door bottoms, fence frames and counts, handles, locks, the grille designer's entries):
        // they redraw the canvas and change nothing.
        private void NotYetBuilt_ItemClick(object sender, ItemClickEventArgs e)
        {
            DoInvalidate(true);
        }

        private void ArcSplit_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void DesignRelation_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void FenceBarJoinType_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void SquareBarJoinType_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void StripFlipSet_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiAuxFrame_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiEditWallContainer_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiFoldHandleSet_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiFoldLeafProperties_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiGridDesign_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiHandleSet_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiHookSetting_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiSquareBarConf_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbi_LeafLockSetting_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbi_alignment_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbi_doubleLeafLockSetting_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbi_ToGroundHeight_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiSeparator_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiScreenFoldLeafProperty_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiSashLockAndHandle_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiHandleShape_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiGridSash_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiGridDoubleLeaf_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiFoldScreenHandleSetting_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiFenceHasFrame_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiFenceCount_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiCreateFloatFrame_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bbiCanOpenFence_CheckedChanged(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bci_BeadInstallMode_Default_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bciContainerType_CheckedChanged(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bciHasDoorBottom_CheckedChanged(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bciHasInnerArc_CheckedChanged(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bciLinkableArc_CheckedChanged(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void bciOutFrameWithAntiTheft_CheckedChanged(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        private void mniGlassMakeHole_ItemClick(object sender, ItemClickEventArgs e) { NotYetBuilt_ItemClick(sender, e); }
        #endregion
    }
}
