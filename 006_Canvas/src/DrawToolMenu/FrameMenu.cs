/*
 * Binds a Frame drawing object to a side panel of DevExpress editors, so that each edit writes
 * straight back into the frame and then raises PropertyChanged. The constructor fills the radio
 * groups from enum lists and tags the corner boxes. Each time SetMenu is called, it detaches every
 * handler, copies the frame's values into the editors, adapts the visible groups to the frame's
 * subtype, and then re-attaches the handlers. Because of that order, loading values never writes
 * back into the frame. The handlers share the _frame field and cast it to FrameCorner,
 * FrameQuadrangle, FrameArc or FrameJoinedArc2 when an edit only applies to that subtype.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Canvas.DrawTools;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting.Native;
using CydeTo.DataTools;
using CydeTo.Extensions;
using Canvas.MyDrawTools;
using CydeTo;

namespace Canvas.DrawToolMenu
{
    [PropertyMenu(RelatedObject = typeof(Frame))]
    public  partial class FrameMenu : UserControl, IPropertyMenu
    {
       
        /// <summary>
        /// The frame that all handlers edit; SetMenu replaces it, and it becomes null there when
        /// the object passed in is not a Frame, which is why every handler checks for null first.
        /// </summary>
        Frame _frame = new Frame();
        List<Glass> Glasss = new List<Glass>();

        /// <summary>
        /// Raised with no arguments after each change that the handlers make to _frame.
        /// </summary>
        public event Action PropertyChanged;


        public FrameMenu()
        {
            InitializeComponent();
            // Each radio item is built with the enum entry's Key as its value and its Value as the
            // caption, so the filters below compare captions, except for rgAlign, which filters on
            // the key name.
            EnumConvertorHelper.ToList(typeof(FrameInstall)).ForEach(l =>
            {
                rgInstallType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(l.Key, l.Value));
            });

            // The vertical dimension group leaves out the entries whose caption is "上" or "下", and
            // the horizontal group below leaves out "左" and "右", so each group offers only the
            // positions that fit its direction.
            EnumConvertorHelper.ToList(typeof(DimPosition)).Where(d => d.Value != "上" && d.Value != "下").ToList().ForEach(l =>
            {
                rgVerticalDimPos.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(l.Key, l.Value));
            });

            EnumConvertorHelper.ToList(typeof(DimPosition)).Where(d => d.Value != "左" && d.Value != "右").ToList().ForEach(l =>
            {
                rgHorizontalDimPos.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(l.Key, l.Value));
            });

            // The connect types are sorted by the enum value read back from each caption, so the
            // list follows the enum's numeric order and not the order ToList returns.
            EnumConvertorHelper.ToList(typeof(BarJoinType)).OrderBy(b => EnumConvertorHelper.GetEnum<BarJoinType>(b.Value, false)).ToList().ForEach(l =>
                {
                    // These two captions are skipped, so these join types can never be picked from
                    // this panel.
                    if (l.Value == "勾企竖通" || l.Value == "右勾企竖通")
                    {
                        return;
                    }
                    rgConnectType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(l.Key, l.Value));
                });

            EnumConvertorHelper.ToList(typeof(QuaDrangleBarJoinType)).ForEach(l =>
            {
                if (l.Value != "低点平切")
                {
                    rgQuaDrangleBarJoinType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(l.Key, l.Value));
                }
            });

            // The entry whose key is LvShenPro is never offered; SetMenu rebuilds this list with
            // the same filter before trimming it.
            EnumConvertorHelper.ToList(typeof(FrameAlignment)).Where(b=>b.Key.ToString()!="LvShenPro").ToList().ForEach(l =>
            {
                rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(l.Key, l.Value));
            });

            // MissingCorner_ItemClick reads the corner back from Tag, so every corner box needs
            // its Tag set before its handler can run.
            ceLeftTop.Tag = MissingCorner.LeftTop;
            ceLeftBottom.Tag = MissingCorner.LeftBottom;
            ceRightTop.Tag = MissingCorner.RightTop;
            ceRightBottom.Tag = MissingCorner.RightBottom;

            // Both behind-wall rows for the up and down bars are shown only when the current
            // user's cc_vipCustomer is one of the two values listed; otherwise they stay hidden as
            // in the designer.
            lciDownBarBehindWall.Visibility = lciUpBarBehindWall.Visibility = CydeTo.Program.CurrentUserEntity.Parameters.cc_vipCustomer == 10 || CydeTo.Program.CurrentUserEntity.Parameters.cc_vipCustomer == 17 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        /// <summary>
        /// Replaced by the canvas passed to SetMenu.
        /// </summary>
        CanvasCtrl m_canvas = new CanvasCtrl();

        /// <summary>
        /// Detaches every edit handler so that SetMenu can set editor values without writing them
        /// back into the frame. Removing a handler that is not attached does nothing, so this is
        /// safe to call before the first SetCheckItemStatus.
        /// </summary>
        public void _SetCheckItemStatus()
        {
            this.ceIfVerticalFirstFrame.CheckedChanged -= new System.EventHandler(this.ceIfVerticalFirstFrame_CheckedChanged);
            this.ceHasBottomBar.CheckedChanged -= new System.EventHandler(this.ceHasBottomBar_CheckedChanged);
            this.ceHasTopBar.CheckedChanged -= new System.EventHandler(this.ceHasTopBar_CheckedChanged);
            this.rgInstallType.SelectedIndexChanged -= new System.EventHandler(this.rgInstallType_SelectedIndexChanged);
            this.rgConnectType.SelectedIndexChanged -= new System.EventHandler(this.rgConnectType_SelectedIndexChanged);
            this.rgQuaDrangleBarJoinType.SelectedIndexChanged -= new System.EventHandler(this.rgQuaDrangleBarJoinType_SelectedIndexChanged);
            this.rgAlign.SelectedIndexChanged -= new System.EventHandler(this.rgAlign_SelectedIndexChanged);
            this.ceLeftTop.CheckedChanged -= new System.EventHandler(this.MissingCorner_ItemClick);
            this.ceLeftBottom.CheckedChanged -= new System.EventHandler(this.MissingCorner_ItemClick);
            this.ceRightTop.CheckedChanged -= new System.EventHandler(this.MissingCorner_ItemClick);
            this.ceRightBottom.CheckedChanged -= new System.EventHandler(this.MissingCorner_ItemClick);
            this.rgHorizontalDimPos.SelectedIndexChanged -= new System.EventHandler(this.rgHorizontalDimPos_SelectedIndexChanged);
            this.rgVerticalDimPos.SelectedIndexChanged -= new System.EventHandler(this.rgVerticalDimPos_SelectedIndexChanged);
            this.teInnerLen.LostFocus -= new System.EventHandler(this.teInnerLen_TextChanged);
            this.cbeCount.SelectedIndexChanged -= new System.EventHandler(this.cbeCount_SelectedIndexChanged);
            this.teMullionDistance.LostFocus -= new System.EventHandler(this.teMullionDistance_TextChanged);
            ceDownbarBehindWall.CheckedChanged -= CeDownbarBehindWallOnCheckedChanged;
            ceUpbarBehindWall.CheckedChanged -= CeUpbarBehindWallOnCheckedChanged;
            ceLeftbarBehindWall.CheckedChanged -= ceLeftbarBehindWall_Click;
            ceRightbarBehindWall.CheckedChanged -= ceRightbarBehindWall_Click;
        }
        /// <summary>
        /// Attaches every edit handler once. Some of these handlers are also wired in
        /// InitializeComponent, so the detach in _SetCheckItemStatus must run first, or those
        /// handlers would fire twice per edit. SetMenu keeps the two calls paired.
        /// </summary>
        public void SetCheckItemStatus()
        {
            this.ceIfVerticalFirstFrame.CheckedChanged += new System.EventHandler(this.ceIfVerticalFirstFrame_CheckedChanged);
            this.ceHasBottomBar.CheckedChanged += new System.EventHandler(this.ceHasBottomBar_CheckedChanged);
            this.ceHasTopBar.CheckedChanged += new System.EventHandler(this.ceHasTopBar_CheckedChanged);
            this.rgInstallType.SelectedIndexChanged += new System.EventHandler(this.rgInstallType_SelectedIndexChanged);
            this.rgConnectType.SelectedIndexChanged += new System.EventHandler(this.rgConnectType_SelectedIndexChanged);
            this.rgQuaDrangleBarJoinType.SelectedIndexChanged += new System.EventHandler(this.rgQuaDrangleBarJoinType_SelectedIndexChanged);
            this.rgAlign.SelectedIndexChanged += new System.EventHandler(this.rgAlign_SelectedIndexChanged);
            this.ceLeftTop.CheckedChanged += new System.EventHandler(this.MissingCorner_ItemClick);
            this.ceLeftBottom.CheckedChanged += new System.EventHandler(this.MissingCorner_ItemClick);
            this.ceRightTop.CheckedChanged += new System.EventHandler(this.MissingCorner_ItemClick);
            this.ceRightBottom.CheckedChanged += new System.EventHandler(this.MissingCorner_ItemClick);
            this.rgHorizontalDimPos.SelectedIndexChanged += new System.EventHandler(this.rgHorizontalDimPos_SelectedIndexChanged);
            this.rgVerticalDimPos.SelectedIndexChanged += new System.EventHandler(this.rgVerticalDimPos_SelectedIndexChanged);
            this.teInnerLen.LostFocus += new System.EventHandler(this.teInnerLen_TextChanged);
            this.cbeCount.SelectedIndexChanged += new System.EventHandler(this.cbeCount_SelectedIndexChanged);
            this.teMullionDistance.LostFocus += new System.EventHandler(this.teMullionDistance_TextChanged);
            ceDownbarBehindWall.CheckedChanged += CeDownbarBehindWallOnCheckedChanged;
            ceUpbarBehindWall.CheckedChanged += CeUpbarBehindWallOnCheckedChanged;
            ceLeftbarBehindWall.CheckedChanged += ceLeftbarBehindWall_Click;
            ceRightbarBehindWall.CheckedChanged += ceRightbarBehindWall_Click;
        }

        /// <summary>
        /// Loads obj into the panel. The steps in between run with all handlers detached. If obj is
        /// not a Frame, _frame becomes null and the editors keep their old values.
        /// </summary>
        public void SetMenu(IDrawObject obj, CanvasCtrl canvas)
        {
            this.m_canvas = canvas;
            this._SetCheckItemStatus();
            var frm = obj as Frame;
            _frame = frm;
            if (frm != null)
            {
                // The "带顶框" row only appears when the frame has something above it, either a
                // TopFrame or a TopCoupleObject.
                lciHasTopBar.Visibility = (frm.TopFrame != null || frm.TopCoupleObject != null) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                 
                // The base-plane box is checked when the frame's top-view angle equals zero within
                // MyMath.IsEqual's tolerance.
                ceIfVerticalFirstFrame.Checked = CydeTo.MathUtil.MyMath.IsEqual(frm.FirstFrameAngleForTopView, 0d);
                ceHasBottomBar.Checked = frm.HasBottomBar;
                ceHasTopBar.Checked = frm.HasTopBar;

                rgInstallType.EditValue = frm.FrameInstallUser;
                
                rgVerticalDimPos.EditValue = frm.VerticalDimPos;
                rgHorizontalDimPos.EditValue = frm.HorizontalDimPos;
                rgConnectType.EditValue = frm.UserBarJoinType;
                // The alignment list is rebuilt for every frame before two entries are removed, so
                // the removals always start from the full filtered list. That list needs at least
                // four entries.
                rgAlign.Properties.Items.Clear();
                EnumConvertorHelper.ToList(typeof(FrameAlignment)).Where(b=>b.Key.ToString()!="LvShenPro").ToList().ForEach(l =>
                {
                    rgAlign.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(l.Key, l.Value));
                });
                if (frm.DockingFrame != null)
                {
                    // A docked frame loses the first two entries: both calls remove index 0,
                    // because the list shifts after the first removal.
                    rgAlign.Properties.Items.RemoveAt(0);
                    rgAlign.Properties.Items.RemoveAt(0);
                }
                else if (frm.LeftFrame != null || frm.RightFrame != null)
                {
                    // Removing index 2 twice takes out what were the third and fourth entries. For
                    // example, [A,B,C,D,E] becomes [A,B,D,E] and then [A,B,E].
                    rgAlign.Properties.Items.RemoveAt(2);
                    rgAlign.Properties.Items.RemoveAt(2);
                }
                else
                {
                    rgAlign.Properties.Items.RemoveAt(2);
                    rgAlign.Properties.Items.RemoveAt(2);
                }
                // This is set after trimming so that the selection matches an item that is still
                // in the list.
                rgAlign.EditValue = frm.FrameAlignment;
                teBarHole.Text = frm.BarHoleInformation;

                var frmc = frm as FrameCorner;
                if (frmc != null)
                {
                    // A corner box is checked when its corner is either of the frame's two
                    // missing-corner slots, MissingCorner or MissingCornerB.
                    nbgMissingCorner.Visible = true;
                    ceLeftTop.Checked = frmc.MissingCorner == MissingCorner.LeftTop || frmc.MissingCornerB == MissingCorner.LeftTop;
                    ceLeftBottom.Checked = frmc.MissingCorner == MissingCorner.LeftBottom || frmc.MissingCornerB == MissingCorner.LeftBottom;
                    ceRightTop.Checked = frmc.MissingCorner == MissingCorner.RightTop || frmc.MissingCornerB == MissingCorner.RightTop;
                    ceRightBottom.Checked = frmc.MissingCorner == MissingCorner.RightBottom || frmc.MissingCornerB == MissingCorner.RightBottom;
                }
                var frmq = frm as FrameQuadrangle;
                if (frmq != null)
                {
                    nbgQuadrangle.Visible = true;
                    rgQuaDrangleBarJoinType.EditValue = frmq.QuaDrangleBarJoinType;
                }

                var frma = frm as FrameArc;
                if (frma != null)
                {
                    // layoutControlItem6 holds the "带底框" box, which arc frames do not offer.
                    layoutControlItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    layoutControlItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }


                if (frm.Series != null)
                {
                    // The glass tree is only refreshed when the frame has a Series; otherwise it
                    // keeps its previous data source.
                    this.glassTreeView1.SetDataSource(frm.Series.id, frm.ValidGlassItem);
                }

                ceUpbarBehindWall.Checked = frm.UpBarIsBehindWall;
                ceDownbarBehindWall.Checked = frm.DownBarIsBehindWall;
                ceLeftbarBehindWall.Checked = frm.LeftBarIsBehindWall;
                ceRightbarBehindWall.Checked = frm.RightBarIsBehindWall;
            }
            // This re-attaches the handlers even when obj was not a Frame, so the attach and
            // detach calls stay balanced.
            this.SetCheckItemStatus();
        }

        /// <summary>
        /// Returns the pixel height a nav group takes: 42 for the header alone, plus the content
        /// height when the group is expanded. The three radio-group panels measure their radio
        /// group instead of the container. For example, an expanded nbgConnectType whose
        /// rgConnectType is 91 high gives 133.
        /// </summary>
        private int _getNavBarGroupHeight(NavBarGroup navBarGroup)
        {
            if (navBarGroup.Expanded)
            {
                if (this.nbgConnectType == navBarGroup)
                {
                    return this.rgConnectType.Height + 42;
                }
                if (this.nbgConnectType_yx == navBarGroup)
                {
                    return this.rgAlign.Height + 42;
                }
                if (this.nbgInstall == navBarGroup)
                {
                    return this.rgInstallType.Height + 42;
                }
                return navBarGroup.ControlContainer.Height + 42;
            }
            return 42;
        }
        /// <summary>
        /// Sets the panel height to the sum of four nav groups and three check boxes. Other groups
        /// and rows are not counted. It is called on every expand or collapse.
        /// </summary>
        private void CalculateHeight()
        {
            int nHeight = 0;
            nHeight += _getNavBarGroupHeight(nbgDimSet);
            nHeight += _getNavBarGroupHeight(nbgConnectType);
            nHeight += _getNavBarGroupHeight(nbgConnectType_yx);
            nHeight += _getNavBarGroupHeight(nbgInstall);
            nHeight += ceHasBottomBar.Height;
            nHeight += ceHasTopBar.Height;
            nHeight += ceIfVerticalFirstFrame.Height;

            this.Height = nHeight;
        }

        /// <summary>
        /// Adds or removes one missing corner on a FrameCorner. A new corner is 20% of the frame's
        /// total width and height; a 1000 by 1500 frame gets a 200 by 300 cut.
        /// </summary>
        private void MissingCorner_ItemClick(object sender, EventArgs e)
        {
            var item = sender as DevExpress.XtraEditors.CheckEdit;
            if (item == null)
            {
                return;
            }
            bool isItemChecked = item.Checked;
            var frm = _frame as FrameCorner;
            if (frm == null)
            {
                return;
            }
            var mc = (MissingCorner)item.Tag;
            // When the frame refuses another corner, the box is unchecked. Because the handler is
            // attached, that assignment re-enters this method unchecked, and that call runs
            // deleteCorner for the same corner before this call goes on.
            if (isItemChecked
                && !frm.isAbleToAddCorner)
            {
                item.Checked = false;
            }
            else if (isItemChecked)
            {
                frm.addCorner(mc, _frame.TotalWidth * 0.2, _frame.TotalHeight * 0.2);
            }
            else
            {
                frm.deleteCorner(mc);
            }
            // After a check, the horizontal dimension moves to the right when the primary missing
            // corner is at the bottom, and to the left otherwise. A dimension set to None is left
            // alone.
            if (isItemChecked
                && frm.HorizontalDimPos != DimPosition.None)
            {
                frm.HorizontalDimPos = (frm.MissingCorner == MissingCorner.LeftBottom || frm.MissingCorner == MissingCorner.RightBottom) ? DimPosition.Right : DimPosition.Left;
            }
            // The frame is recalculated in all three branches, so the shape matches the new corner
            // set before listeners are told.
            frm.ReCalcFrame();
            RaisePropertyChanged();
        }

        /// <summary>
        /// 向CanvasCtrl对象发送框作为基准面的请求
        /// </summary>
        private void ceIfVerticalFirstFrame_CheckedChanged(object sender, EventArgs e)
        {
            if (_frame == null)
            {
                return;
            }
            // Nothing happens while the frame's layer holds no window frames.
            var fInLayer = this._frame.Layer.WindowFrames.FirstOrDefault();
            if (fInLayer == null)
            {
                return;
            }
            if (ceIfVerticalFirstFrame.Checked)
            {
                _frame.SetFrameAsBase();
            }
            else
            {
                this._frame.SetFrameAsBase();
            }
            
            RaisePropertyChanged();
        }

        /// <summary>
        /// 设置是否带有底框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ceHasBottomBar_CheckedChanged(object sender, EventArgs e)
        {
            if (this._frame == null)
            {
                return;
            }
            // This writes only the flag; redrawing is left to whoever listens to PropertyChanged.
            this._frame.HasBottomBar = this.ceHasBottomBar.Checked;
            RaisePropertyChanged();
        }

        /// <summary>
        /// 设置是否带有顶框
        /// </summary>
        private void ceHasTopBar_CheckedChanged(object sender, EventArgs e)
        {
            if (_frame == null)
            {
                return;
            }
            this._frame.HasTopBar = ceHasTopBar.Checked;
            RaisePropertyChanged();
        }

        private void rgHorizontalDimPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_frame == null)
            {
                return;
            }
            // The chosen item's value is an enum key, so it is turned back into DimPosition by
            // name. The vertical handler below does the same.
            var key = (EnumConvertorHelper.GetEnumByName<DimPosition>(rgHorizontalDimPos.Properties.Items[rgHorizontalDimPos.SelectedIndex].Value.ToString()));
            this._frame.HorizontalDimPos = key;
            RaisePropertyChanged();
        }

        private void rgVerticalDimPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_frame == null)
            {
                return;
            }
            var key = (EnumConvertorHelper.GetEnumByName<DimPosition>(rgVerticalDimPos.Properties.Items[rgVerticalDimPos.SelectedIndex].Value.ToString()));
            this._frame.VerticalDimPos = key;
            RaisePropertyChanged();
        }

        private void navBarControl1_GroupCollapsed(object sender, NavBarGroupEventArgs e)
        {
            CalculateHeight();
            
        }

        private void navBarControl1_GroupExpanded(object sender, NavBarGroupEventArgs e)
        {
            CalculateHeight();
        }
        /// <summary>
        /// Listeners are notified only when at least one is attached; with none attached this does
        /// nothing.
        /// </summary>
        private void RaisePropertyChanged()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged();
            }
        }

        private void rgConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_frame == null)
            {
                return;
            }
            var connectType = (EnumConvertorHelper.GetEnumByName<BarJoinType>(rgConnectType.Properties.Items[rgConnectType.SelectedIndex].Value.ToString()));

            _frame.UserBarJoinType = connectType;
            // Setting the join type alone does not rebuild the bars, so ReCorrectSelfBars runs
            // before listeners are notified.
            _frame.ReCorrectSelfBars();

            RaisePropertyChanged();
        }

        private void rgQuaDrangleBarJoinType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var frm = _frame as FrameQuadrangle;
            if (frm == null)
            {
                return;
            }
            var connectType = (EnumConvertorHelper.GetEnumByName<QuaDrangleBarJoinType>(rgQuaDrangleBarJoinType.Properties.Items[rgQuaDrangleBarJoinType.SelectedIndex].Value.ToString()));

            // Choosing none does not store none: the type is derived from the top bar's join type
            // instead.
            if (connectType == QuaDrangleBarJoinType.none)
            {
                frm.QuaDrangleBarJoinType = getTopBarJointypeToQuaDrangle();
            }
            else
            {
                frm.QuaDrangleBarJoinType = connectType;
            }
            frm.ReCorrectSelfBars();
            RaisePropertyChanged();
        }

        /// <summary>
        /// Maps the top bar's profile join type onto a quadrangle join type. For example, ADMR_L45
        /// gives AL135 and ADML_R gives Ohk. A missing join type gives Ohk, any unlisted type gives
        /// none, and a null _frame gives none.
        /// </summary>
        private QuaDrangleBarJoinType getTopBarJointypeToQuaDrangle()
        {
            if (_frame == null)
            {
                return QuaDrangleBarJoinType.none;
            }
            var topBarType = _frame.TopBar.ProfileData.join_type;
            if (topBarType == null)
            {
                return QuaDrangleBarJoinType.Ohk;
            }
            switch (topBarType)
            {
                case BarJoinType.ADMR:
                case BarJoinType.ADMR_L45:
                case BarJoinType.AdmRBottomFlat:
                    return QuaDrangleBarJoinType.AL135;
                case BarJoinType.ADML:
                case BarJoinType.ADML_45:
                case BarJoinType.ADML_L_45:
                    return QuaDrangleBarJoinType.AdmL45;
                case BarJoinType.ADML_R:
                case BarJoinType.ADMR_R:
                case BarJoinType.ADML_R45:
                case BarJoinType.ADMR_L_45:
                    return QuaDrangleBarJoinType.Ohk;
                default:
                    return QuaDrangleBarJoinType.none;
            }
        }

        private void rgAlign_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_frame == null)
            {
                return;
            }
            // The frame is aligned first, then its horizontal dimension is relocated, and then
            // every docked frame re-aligns against the moved frame.
            var align = (EnumConvertorHelper.GetEnumByName<FrameAlignment>(rgAlign.Properties.Items[rgAlign.SelectedIndex].Value.ToString()));
            _frame.FrameAlignment = align;
            _frame.AlignFrame();

            _frame.ReLocationHorzontalDimPos();
            _frame.DockedFrames.ForEach(frm => frm.AlignFrame());

            RaisePropertyChanged();
        }

        private void rgInstallType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means nothing is selected, so the handler returns before indexing
            // Items.
            if (rgInstallType.SelectedIndex < 0 || this._frame == null)
            {
                return;
            }
            // Unlike the other handlers, this one parses the item's caption (Description) with
            // GetEnum, not its value by name.
            this._frame.FrameInstallUser =  EnumConvertorHelper.GetEnum<FrameInstall>(rgInstallType.Properties.Items[rgInstallType.SelectedIndex].Description,false);
            RaisePropertyChanged();
        }

        /// <summary>
        /// 修改拱弧窗的内弧参数
        /// </summary>
        private void teInnerLen_TextChanged(object sender, EventArgs e)
        {
            // All three arc editors funnel into SetFrameJoinArcValue. The two text boxes commit on
            // LostFocus rather than on every keystroke.
            SetFrameJoinArcValue();

        }

        /// <summary>
        /// 修改拱弧窗的内弧参数
        /// </summary>
        private void cbeCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFrameJoinArcValue();

        }

        /// <summary>
        /// 修改拱弧窗的内弧参数
        /// </summary>
        private void teMullionDistance_TextChanged(object sender, EventArgs e)
        {
            SetFrameJoinArcValue();

        }

        /// <summary>
        /// 修改拱弧窗的内弧参数
        /// </summary>
        private void SetFrameJoinArcValue()
        {
            // Only a FrameJoinedArc2 takes inner-arc settings; for any other frame this returns
            // silently.
            var frmj = _frame as FrameJoinedArc2;
            if (frmj == null)
            {
                return;
            }

            double innerLen = 0;
            double mullionDis = 0;
            // An empty box counts as 0. Text that cannot be parsed aborts the whole update, so
            // neither value is applied.
            if (!string.IsNullOrEmpty(teInnerLen.Text) && !double.TryParse(teInnerLen.Text, out innerLen))
            {
                return;
            }
            if (!string.IsNullOrEmpty(teMullionDistance.Text) && !double.TryParse(teMullionDistance.Text, out mullionDis))
            {
                return;
            }
            // The count comes from the combo text, which the designer limits to the items "1" to
            // "6" and starts at "2".
            int count = Convert.ToInt32(cbeCount.Text);
            // Each object that SetInnerArc returns is added to the frame's layer through its
            // model; the frame is then refreshed before listeners are told.
            frmj.SetInnerArc(innerLen, mullionDis, count).ForEach(o => frmj.Layer.Model.AddObject(frmj.Layer, o));
            frmj.Refresh();
            RaisePropertyChanged();
        }

        private void teBarHole_KeyDown(object sender, KeyEventArgs e)
        {
            // The hole text is stored only when Enter is pressed. Marking the key handled stops
            // further processing of that Enter. No PropertyChanged is raised here.
            if (e.KeyCode == Keys.Return)
            {
                if (_frame != null)
                {
                    _frame.BarHoleInformation = teBarHole.Text;
                }
                e.Handled = true;
            }
        }

        private void glassTreeView1_GlassDoubleClicked(CCGlassSolutionItem obj)
        {
            if (_frame == null || obj == null || obj.cc_glass == null)
            {
                return;
            }
            // The glass type picks the target list: KB goes to every non-honeycomb glass, KC to
            // every honeycomb glass, and WWS to every fly screen. Any other type changes no list.
            switch (obj.cc_glass.type)
            {
                case GlassType.KB:
                    _frame.GlassList.Where(g => !g.IsHoneycomb).ForEach(g => g.GlassData = obj.cc_glass);
                    break;
                case GlassType.KC:
                    _frame.GlassList.Where(g => g.IsHoneycomb).ForEach(g => g.GlassData = obj.cc_glass);
                    break;
                case GlassType.WWS:
                    _frame.FlyScreenList.ForEach(g => g.GlassData = obj.cc_glass);
                    break;
                default:
                    break;
            }

            // An arc frame also takes the glass on itself, whatever the glass type is.
            var frma = _frame as FrameArc;
            if (frma!=null)
            {
                frma.GlassData = obj.cc_glass;
            }
            RaisePropertyChanged();
        }

        private void CeUpbarBehindWallOnCheckedChanged(object sender, EventArgs e)
        {
            if (_frame == null)
            {
                return;
            }
            // The box writes to the Manual property, while SetMenu reads UpBarIsBehindWall to fill
            // it. The down, left and right boxes follow the same pattern.
            this._frame.UpBarIsBehindWallManual = this.ceUpbarBehindWall.Checked;
            RaisePropertyChanged();
        }

        private void CeDownbarBehindWallOnCheckedChanged(object sender, EventArgs e)
        {
            if (_frame == null)
            {
                return;
            }
            this._frame.DownBarIsBehindWallManual = this.ceDownbarBehindWall.Checked;
            RaisePropertyChanged();
        }
        /// <summary>
        /// 左框入墙选项
        /// </summary>
        private void ceLeftbarBehindWall_Click(object sender, EventArgs e)
        {
            if (_frame == null)
            {
                return;
            }
            _frame.LeftBarIsBehindWallManual = ceLeftbarBehindWall.Checked;
            RaisePropertyChanged();
        }
        /// <summary>
        /// 右框入墙选项
        /// </summary>
        private void ceRightbarBehindWall_Click(object sender, EventArgs e)
        {
            if (_frame == null)
            {
                return;
            }
            _frame.RightBarIsBehindWallManual = ceRightbarBehindWall.Checked;
            RaisePropertyChanged();
        }
    }
}
