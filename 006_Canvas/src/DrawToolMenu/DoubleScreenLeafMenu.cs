/*
 * Binds the property panel of a double-leaf screen object to its model. The constructor fills the
 * radio groups once. SetMenu takes the selected object and canvas, detaches every change handler
 * with _SetCheckItemStatus, copies model state into the editors, and reattaches the handlers with
 * SetCheckItemStatus, so loading values never writes back. After that, each user edit runs one
 * handler. It writes the new value to both ScreenLeafs, or to every selected DoubleScreenLeaf, and
 * then raises PropertyChanged. Handle editors all go through SetHandleValue, which collects every
 * handle editor, checks the height and hands off to OnModifyCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Canvas.DrawToolMenu
{
    [PropertyMenuAttribute(RelatedObject = typeof(DoubleScreenLeaf))]
    public partial class DoubleScreenLeafMenu : UserControl, IPropertyMenu
    {
        /// <summary>
        /// Raised with no arguments after a handler has written an edit into the model, so the
        /// subscriber can redraw or refresh.
        /// </summary>
        public event Action PropertyChanged;

        /// <summary>
        /// Last accepted hole height and height above ground. The two height handlers shift the
        /// other box by the difference from these values, so they must be updated whenever either
        /// text box is changed in code.
        /// </summary>
        private double p_edtHoleHeight;
        private double p_teHandleHeight;

        /// <summary>
        /// 双扇窗主控件
        /// </summary>
        private DoubleScreenLeaf _screenLeaf = new DoubleScreenLeaf();
        /// <summary>
        /// First inner leaf, or null when the list is empty; the height bounds checks in
        /// SetHandleValue read its bars and size.
        /// </summary>
        private Leaf _Leaf => _screenLeaf.ScreenLeafs.FirstOrDefault();

        /// <summary>
        /// Replaced by the canvas passed to SetMenu; handlers that apply to every selected object
        /// read its Model.SelectedObjects.
        /// </summary>
        private CanvasCtrl m_canvas = new CanvasCtrl();

        /// <summary>
        /// Cleared while SetHandleValue corrects an out-of-range height and set back to true before
        /// that method applies the values; the two height handlers only call SetHandleValue while
        /// it is true.
        /// </summary>
        private bool changeflag = true;

        /// <summary>
        /// 双扇窗属性框转换
        /// </summary>
        public DoubleScreenLeafMenu()
        {
            // The designer controls must exist before SetWindowByRole and the item lists below can
            // touch them.
            InitializeComponent();
            SetWindowByRole();
            //构件类型
            EnumConvertorHelper.ToList(typeof(ComponentType)).ForEach(l => rgComponentType.Properties.Items.Add(new RadioGroupItem(l.Key, l.Value)));
            //中横数量
            rgathwartnum.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(0, "无"),
                new RadioGroupItem(1, "一根"),
                new RadioGroupItem(2, "两根"),
                new RadioGroupItem(3, "三根"),
            });
            //主动扇
            EnumConvertorHelper.ToList(typeof(ActiveSide)).ForEach(l => rgActiveLeaf.Properties.Items.Add(new RadioGroupItem(l.Key, l.Value)));
            //连接方式
            var joinTypes = EnumConvertorHelper.ToList(typeof(BarJoinType))
                .OrderBy(b => EnumConvertorHelper.GetEnum<BarJoinType>(b.Value)).ToList();
            // Join types are listed in enum order. The two values named in the check are left out,
            // so a leaf holding one of them matches no radio item.
            joinTypes.ForEach(l =>
            {
                if (l.Value == "勾企竖通" || l.Value == "右勾企竖通") return;
                rgConnectType.Properties.Items.Add(new RadioGroupItem(l.Key, l.Value));
            });
            //斜连接方式
            rgConnetcType_yx.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem("Straight45","斜连接"),
                new RadioGroupItem("StraightV","竖连接"),
                new RadioGroupItem("StraightH","横连接"),
            });
            //压线安装位置
            EnumConvertorHelper.ToList(typeof(Bead.InstallMode)).ForEach(l =>
                    rg_BeadInstallLocation.Properties.Items.Add(new RadioGroupItem(l.Key, l.Value)));
            //手柄形状
            var handShapes = EnumConvertorHelper.ToList(typeof(HandleShape)).Where(o => o.Value != "暗锁" && o.Value != "月牙锁" && o.Value != "钩锁").ToList();
            // Three shapes are filtered out of the list, so a leaf whose HandleShape is one of
            // them selects no item in rgHandleShape.
            handShapes.ForEach(l => rgHandleShape.Properties.Items.Add(new RadioGroupItem(l.Key, l.Value)));
            //手柄方向
            var handleAlignments = EnumConvertorHelper.ToList(typeof(HandleAlignment))
                .OrderBy(b => EnumConvertorHelper.GetEnum<BarJoinType>(b.Value)).ToList();
            handleAlignments.ForEach(l =>
                rgHandleDirection.Properties.Items.Add(new RadioGroupItem(l.Key, l.Value)));
            // Synchronised editing starts switched on; this box has no change handler and is only
            // read when SetHandleValue runs.
            ceSyncModifyHandle.Checked = true;
        }
        private void SetWindowByRole()
        {
            // Admins keep every group. For other users the handle settings group and its panel are
            // hidden only when the privilege list holds the entry named below.
            if (Program.CurrentUserEntity.IsAdmin) return;
            var PrivilegeAction = Program.CurrentUserEntity.PrivilegeActionList;
            //手柄开关
            nbgHandleSet.Visible = panelControl2.Visible = !PrivilegeAction.Any(pr => pr.Name == "订单模块--->禁用手柄设置");
        }
        /// <summary>
        /// Desc:显示属性
        /// </summary>
        /// <param name="leaf">选中框</param>
        /// <param name="canvas">画布</param>
        public void SetMenu(IDrawObject leaf, CanvasCtrl canvas)
        {
            // Handlers are detached before any editor is filled, and SetCheckItemStatus reattaches
            // them at the end. Without this, each assignment below would fire its handler and
            // write the half-loaded editor state back into the model.
            m_canvas = canvas;
            _SetCheckItemStatus();
            DoubleScreenLeaf _screenLeaf = leaf as DoubleScreenLeaf;
            foreach (ScreenLeaf Leaf in _screenLeaf.ScreenLeafs)
            {
                // A custom handle height outside the leaf is dropped, with both limits measured
                // from the bottom of the bottom bar. For example, with BottomBar bottom 0, top 50
                // and TopBar bottom 1500, a custom height of 1600 or 30 is reset to null, and 800
                // is kept.
                if (Leaf.CustomHandleHeight > Leaf.TopBar.Bottom - Leaf.BottomBar.Bottom && Leaf.CustomHandleHeight != null)
                {
                    Leaf.CustomHandleHeight = null;
                }
                // Comparisons with a null CustomHandleHeight are false in C#, so the null checks
                // here only repeat what the comparison already gives.
                if (Leaf.CustomHandleHeight < Leaf.BottomBar.Top - Leaf.BottomBar.Bottom && Leaf.CustomHandleHeight != null)
                {
                    Leaf.CustomHandleHeight = null;
                }
            }

            // The field is set only after the loop, so the handlers act on the object now shown.
            // Editors are then filled from the first leaf, with the second leaf read only for
            // handle visibility.
            this._screenLeaf = _screenLeaf;
            if (_screenLeaf != null && _screenLeaf.ScreenLeafs != null && _screenLeaf.ScreenLeafs.Count > 0)
            {
                var ScreenLeaf = _screenLeaf.ScreenLeafs[0];
                // The move box shows as checked only when the first leaf has both the no-handle
                // right open way and the move source type, which is the pair
                // ceMoveLeaf_CheckedChanged writes.
                ceMoveLeaf.Checked = ScreenLeaf.LeafOpenWay == LeafOpenWay.RightWindowNoHandle && _screenLeaf.ScreenLeafs[0].LeafSourceType == LeafSourceType.MoveDoubleLeaf;
                ckHasBead.Checked = ScreenLeaf.HasBead;
                // Each expression reduces to that leaf's own handle not being hidden. ceLeft
                // follows ScreenLeafs[0] and ceRight follows ScreenLeafs[1].
                ceLeft.Checked = !(_screenLeaf.ScreenLeafs[0].HideHandle || _screenLeaf.ScreenLeafs[1].HideHandle) || !_screenLeaf.ScreenLeafs[0].HideHandle;
                ceRight.Checked = !(_screenLeaf.ScreenLeafs[0].HideHandle || _screenLeaf.ScreenLeafs[1].HideHandle) || !_screenLeaf.ScreenLeafs[1].HideHandle;
                edtHoleHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                teHandleHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

                // Heights are shown with at most one decimal, so 1000.25 is displayed as 1000.3.
                edtHoleHeight.Text = ScreenLeaf.HandleHeight.ToString("0.#");
                teHandleHeight.Text = ScreenLeaf.HandleHeightToGround.ToString("0.#");
                // The stored previous values keep full precision from the model, not the rounded
                // text, so the first edit's difference is measured against the exact model value.
                p_edtHoleHeight = _Leaf.HandleHeight;
                p_teHandleHeight = _Leaf.HandleHeightToGround;
                rgConnectType.EditValue = ScreenLeaf.BarJoinType;
                rgConnetcType_yx.EditValue = ScreenLeaf.BeadJoinType.ToString();
                // The bead install location group is shown only when the first leaf has a docking
                // bead. rg_BeadInstallLocation_SelectedIndexChanged writes to DockingBead on every
                // leaf.
                if (ScreenLeaf.DockingBead != null)
                {
                    navBarGroup4.Visible = true;
                    rg_BeadInstallLocation.EditValue = ScreenLeaf.DockingBead.BeadInstallMode;
                }
                else
                {
                    navBarGroup4.Visible = false;
                }

                // Active side and component type belong to the double object itself, not to its
                // inner leaves.
                rgActiveLeaf.EditValue = _screenLeaf.ActiveSide;

                // The bar count is shown as 0 to 3; any count above three selects the "none" item.
                rgComponentType.EditValue = _screenLeaf.ComponentType;

                // 横梃数量
                rgathwartnum.EditValue = ScreenLeaf.HorizontalBars.Count == 0 ? 0 : ScreenLeaf.HorizontalBars.Count == 1 ? 1 : ScreenLeaf.HorizontalBars.Count == 2 ? 2 : ScreenLeaf.HorizontalBars.Count == 3 ? 3 : 0;

                // 开启方向
                var direction = ScreenLeaf.LeafOpenWay == LeafOpenWay.RightOutWindow ? "outter" : "inner";
                // Open way maps to the radio value: RightOutWindow gives outter, RightFixedWindow
                // gives lock, and every other value, including the no-handle move values, gives
                // inner.
                if (ScreenLeaf.LeafOpenWay == LeafOpenWay.RightFixedWindow)
                {
                    direction = "lock";
                }
                // Each hide box is checked unless the dimension type includes its own measure. For
                // example, DimType.MakeHeight leaves ceHideHole unchecked and ceHideGroud checked.
                rgLeafOpenWay.EditValue = direction;

                // 显示标注
                ceHideHole.Checked = !(ScreenLeaf.DimType == DimType.MakeHeight || ScreenLeaf.DimType == DimType.All);
                // SetHandleValue turns the two boxes back into a DimType with the reverse mapping.
                ceHideGroud.Checked = !(ScreenLeaf.DimType == DimType.ToGroundHeight || ScreenLeaf.DimType == DimType.All);

                // 手柄形状
                rgHandleShape.EditValue = ScreenLeaf.HandleShape;

                // The direction row is always hidden here. rgHandleDirection still holds the
                // leaf's direction, and SetHandleValue reads it from there.
                labelControl4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                rgHandleDirection.EditValue = ScreenLeaf.HandleDirection;

                // A manual outer frame choice, when one is set, takes precedence over the computed
                // HasOuterFrame.
                ckHasOuterFrame.Checked = _screenLeaf.HasOuterFrameManual ?? _screenLeaf.HasOuterFrame;
            }
            // Reattaches the handlers detached at the start, even when no leaf could be loaded.
            SetCheckItemStatus();
        }
        /// <summary>
        /// 功能:设置属性是否重复执行
        /// </summary>
        public void _SetCheckItemStatus()
        {
            // Detaches every change handler this class uses. Calls must be paired with
            // SetCheckItemStatus: calling that method twice without a detach in between subscribes
            // a handler twice, and it then runs twice per edit.
            ceMoveLeaf.CheckedChanged -= ceMoveLeaf_CheckedChanged;
            ckHasBead.CheckedChanged -= ckHasBead_CheckedChanged;
            edtHoleHeight.LostFocus -= edtHoleHeight_TextChanged;
            teHandleHeight.LostFocus -= teHandleHeight_TextChanged;
            rgComponentType.SelectedIndexChanged -= rgComponentType_SelectedIndexChanged;
            rgathwartnum.SelectedIndexChanged -= rgathwartnum_SelectedIndexChanged;
            rgConnectType.SelectedIndexChanged -= rgConnectType_SelectedIndexChanged;
            rgConnetcType_yx.SelectedIndexChanged -= rgConnetcType_yx_SelectedIndexChanged;
            ceHideHole.CheckedChanged -= ceHideHole_CheckedChanged;
            ceHideGroud.CheckedChanged -= ceHideGroud_CheckedChanged;
            ceLeft.CheckedChanged -= ceLeft_CheckedChanged;
            ceRight.CheckedChanged -= ceRight_CheckedChanged;
            rgHandleShape.SelectedIndexChanged -= rgHandleShape_SelectedValueChanged;
            rg_BeadInstallLocation.SelectedIndexChanged -= rg_BeadInstallLocation_SelectedIndexChanged;
            rgHandleDirection.SelectedIndexChanged -= rgHandleDirection_SelectedIndexChanged;
            rgLeafOpenWay.SelectedIndexChanged -= rgLeafOpenWay_SelectedIndexChanged;
            rgActiveLeaf.SelectedIndexChanged -= rgActiveLeaf_SelectedIndexChanged;
            ckHasOuterFrame.CheckedChanged -= ckHasOuterFrame_CheckedChanged;
        }
        /// <summary>
        /// 功能:设置属性是否重复执行
        /// </summary>
        public void SetCheckItemStatus()
        {
            // Reattaches the same handler list. The two height boxes are wired to LostFocus, not
            // TextChanged, so a height is applied only when the user leaves the box.
            ceMoveLeaf.CheckedChanged += ceMoveLeaf_CheckedChanged;
            ckHasBead.CheckedChanged += ckHasBead_CheckedChanged;
            edtHoleHeight.LostFocus += edtHoleHeight_TextChanged;
            teHandleHeight.LostFocus += teHandleHeight_TextChanged;
            rgComponentType.SelectedIndexChanged += rgComponentType_SelectedIndexChanged;
            rgathwartnum.SelectedIndexChanged += rgathwartnum_SelectedIndexChanged;
            rgConnectType.SelectedIndexChanged += rgConnectType_SelectedIndexChanged;
            rgConnetcType_yx.SelectedIndexChanged += rgConnetcType_yx_SelectedIndexChanged;
            ceHideHole.CheckedChanged += ceHideHole_CheckedChanged;
            ceHideGroud.CheckedChanged += ceHideGroud_CheckedChanged;
            ceLeft.CheckedChanged += ceLeft_CheckedChanged;
            ceRight.CheckedChanged += ceRight_CheckedChanged;
            rgHandleShape.SelectedIndexChanged += rgHandleShape_SelectedValueChanged;
            rg_BeadInstallLocation.SelectedIndexChanged += rg_BeadInstallLocation_SelectedIndexChanged;
            rgHandleDirection.SelectedIndexChanged += rgHandleDirection_SelectedIndexChanged;
            rgLeafOpenWay.SelectedIndexChanged += rgLeafOpenWay_SelectedIndexChanged;
            rgActiveLeaf.SelectedIndexChanged += rgActiveLeaf_SelectedIndexChanged;
            ckHasOuterFrame.CheckedChanged += ckHasOuterFrame_CheckedChanged;
        }

        /// <summary>
        /// Desc:平移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ceMoveLeaf_CheckedChanged(object sender, EventArgs e)
        {
            if (_screenLeaf == null)
            {
                return;
            }
            // Moving sets both leaves to their no-handle open ways and the move source type.
            // Unchecking always restores the plain inward right and left windows, whatever open
            // way the leaves had before moving.
            if (ceMoveLeaf.Checked)
            {
                _screenLeaf.ScreenLeafs[0].LeafOpenWay = LeafOpenWay.RightWindowNoHandle;
                _screenLeaf.ScreenLeafs[1].LeafOpenWay = LeafOpenWay.LeftWindowNoHandle;
                _screenLeaf.ScreenLeafs[0].LeafSourceType = LeafSourceType.MoveDoubleLeaf;
                _screenLeaf.ScreenLeafs[1].LeafSourceType = LeafSourceType.MoveDoubleLeaf;
            }
            else
            {
                _screenLeaf.ScreenLeafs[0].LeafOpenWay = LeafOpenWay.RightWindow;
                _screenLeaf.ScreenLeafs[1].LeafOpenWay = LeafOpenWay.LeftWindow;
                _screenLeaf.ScreenLeafs[0].LeafSourceType = LeafSourceType.DoubleLeaf;
                _screenLeaf.ScreenLeafs[1].LeafSourceType = LeafSourceType.DoubleLeaf;
            }
            RaisePropertyChanged();
        }

        /// <summary>
        /// 构件类型转换
        /// </summary>
        private void rgComponentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the other radio handlers, this one reads the item's Description (its display
            // text) and passes it to GetEnum, not the item's Value.
            if (rgComponentType.SelectedIndex < 0 || _screenLeaf == null) return;
            // Applies to every selected DoubleScreenLeaf, not only the one shown. Matched leaves
            // copy their own leaf's new component type.
            var leaves = m_canvas.Model.SelectedObjects.OfType<DoubleScreenLeaf>().ToList();
            leaves.ForEach(leaf =>
            {
                leaf.ComponentType = EnumConvertorHelper.GetEnum<ComponentType>(rgComponentType.Properties.Items[rgComponentType.SelectedIndex].Description);
                leaf.MatchedLeaves.ForEach(x => { x.ComponentType = leaf.ComponentType; });
            });
            RaisePropertyChanged();
        }
        /// <summary>
        /// Desc:中横数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgathwartnum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_screenLeaf == null) return;
            // The item's Value is the bar count added in the constructor, 0 to 3, and each leaf
            // rebuilds its bars to that count.
            int count = int.Parse(rgathwartnum.Properties.Items[rgathwartnum.SelectedIndex].Value.ToString());
            _screenLeaf.ScreenLeafs.ForEach(l => l.SetHorizontalBarCount(count));
            RaisePropertyChanged();
        }
        /// <summary>
        /// Desc:连接方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_screenLeaf == null) return;
            // The radio items' values are enum names, so the name is parsed back into BarJoinType;
            // both leaves get the same join type.
            var joinType = EnumConvertorHelper.GetEnumByName<BarJoinType>(rgConnectType.Properties.Items[rgConnectType.SelectedIndex].Value.ToString());
            _screenLeaf.ScreenLeafs.ForEach(l => l.BarJoinType = joinType);
            RaisePropertyChanged();
        }
        /// <summary>
        /// 压线连接方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgConnetcType_yx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_screenLeaf == null) return;
            // The bead join items hold the names added in the constructor, and each name is parsed
            // as a BarJoinType.
            var joinType = EnumConvertorHelper.GetEnumByName<BarJoinType>(rgConnetcType_yx.Properties.Items[rgConnetcType_yx.SelectedIndex].Value.ToString());
            _screenLeaf.ScreenLeafs.ForEach(l => l.BeadJoinType = joinType);
            RaisePropertyChanged();
        }
        /// <summary>
        /// 压线安装位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rg_BeadInstallLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_screenLeaf == null) return;
            // The selected index is cast directly to the enum, so the radio items must stay in the
            // enum's numeric order starting at 0.
            var installMode = (Bead.InstallMode)rg_BeadInstallLocation.SelectedIndex;
            _screenLeaf.ScreenLeafs.ForEach(l => l.DockingBead.BeadInstallMode = installMode);
            RaisePropertyChanged();
        }
        /// <summary>
        /// 开启方式转换
        /// </summary>
        private void rgLeafOpenWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The open way is read from EditValue, which holds one of the constructor strings:
            // outter, inner or lock.
            if (_screenLeaf == null || _screenLeaf.ScreenLeafs == null || _screenLeaf.ScreenLeafs.Count == 0) return;
            var direction = rgLeafOpenWay.EditValue as string;
            if (string.IsNullOrEmpty(direction)) return;
            // The first leaf gets the right-hand value and the second the left-hand one. For
            // example, outter gives RightOutWindow and LeftOutWindow, inner gives RightWindow and
            // LeftWindow.
            var newLeafOpenWay1 = direction == "outter" ? LeafOpenWay.RightOutWindow : LeafOpenWay.RightWindow;
            var newLeafOpenWay2 = direction == "outter" ? LeafOpenWay.LeftOutWindow : LeafOpenWay.LeftWindow;
            // Locked overrides both, and both leaves get RightFixedWindow.
            if (direction == "lock")
            {
                newLeafOpenWay1 = newLeafOpenWay2 = LeafOpenWay.RightFixedWindow;
            }
            _screenLeaf.ScreenLeafs[0].LeafOpenWay = newLeafOpenWay1;
            _screenLeaf.ScreenLeafs[1].LeafOpenWay = newLeafOpenWay2;
            RaisePropertyChanged();
        }
        /// <summary>
        /// 打孔高度变更
        /// </summary>
        private void edtHoleHeight_TextChanged(object sender, EventArgs e)
        {
            // Handlers are detached so that writing the paired box below does not fire its
            // LostFocus logic.
            _SetCheckItemStatus();
            // Text that is not a number is replaced by the last accepted value, which leaves a
            // difference of zero.
            if (!double.TryParse(edtHoleHeight.Text.Trim(), out _)) edtHoleHeight.Text = p_edtHoleHeight.ToString("0.##");
            // The two heights move together. For example, with previous hole 1000 and ground 1100,
            // entering 1050 gives a = 50, so the ground box becomes 1150 and both stored values
            // are updated.
            double a = double.Parse(edtHoleHeight.Text.Trim()) - p_edtHoleHeight;
            teHandleHeight.Text = (double.Parse(teHandleHeight.Text.Trim()) + a).ToString("0.##");
            p_edtHoleHeight = double.Parse(edtHoleHeight.Text.Trim());
            p_teHandleHeight = double.Parse(teHandleHeight.Text.Trim());
            // Handlers are reattached before the values are applied, so later edits behave
            // normally.
            SetCheckItemStatus();
            // The value is applied only outside the range correction made in SetHandleValue.
            if (changeflag)
            {
                SetHandleValue();
            }

        }
        /// <summary>
        /// 手柄高度变更
        /// </summary>
        private void teHandleHeight_TextChanged(object sender, EventArgs e)
        {
            // Mirror of the hole height handler. A change in height above ground shifts the hole
            // height by the same amount. For example, 1100 to 1080 with hole 1000 gives 980.
            _SetCheckItemStatus();
            if (!double.TryParse(teHandleHeight.Text.Trim(), out _)) teHandleHeight.Text = p_teHandleHeight.ToString("0.##");
            // The difference is measured against the stored previous value, so the text and the
            // stored value must agree before this runs.
            double a = double.Parse(teHandleHeight.Text.Trim()) - p_teHandleHeight;
            edtHoleHeight.Text = (double.Parse(edtHoleHeight.Text.Trim()) + a).ToString("0.##");
            p_edtHoleHeight = double.Parse(edtHoleHeight.Text.Trim());
            p_teHandleHeight = double.Parse(teHandleHeight.Text.Trim());
            SetCheckItemStatus();
            if (changeflag)
            {
                SetHandleValue();
            }
        }
        /// <summary>
        /// 左边激活
        /// </summary>
        private void ceLeft_CheckedChanged(object sender, EventArgs e)
        {
            // The visibility boxes, shape, direction and both hide boxes all re-run the full
            // handle update, since SetHandleValue reads every handle editor.
            SetHandleValue();
        }
        /// <summary>
        /// 右边激活
        /// </summary>
        private void ceRight_CheckedChanged(object sender, EventArgs e)
        {
            SetHandleValue();
        }
        /// <summary>
        /// 手柄形状变更
        /// </summary>
        private void rgHandleShape_SelectedValueChanged(object sender, EventArgs e)
        {
            SetHandleValue();
        }
        /// <summary>
        /// 手柄方式变更
        /// </summary>
        private void rgHandleDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetHandleValue();
        }
        /// <summary>
        /// 显示孔高度变更
        /// </summary>
        private void ceHideHole_CheckedChanged(object sender, EventArgs e)
        {
            SetHandleValue();
        }
        /// <summary>
        /// 显示离地高度变更
        /// </summary>
        private void ceHideGroud_CheckedChanged(object sender, EventArgs e)
        {
            SetHandleValue();
        }
        /// <summary>
        /// 配置全部
        /// </summary>
        private void SetHandleValue()
        {
            // Uses the first leaf's direction and shape when no radio item is selected, for
            // example when a leaf holds a shape removed from the list.
            if (_screenLeaf == null || _screenLeaf.ScreenLeafs == null || _screenLeaf.ScreenLeafs.Count == 0) return;
            HandleAlignment handleDirection = _screenLeaf.ScreenLeafs[0].HandleDirection;
            if (rgHandleDirection.SelectedIndex != -1)
                handleDirection = EnumConvertorHelper.GetEnumByName<HandleAlignment>(rgHandleDirection.Properties.Items[rgHandleDirection.SelectedIndex].Value.ToString());
            HandleShape handleShape = _screenLeaf.ScreenLeafs[0].HandleShape;
            if (rgHandleShape.SelectedIndex != -1)
                handleShape = EnumConvertorHelper.GetEnumByName<HandleShape>(rgHandleShape.Properties.Items[rgHandleShape.SelectedIndex].Value.ToString());
            // Visibility is built from the boxes in crossed names. ceLeft alone gives Right and
            // ceRight alone gives Left, and OnModifyCompleted maps Right to the first leaf and
            // Left to the second, matching how SetMenu fills the boxes. Neither box checked gives
            // None.
            HandleVisible HandleVisible = HandleVisible.None;
            if (ceLeft.Checked && ceRight.Checked)
            {
                HandleVisible = HandleVisible.All;
            }
            else if (ceLeft.Checked && !ceRight.Checked)
            {
                HandleVisible = HandleVisible.Right;
            }
            else if (!ceLeft.Checked && ceRight.Checked)
            {
                HandleVisible = HandleVisible.Left;
            }
            // Both hide boxes unchecked gives All, hole hidden only gives ToGroundHeight, ground
            // hidden only gives MakeHeight, and both hidden gives None.
            DimType DimType = DimType.None;
            if (!ceHideHole.Checked && !ceHideGroud.Checked)
            {
                DimType = DimType.All;
            }
            else if (ceHideHole.Checked && !ceHideGroud.Checked)
            {
                DimType = DimType.ToGroundHeight;
            }
            else if (!ceHideHole.Checked && ceHideGroud.Checked)
            {
                DimType = DimType.MakeHeight;
            }
            // Nothing is applied while either height box is blank.
            if (edtHoleHeight.Text.Trim() == "" || teHandleHeight.Text.Trim() == "")
                return;
            // Height above ground must lie between the top of the bottom bar and the bottom of the
            // top bar. When out of range, it is reset to the leaf's mid-height, and the hole
            // height is shifted by the same difference. For example, ActualHeight 1200 and P1A.Y
            // 100 give 700.
            if (double.Parse(teHandleHeight.Text.Trim()) < _Leaf.BottomBar.Top)
            {
                _SetCheckItemStatus();
                XtraMessageBox.Show("执手高度不得低于底边", Program.Vendor);
                // Handlers stay detached while the corrected texts are written, so the correction
                // does not start a second round of checks.
                changeflag = false;
                // The reset value is written with default formatting, not "0.##", so it may show
                // more decimals than the other box.
                teHandleHeight.Text = (_Leaf.ActualHeight / 2 + _Leaf.P1A.Y).ToString();
                double a = MyMath.Round(double.Parse(teHandleHeight.Text.Trim()) - p_teHandleHeight, 2);
                edtHoleHeight.Text = (double.Parse(edtHoleHeight.Text.Trim()) + a).ToString("0.##");
                p_teHandleHeight = double.Parse(teHandleHeight.Text.Trim());
                p_edtHoleHeight = double.Parse(edtHoleHeight.Text.Trim());
                SetCheckItemStatus();
            }
            // The upper bound check runs after the lower one on the possibly corrected value,
            // using the same reset rule.
            if (double.Parse(teHandleHeight.Text.Trim()) > _Leaf.TopBar.Bottom)
            {
                _SetCheckItemStatus();
                XtraMessageBox.Show("执手高度不得超过顶边", Program.Vendor);
                changeflag = false;
                teHandleHeight.Text = (_Leaf.ActualHeight / 2 + _Leaf.P1A.Y).ToString();
                double a = double.Parse(teHandleHeight.Text.Trim()) - p_teHandleHeight;
                edtHoleHeight.Text = (double.Parse(edtHoleHeight.Text.Trim()) + a).ToString("0.##");
                p_edtHoleHeight = double.Parse(edtHoleHeight.Text.Trim());
                p_teHandleHeight = double.Parse(teHandleHeight.Text.Trim());
                SetCheckItemStatus();
            }
            // Restored before applying, so the next normal height edit applies again.
            changeflag = true;
            // The box texts are parsed again here, so any correction made above is what reaches
            // the model.
            this.OnModifyCompleted(handleDirection, HandleVisible, double.Parse(edtHoleHeight.Text.Trim()), double.Parse(teHandleHeight.Text.Trim()), ceSyncModifyHandle.Checked, handleShape, DimType);
        }
        /// <summary>
        /// Desc:参数应用到画布上
        /// </summary>
        /// <param name="handleDirection">执手方向</param>
        /// <param name="newHideHandle">执手显示情况</param>
        /// <param name="newHandleHeight">高度</param>
        /// <param name="newHandleHeightToGround">离地</param>
        /// <param name="isSyncModify">是否批量修改</param>
        /// <param name="newHandleShape">执手造型</param>
        /// <param name="newDimType">标注类型</param>
        private void OnModifyCompleted(HandleAlignment handleDirection, HandleVisible newHideHandle, double newHandleHeight, double newHandleHeightToGround, bool isSyncModify,
            HandleShape newHandleShape, DimType newDimType)
        {
            // The previous visibility is fixed at None, so any value other than None by itself
            // counts as a change in the test below.
            var oldHideHandle = HandleVisible.None;
            if (_screenLeaf == null || _screenLeaf.ScreenLeafs == null || _screenLeaf.ScreenLeafs.Count == 0) return;
            ScreenLeaf oldLeafProperty = _screenLeaf.ScreenLeafs.FirstOrDefault();
            // Heights count as changed only when they differ at one decimal. For example, 1000.04
            // and 1000.0 both format as "1000", so the custom height is not overwritten.
            var isNotEqualHandleHeight = newHandleHeight.ToString("0.#") != oldLeafProperty.HandleHeight.ToString("0.#");
            var isNotEqualHandleHeightToGround = newHandleHeightToGround.ToString("0.#") != oldLeafProperty.HandleHeightToGround.ToString("0.#");
            // With sync on, the block always runs, even when no field changed.
            if (oldLeafProperty.HandleDirection != handleDirection ||
                oldHideHandle != newHideHandle ||
                isNotEqualHandleHeight ||
                isNotEqualHandleHeightToGround ||
                isSyncModify ||
                oldLeafProperty.HandleShape != newHandleShape ||
                oldLeafProperty.DimType != newDimType
                )
            {
                // First leaf shows its handle for All or Right, and the second for All or Left, so
                // None hides both.
                _screenLeaf.ScreenLeafs[0].HideHandle = !(newHideHandle == HandleVisible.All || newHideHandle == HandleVisible.Right);
                _screenLeaf.ScreenLeafs[1].HideHandle = !(newHideHandle == HandleVisible.All || newHideHandle == HandleVisible.Left);
                _screenLeaf.ScreenLeafs.ForEach(l =>
                {
                    l.HandleDirection = handleDirection;
                    if (isNotEqualHandleHeight) l.CustomHandleHeight = newHandleHeight;
                    if (isNotEqualHandleHeightToGround) l.HandleHeightToGround = newHandleHeightToGround;
                    l.DimType = newDimType;
                    // Each leaf's frame is recalculated after its handle fields change.
                    l.DockingFrame.ReCalcFrame();
                });
                // Leaves sharing the first leaf's height also get the new height values, but only
                // those that changed at one decimal. Their direction and dimension type are left
                // as they were.
                if (isSyncModify)
                {
                    oldLeafProperty.SameHeightLeavs.ToList().ForEach(lf =>
                    {
                        if (isNotEqualHandleHeight) lf.CustomHandleHeight = newHandleHeight;
                        if (isNotEqualHandleHeightToGround) lf.HandleHeightToGround = newHandleHeightToGround;
                    });
                }
                // A push handle always places the first leaf's handle on the right and the second
                // leaf's on the left.
                if (newHandleShape == HandleShape.PushHandle)
                {
                    _screenLeaf.ScreenLeafs[0].HandlePosition = HandleVisible.Right;
                    _screenLeaf.ScreenLeafs[1].HandlePosition = HandleVisible.Left;
                }
            }
            RaisePropertyChanged();
        }
        /// <summary>
        /// 双扇有压线设置
        /// </summary>
        private void ckHasBead_CheckedChanged(object sender, EventArgs e)
        {
            if (_screenLeaf == null) return;
            // The bead flag is set on both leaves of every selected double object, not only the
            // one shown.
            m_canvas.Model.SelectedObjects.OfType<DoubleScreenLeaf>().ToList().ForEach(leaf =>
            {
                leaf.ScreenLeafs.ForEach(l => l.HasBead = ckHasBead.Checked);
            });
            RaisePropertyChanged();
        }
        /// <summary>
        /// 主动扇
        /// </summary>
        private void rgActiveLeaf_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_screenLeaf == null) return;
            // The selected index is used as the ActiveSide value, which relies on the items being
            // added in enum order starting at 0.
            var newActiveSide = (ActiveSide)rgActiveLeaf.SelectedIndex;
            _screenLeaf.ActiveSide = newActiveSide;
            RaisePropertyChanged();
        }

        /// <summary>
        /// Does nothing when no one has subscribed.
        /// </summary>
        private void RaisePropertyChanged()
        {
            PropertyChanged?.Invoke();
        }
        /// <summary>
        /// 带纱框
        /// </summary>
        private void ckHasOuterFrame_CheckedChanged(object sender, EventArgs e)
        {
            if (_screenLeaf == null) return;
            var leaves = m_canvas.Model.SelectedObjects.OfType<DoubleScreenLeaf>().ToList();
            leaves.ForEach(leaf =>
            {
                // Stored as the manual choice so that it takes precedence over the computed
                // HasOuterFrame. Every selected double object is then grown to its container so
                // the new frame takes effect.
                leaf.HasOuterFrameManual = ckHasOuterFrame.Checked;
                leaf.GrowToContainer();
            });
            RaisePropertyChanged();
        }
    }
}
