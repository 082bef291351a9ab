/*
 * Property panel for mullions on the canvas. SetMenu binds it to a drawn object and its canvas,
 * fills the check boxes and the alignment radio group from that mullion, and decides which rows
 * show. While it fills them, _SetCheckItemStatus detaches the value-changed handlers and
 * SetCheckItemStatus reattaches them, so loading values never writes back to the model. Once
 * attached, the check-box handlers copy the new value to every Mullion in the canvas selection,
 * while the alignment handler changes only the bound mullion; each then raises PropertyChanged.
 * Expanding or collapsing the nav-bar group resizes the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo;
using Canvas.MyDrawTools;

namespace Canvas.DrawToolMenu
{
    [PropertyMenuAttribute(RelatedObject = typeof(Mullion))]
    public class MullionMenu : UserControl, IPropertyMenu
    {
        #region 控件
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit ceBilateralSeal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarGroup nbgConnectType_yx;
        private DevExpress.XtraEditors.RadioGroup rgAlign;
        private DevExpress.XtraNavBar.NavBarSeparatorItem navBarSeparatorItem1;
        private DevExpress.XtraEditors.CheckEdit ceIsBackerMullion;
        private DevExpress.XtraLayout.LayoutControlItem lciIsBackerMullion;
        private DevExpress.XtraEditors.CheckEdit ceBackerMullionBottom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        #endregion

        #region 属性
        /// <summary>
        /// Both start as placeholders that SetMenu replaces. _mullion becomes null when SetMenu
        /// receives anything other than a Mullion, and every handler then returns without changes.
        /// </summary>
        private Mullion _mullion = new Mullion();
        private CanvasCtrl m_canvas = new CanvasCtrl();
        #endregion

        #region 事件
        /// <summary>
        /// Raised with no arguments after a handler has written a value to the model.
        /// </summary>
        public event Action PropertyChanged;
        #endregion

        #region 构造函数
        public MullionMenu()
        {
            InitializeComponent();

            // These five items last only until the first SetMenu, which clears the list and adds
            // three items suited to the mullion's orientation.
            rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("Center", "居中对齐"));
            rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("SmallSide", "左边对齐"));
            rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("LargeSide", "右边对齐"));
            //横向挺
            rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("LargeSide", "上边对齐"));
            rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("SmallSide", "下边对齐"));
        }
        #endregion

        #region 函数
        /// <summary>
        /// 含有拱形中梃不显示中梃到底属性
        /// </summary>
        private void FrameArcNoceBilateralSeal()
        {
            // Starts true and is cleared if any selected mullion docks in a FrameJoinedArc2, so
            // one such mullion in a multi-selection hides the seal row for all of them.
            bool hasceBilateralSeal = true;
            m_canvas.Model.SelectedObjects.OfType<Mullion>().ToList().ForEach(m => {   //多选处理
                if (m.DockingFrame is FrameJoinedArc2)
                {
                    hasceBilateralSeal = false;
                }
            });
            if (!hasceBilateralSeal)
            {
                this.layoutControl1.BeginUpdate();
                this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // With the seal row hidden, the backer box moves to the seal box's top-row
                // position and takes its tab index 6.
                this.ceIsBackerMullion.Location = new System.Drawing.Point(2, 7);
                this.ceIsBackerMullion.TabIndex = 6;
                this.layoutControl1.Root = this.layoutControlGroup1;
                this.layoutControl1.EndUpdate();
                this.layoutControl1.ResumeLayout();
            }
        }
        #endregion
        /// <summary>
        /// Detaches the four value-changed handlers; call it before setting control values in code.
        /// Pair it with SetCheckItemStatus: removing an absent handler does nothing, but adding one
        /// twice makes it run twice per change.
        /// </summary>
        public void _SetCheckItemStatus()
        {
            ceBilateralSeal.CheckedChanged -= ceBilateralSeal_CheckedChanged;
            rgAlign.SelectedIndexChanged -= rgAlign_SelectedIndexChanged;
            ceIsBackerMullion.CheckedChanged -= ceIsBackerMullion_CheckedChanged;
            ceBackerMullionBottom.CheckStateChanged -= ceBackerMullionBottom_CheckedChanged;
        }
        /// <summary>
        /// Reattaches the four handlers; SetMenu calls it only after all values are loaded.
        /// </summary>
        public void SetCheckItemStatus()
        {
            ceBilateralSeal.CheckedChanged += ceBilateralSeal_CheckedChanged;
            rgAlign.SelectedIndexChanged += rgAlign_SelectedIndexChanged;
            ceIsBackerMullion.CheckedChanged += ceIsBackerMullion_CheckedChanged;
            ceBackerMullionBottom.CheckStateChanged += ceBackerMullionBottom_CheckedChanged;
        }
        #region 接口函数
        public void SetMenu(IDrawObject obj, CanvasCtrl canvas)
        {
            m_canvas = canvas;
            // Handlers stay detached until SetCheckItemStatus below, so the assignments in between
            // leave the model untouched.
            this._SetCheckItemStatus();
            Mullion mullion = obj as Mullion;
            _mullion = mullion;

            if (mullion != null)
            {
                // The seal row shows only when the mullion runs from its docking frame's bottom
                // bar to its top bar, that is, when ContainerP1Bar is BottomBar and ContainerP2Bar
                // is TopBar.
                this.layoutControlItem3.Visibility = _mullion.ContainerP1Bar == _mullion.DockingFrame.BottomBar 
                    && _mullion.ContainerP2Bar == _mullion.DockingFrame.TopBar ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lciIsBackerMullion.Visibility = Program.CurrentUserEntity.Parameters.cc_autoSetBackerMullionProfile
                    ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;    //自动匹配加强挺配置时不显示

                ceBilateralSeal.Checked = mullion.IsBilateralSeal;
                ceIsBackerMullion.Checked = mullion.IsBackerMullion;
                this.ceBackerMullionBottom.Checked = mullion.IsBackerMullionBottom;
                    // Item values are BarAlignment names, so the EditValue assignment below
                    // selects an item by the enum's ToString. Horizontal mullions list LargeSide
                    // before SmallSide; vertical ones list SmallSide first.
                    rgAlign.Properties.Items.Clear();
                    if (_mullion.IsHorizontal())
                    {
                        rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("Center", "居中对齐"));
                        rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("LargeSide", "上边对齐"));
                        rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("SmallSide", "下边对齐"));
                    }
                    else
                    {
                        rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("Center", "居中对齐"));
                        rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("SmallSide", "左边对齐"));
                        rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("LargeSide", "右边对齐"));
                    }
                rgAlign.EditValue = _mullion.PositionAlignment.ToString();
            }

            // The alignment group and its nav bar are hidden only when cc_vipCustomer equals 8;
            // any other value shows them.
            this.nbgConnectType_yx.Visible = this.navBarControl1.Visible = Program.CurrentUserEntity.Parameters.cc_vipCustomer == 8 ? false : true;
            SetCheckItemStatus();
            // This runs after the visibility above, so it can hide the check box for this
            // selection; the next SetMenu sets its visibility again.
            this.FrameArcNoceBilateralSeal();
        }
        #region 卷起计算
        private int _getNavBarGroupHeight(DevExpress.XtraNavBar.NavBarGroup navBarGroup)
        {
            // Returns 42 for a collapsed group, otherwise 42 plus the content height, using the
            // radio group's height instead of the container's for the alignment group. Example:
            // with rgAlign at 42 the group gives 84 expanded, and CalculateHeight yields 42 + 19 +
            // 19 + 17 = 97 when it is collapsed.
            if (navBarGroup.Expanded)
            {
                if (this.nbgConnectType_yx == navBarGroup)
                {
                    return this.rgAlign.Height + 42;
                }
                return navBarGroup.ControlContainer.Height + 42;
            }
            else
            {
                return 42;
            }
        }
        /// <summary>
        /// The group under the two check-box rows, with the layout's padding: 5 above the rows and
        /// 2 above and below each of the three items. Example: 84 plus 19 and 19 plus 17 gives 139.
        /// </summary>
        private void CalculateHeight()
        {
            int height = 0;
            height += _getNavBarGroupHeight(this.nbgConnectType_yx);
            height += this.ceBilateralSeal.Height;
            height += this.ceIsBackerMullion.Height;
            height += 5 + 3 * 4;
            this.Height = height;
        }
        #endregion
        #endregion
        #region Events

        private void ceBilateralSeal_CheckedChanged(object sender, EventArgs e)
        {
            // Returns here when SetMenu was given a non-Mullion.
            if (_mullion == null)
            {
                return;
            }

                // Applies the box to every selected mullion, not just the bound one. Each endpoint
                // keeps its X and takes its Y from the bar it ends at, falling back to the docking
                // frame's BottomBar for P1 and TopBar for P2 when no container bar is set.
                // Checking swaps which edge, TopA or BottomA, each end uses. P and PA are both set
                // before GrowToContainer runs.
                m_canvas.Model.SelectedObjects.OfType<Mullion>().ToList().ForEach(m => {   //多选处理
                    m.IsBilateralSeal = ceBilateralSeal.Checked;
                    if (!m.IsBilateralSeal)
                    {
                        m.P1 = m.P1A = new UnitPoint(m.P1.X, (m.ContainerP1Bar ?? m.DockingFrame.BottomBar).TopA);
                        m.P2 = m.P2A = new UnitPoint(m.P2.X, (m.ContainerP2Bar ?? m.DockingFrame.TopBar).BottomA);
                    }
                    else
                    {
                        m.P1 = m.P1A = new UnitPoint(m.P1.X, (m.ContainerP1Bar ?? m.DockingFrame.BottomBar).BottomA);
                        m.P2 = m.P2A = new UnitPoint(m.P2.X, (m.ContainerP2Bar ?? m.DockingFrame.TopBar).TopA);
                    }
                    m.GrowToContainer();
                    // The bottom handler is detached while this value is shown, so the selected
                    // mullions' bottom flags are left as they are.
                    this.ceBackerMullionBottom.CheckStateChanged -= ceBackerMullionBottom_CheckedChanged;
                    // Refreshed once per mullion, so after the loop the box shows the last
                    // selected mullion's bottom flag.
                    this.ceBackerMullionBottom.Checked = m.IsBackerMullionBottom;
                    this.ceBackerMullionBottom.CheckStateChanged += ceBackerMullionBottom_CheckedChanged;
                });
                RaisePropertyChanged();
        }

        private void ceBackerMullionBottom_CheckedChanged(object sender, EventArgs e)
        {
            if (_mullion == null)
            {
                return;
            }

                // Copies the flag to every selected mullion and regrows each one to its container.
                m_canvas.Model.SelectedObjects.OfType<Mullion>().ToList().ForEach(m =>
                {   //多选处理
                    m.IsBackerMullionBottom = this.ceBackerMullionBottom.Checked;
                    m.GrowToContainer();
                    // The seal handler is detached while this value is shown, so seal flags and
                    // endpoints of the selected mullions are left as they are.
                    ceBilateralSeal.CheckedChanged -= ceBilateralSeal_CheckedChanged;
                    // As with the bottom box above, the seal box ends up showing the last selected
                    // mullion's value.
                    ceBilateralSeal.Checked = m.IsBilateralSeal;
                    ceBilateralSeal.CheckedChanged += ceBilateralSeal_CheckedChanged;
                });
                RaisePropertyChanged();
        }

        /// <summary>
        /// 是否加强挺 
        /// </summary>
        private void ceIsBackerMullion_CheckedChanged(object sender, EventArgs e)
        {
            if (_mullion == null)
            {
                return;
            }
            // Only the flag is copied to each selected mullion; no endpoints are recomputed and
            // GrowToContainer is not called.
            m_canvas.Model.SelectedObjects.OfType<Mullion>().ToList().ForEach(m =>
            {   //多选处理
                m.IsBackerMullion = this.ceIsBackerMullion.Checked;
            });
            RaisePropertyChanged();
        }

        /// <summary>
        /// Expanding and collapsing both recompute the control's height from the group's new state.
        /// </summary>
        private void navBarControl1_GroupCollapsed(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            this.CalculateHeight();
        }

        private void navBarControl1_GroupExpanded(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            this.CalculateHeight();
        }
        #endregion

        #region 画图
        private void RaisePropertyChanged()
        {
            // With no subscriber this does nothing.
            if (PropertyChanged != null)
            {
                this.PropertyChanged();
            }
        } 
        #endregion

        private void rgAlign_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_mullion == null)
            {
                return;
            }
            // Reads the selected item's value string and parses it as a BarAlignment name. Unlike
            // the check boxes, this changes only the bound mullion, not the whole selection.
            BarAlignment barAlignment = rgAlign.Properties.Items[rgAlign.SelectedIndex].Value.ToString().GetEnumByName<BarAlignment>();
            _mullion.PositionAlignment = barAlignment;
            RaisePropertyChanged();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing is true, then lets the base
            // class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the seal box and the radio group get handlers here, so until the first SetMenu the
        /// other two boxes change nothing. The nav bar's expand and collapse events drive
        /// CalculateHeight.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ceBackerMullionBottom = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsBackerMullion = new DevExpress.XtraEditors.CheckEdit();
            this.ceBilateralSeal = new DevExpress.XtraEditors.CheckEdit();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgConnectType_yx = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgAlign = new DevExpress.XtraEditors.RadioGroup();
            this.navBarSeparatorItem1 = new DevExpress.XtraNavBar.NavBarSeparatorItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIsBackerMullion = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceBackerMullionBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsBackerMullion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBilateralSeal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgAlign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsBackerMullion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ceBackerMullionBottom);
            this.layoutControl1.Controls.Add(this.ceIsBackerMullion);
            this.layoutControl1.Controls.Add(this.ceBilateralSeal);
            this.layoutControl1.Controls.Add(this.navBarControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(686, 264, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(252, 815);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ceBackerMullionBottom
            // 
            this.ceBackerMullionBottom.Location = new System.Drawing.Point(128, 7);
            this.ceBackerMullionBottom.Name = "ceBackerMullionBottom";
            this.ceBackerMullionBottom.Properties.Caption = "下边到底";
            this.ceBackerMullionBottom.Size = new System.Drawing.Size(122, 19);
            this.ceBackerMullionBottom.StyleController = this.layoutControl1;
            this.ceBackerMullionBottom.TabIndex = 8;
            // 
            // ceIsBackerMullion
            // 
            this.ceIsBackerMullion.Location = new System.Drawing.Point(2, 30);
            this.ceIsBackerMullion.Name = "ceIsBackerMullion";
            this.ceIsBackerMullion.Properties.Caption = "加强挺";
            this.ceIsBackerMullion.Size = new System.Drawing.Size(248, 19);
            this.ceIsBackerMullion.StyleController = this.layoutControl1;
            this.ceIsBackerMullion.TabIndex = 7;
            // 
            // ceBilateralSeal
            // 
            this.ceBilateralSeal.Location = new System.Drawing.Point(2, 7);
            this.ceBilateralSeal.Name = "ceBilateralSeal";
            this.ceBilateralSeal.Properties.Caption = "中柱到底";
            this.ceBilateralSeal.Size = new System.Drawing.Size(122, 19);
            this.ceBilateralSeal.StyleController = this.layoutControl1;
            this.ceBilateralSeal.TabIndex = 6;
            this.ceBilateralSeal.CheckedChanged += new System.EventHandler(this.ceBilateralSeal_CheckedChanged);
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.nbgConnectType_yx;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgConnectType_yx});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarSeparatorItem1});
            this.navBarControl1.Location = new System.Drawing.Point(2, 53);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 248;
            this.navBarControl1.Size = new System.Drawing.Size(248, 760);
            this.navBarControl1.TabIndex = 4;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.GroupExpanded += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl1_GroupExpanded);
            this.navBarControl1.GroupCollapsed += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl1_GroupCollapsed);
            // 
            // nbgConnectType_yx
            // 
            this.nbgConnectType_yx.Caption = "标线与中柱对齐位置";
            this.nbgConnectType_yx.ControlContainer = this.navBarGroupControlContainer4;
            this.nbgConnectType_yx.Expanded = true;
            this.nbgConnectType_yx.GroupClientHeight = 46;
            this.nbgConnectType_yx.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgConnectType_yx.Name = "nbgConnectType_yx";
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer4.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer4.Controls.Add(this.rgAlign);
            this.navBarGroupControlContainer4.Margin = new System.Windows.Forms.Padding(2);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            this.navBarGroupControlContainer4.Size = new System.Drawing.Size(240, 42);
            this.navBarGroupControlContainer4.TabIndex = 3;
            // 
            // rgAlign
            // 
            this.rgAlign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgAlign.Location = new System.Drawing.Point(0, 0);
            this.rgAlign.Name = "rgAlign";
            this.rgAlign.Properties.Columns = 3;
            this.rgAlign.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Column;
            this.rgAlign.Size = new System.Drawing.Size(240, 42);
            this.rgAlign.TabIndex = 0;
            this.rgAlign.SelectedIndexChanged += new System.EventHandler(this.rgAlign_SelectedIndexChanged);
            // 
            // navBarSeparatorItem1
            // 
            this.navBarSeparatorItem1.CanDrag = false;
            this.navBarSeparatorItem1.Enabled = false;
            this.navBarSeparatorItem1.Hint = null;
            this.navBarSeparatorItem1.LargeImageIndex = 0;
            this.navBarSeparatorItem1.LargeImageSize = new System.Drawing.Size(0, 0);
            this.navBarSeparatorItem1.Name = "navBarSeparatorItem1";
            this.navBarSeparatorItem1.SmallImageIndex = 0;
            this.navBarSeparatorItem1.SmallImageSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.lciIsBackerMullion,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(252, 815);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.navBarControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(14, 14);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(252, 764);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ceBilateralSeal;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(126, 23);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lciIsBackerMullion
            // 
            this.lciIsBackerMullion.Control = this.ceIsBackerMullion;
            this.lciIsBackerMullion.Location = new System.Drawing.Point(0, 23);
            this.lciIsBackerMullion.Name = "lciIsBackerMullion";
            this.lciIsBackerMullion.Size = new System.Drawing.Size(252, 23);
            this.lciIsBackerMullion.TextSize = new System.Drawing.Size(0, 0);
            this.lciIsBackerMullion.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ceBackerMullionBottom;
            this.layoutControlItem2.Location = new System.Drawing.Point(126, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(126, 23);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // MullionMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "MullionMenu";
            this.Size = new System.Drawing.Size(252, 815);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceBackerMullionBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsBackerMullion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBilateralSeal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgAlign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsBackerMullion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
