/*
 * Serves as the property panel for Glass objects on a canvas: it shows one glass's settings in a
 * set of editors and writes user edits back to that glass and to any other glasses selected on the
 * canvas. SetMenu is the entry point. It detaches the change handlers, loads the glass into the
 * editors, rebuilds the per-glass settings section and the glass-material tree, and then
 * reattaches the handlers, so loading values does not write them back. Each handler applies its
 * editor's value to every glass in SelectedGlasses and then raises PropertyChanged so the host can
 * redraw. The two size fields and the glass-material tree act only on the primary glass held in
 * _glass. The editors for bead, frosting, louvre and the two shutter types reach the other
 * selected glasses too.
 */
namespace Canvas.DrawToolMenu
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Canvas.MyDrawTools;
    using CydeTo;
    using CydeTo.DataTools;
    using CydeTo.Extensions;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraNavBar;
    using DevExpress.XtraPrinting.Native;

    [PropertyMenu(RelatedObject=typeof(Glass))]
    public partial class GlassMenu : UserControl, IPropertyMenu
    {
        /// <summary>
        /// Primary glass being edited. It starts as a new Glass, but SetMenu overwrites it with
        /// `obj as Glass`, which is null when obj is not a Glass. Handlers that use it directly
        /// check for null first.
        /// </summary>
        private Glass _glass = new Glass();
        /// <summary>
        /// SetMenu replaces this with the canvas passed in; SelectedGlasses reads this canvas's
        /// current selection to find the extra glasses that edits also apply to.
        /// </summary>
        private CanvasCtrl m_canvas = new CanvasCtrl();

        /// <summary>
        /// Raised with no arguments after an edit has been written to the glasses, so listeners
        /// have to read the new state from the objects themselves.
        /// </summary>
        public event Action PropertyChanged;

        public GlassMenu()
        {
            this.InitializeComponent();
            // Each InstallMode member becomes a radio item whose Value is the enum member and
            // whose Description is its display text; rgInstallType_SelectedIndexChanged later
            // turns that description back into the enum.
            List<KeyValuePair<Enum, string>> installModes = EnumConvertorHelper.ToList(typeof(InstallMode));
            installModes.ForEach(delegate(KeyValuePair<Enum, string> l) {
                this.rgInstallType.Properties.Items.Add(new RadioGroupItem(l.Key, l.Value));
            });
            // Join types are sorted by the enum value recovered from each display string, so the
            // radio order follows the enum's numeric order rather than list order.
            List<KeyValuePair<Enum, string>> joinTypes = (from b in EnumConvertorHelper.ToList(typeof(BarJoinType)) orderby EnumConvertorHelper.GetEnum<BarJoinType>(b.Value, false) select b).ToList();
            joinTypes.ForEach(delegate(KeyValuePair<Enum, string> l) {
                // These two join types are left out by their display text, so a glass whose
                // BarJoinType is one of them matches no radio item when SetMenu loads it.
                if ((l.Value != "勾企竖通") && (l.Value != "右勾企竖通"))
                {
                    this.rgConnectType.Properties.Items.Add(new RadioGroupItem(l.Key, l.Value));
                }
            });
            if (CydeTo.Program.CurrentUserEntity.Parameters.cc_vipCustomer == 2)
            {
                // For this parameter value the strip-library button item is hidden. The clear
                // button and the bar-count fields in the same group remain visible.
                this.layoutControlItem16.Visibility = LayoutVisibility.Never;
            }
            // For an agent with this parameter value, five option checkboxes are disabled. The
            // weep-hole checkbox and the steel radio group stay editable.
            if ((CydeTo.Program.CurrentUserEntity.Parameters.cc_vipCustomer == 8) && CydeTo.Program.CurrentUserEntity.IsAgent)
            {
                this.ceGlassLouvre.Enabled = false;
                this.ckHasBead.Enabled = false;
                this.cehy.Enabled = false;
                this.cehy_dd.Enabled = false;
                this.ceIsFrosted.Enabled = false;
            }
        }

        /// <summary>
        /// Detaches the change handlers so that SetMenu can assign editor values without writing
        /// them back to the glasses. ceIsFrosted is not in this list, so its designer subscription
        /// stays active while values are loaded.
        /// </summary>
        public void _SetCheckItemStatus()
        {
            this.ceGlassLouvre.CheckedChanged -= new EventHandler(this.ceGlassLouvre_CheckedChanged);
            this.cehy.CheckedChanged -= new EventHandler(this.cehy_CheckedChanged);
            this.cehy_dd.CheckedChanged -= new EventHandler(this.cehy_dd_CheckedChanged);
            this.ceHideWeepHole.CheckedChanged -= new EventHandler(this.CeHideWeepHoleOnCheckedChanged);
            this.ckHasBead.CheckedChanged -= new EventHandler(this.ckHasBead_CheckedChanged);
            this.rgInstallType.SelectedIndexChanged -= new EventHandler(this.rgInstallType_SelectedIndexChanged);
            this.txtBarH.TextChanged -= new EventHandler(this.txtBarH_TextChanged);
            this.txtBarS.TextChanged -= new EventHandler(this.txtBarS_TextChanged);
            this.edtWidth.LostFocus -= new EventHandler(this.edtWidth_LostFocus);
            this.teHeight.LostFocus -= new EventHandler(this.teHeight_LostFocus);
            this.rgConnectType.SelectedIndexChanged -= new EventHandler(this.rgConnectType_SelectedIndexChanged);
            this.rgIsSteel.SelectedIndexChanged -= new EventHandler(this.rgIsSteel_SelectedIndexChanged);
        }

        /// <summary>
        /// Reattaches every handler removed by _SetCheckItemStatus. Calls must stay paired: two
        /// attaches without a detach between them would run each handler twice per edit and raise
        /// PropertyChanged twice.
        /// </summary>
        public void SetCheckItemStatus()
        {
            this.ceGlassLouvre.CheckedChanged += new EventHandler(this.ceGlassLouvre_CheckedChanged);
            this.cehy.CheckedChanged += new EventHandler(this.cehy_CheckedChanged);
            this.cehy_dd.CheckedChanged += new EventHandler(this.cehy_dd_CheckedChanged);
            this.ceHideWeepHole.CheckedChanged += new EventHandler(this.CeHideWeepHoleOnCheckedChanged);
            this.ckHasBead.CheckedChanged += new EventHandler(this.ckHasBead_CheckedChanged);
            this.rgInstallType.SelectedIndexChanged += new EventHandler(this.rgInstallType_SelectedIndexChanged);
            this.txtBarH.TextChanged += new EventHandler(this.txtBarH_TextChanged);
            this.txtBarS.TextChanged += new EventHandler(this.txtBarS_TextChanged);
            this.edtWidth.LostFocus += new EventHandler(this.edtWidth_LostFocus);
            this.teHeight.LostFocus += new EventHandler(this.teHeight_LostFocus);
            this.rgConnectType.SelectedIndexChanged += new EventHandler(this.rgConnectType_SelectedIndexChanged);
            this.rgIsSteel.SelectedIndexChanged += new EventHandler(this.rgIsSteel_SelectedIndexChanged);
        }

        private void rgIsSteel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SelectedGlasses.Count != 0)
            {
                // The selected item's Description text is converted back to a SteelType. For
                // example, choosing the item whose value is 2 looks up the enum member with that
                // item's description, and the result is stored on every selected glass.
                SteelType steelT = EnumConvertorHelper.GetEnum<SteelType>(this.rgIsSteel.Properties.Items[this.rgIsSteel.SelectedIndex].Description.ToString(), false);
                this.SelectedGlasses.ForEach(g => g.SteelType = steelT);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The order matters: handlers are detached first, the editors are filled from the glass,
        /// and the handlers are reattached at the end. If a handler fired during loading, it would
        /// copy the primary glass's values onto every other selected glass.
        /// </summary>
        public void SetMenu(IDrawObject obj, CanvasCtrl canvas)
        {
            this.m_canvas = canvas;
            this._SetCheckItemStatus();
            Glass glass = obj as Glass;
            this._glass = glass;
            // When the glass sits in an arc frame, all six option checkboxes and every nav group
            // except installation are hidden, and installation is expanded. Any other glass, or a
            // null one, restores full visibility and collapses installation.
            if ((this._glass != null) && ((this._glass.DockingFrame != null) && (this._glass.DockingFrame is FrameArc)))
            {
                this.layoutControlItem2.Visibility = LayoutVisibility.Never;
                this.layoutControlItem3.Visibility = LayoutVisibility.Never;
                this.layoutControlItem4.Visibility = LayoutVisibility.Never;
                this.layoutControlItem6.Visibility = LayoutVisibility.Never;
                this.layoutControlItem14.Visibility = LayoutVisibility.Never;
                this.layoutControlItem11.Visibility = LayoutVisibility.Never;
                this.nbgSizeSet.Visible = false;
                this.nbgBarSet.Visible = false;
                this.nbgConnectType.Visible = false;
                this.navBarGroup1.Visible = false;
                this.navBarGroup3.Visible = false;
                this.nbgInstall.Expanded = true;
            }
            else
            {
                this.layoutControlItem2.Visibility = LayoutVisibility.Always;
                this.layoutControlItem3.Visibility = LayoutVisibility.Always;
                this.layoutControlItem4.Visibility = LayoutVisibility.Always;
                this.layoutControlItem6.Visibility = LayoutVisibility.Always;
                this.layoutControlItem14.Visibility = LayoutVisibility.Always;
                this.layoutControlItem11.Visibility = LayoutVisibility.Always;
                this.nbgSizeSet.Visible = true;
                this.nbgBarSet.Visible = true;
                this.nbgConnectType.Visible = true;
                this.navBarGroup1.Visible = true;
                this.navBarGroup3.Visible = true;
                this.nbgInstall.Expanded = false;
            }
            if (glass != null)
            {
                this.ceHideWeepHole.Checked = glass.HideWeephole;
                this.ceGlassLouvre.Checked = glass.IsGlassLouvre;
                this.cehy.Checked = glass.HasShutter;
                this.cehy_dd.Checked = glass.HasEcoShutter;
                this.ckHasBead.Checked = glass.HasBead;
                this.ceIsFrosted.Checked = glass.IsFrosted;
                // The radio items hold integer values, so the enum is cast to int for EditValue to
                // match an item.
                this.rgIsSteel.EditValue = (int) glass.SteelType;
                this.rgInstallType.EditValue = glass.InstallMode;
                this.txtBarH.Properties.Mask.MaskType = MaskType.Numeric;
                this.txtBarS.Properties.Mask.MaskType = MaskType.Numeric;
                this.edtWidth.Properties.Mask.MaskType = MaskType.Numeric;
                this.teHeight.Properties.Mask.MaskType = MaskType.Numeric;
                this.txtBarH.Text = glass.HLatticeBars.Count.ToString();
                this.txtBarS.Text = glass.VLatticeBars.Count.ToString();
                // The "0#" format rounds to a whole number with at least two digits. For example,
                // 1234.6 becomes "1235" and 5 becomes "05".
                this.edtWidth.Text = glass.ActualWidth.ToString("0#");
                this.teHeight.Text = glass.ActualHeight.ToString("0#");
                // This selects the radio item whose Value equals the join type. If no item matches
                // (for example one of the two filtered-out types), nothing is selected.
                this.rgConnectType.EditValue = glass.DockingBead.BarJoinType;
                // The settings section is always built for only the primary glass here, even when
                // other glasses are also selected.
                this.SettingGlassesUi(new List<Glass> { glass });
            }
            if ((this._glass != null) && (this._glass.DockingFrame != null) && (this._glass.DockingFrame.Series != null))
            {
                // For a honeycomb fill, the tree offers only valid items whose glass data is of
                // honeycomb type. Otherwise it shows every valid item the frame returns for this
                // glass.
                this.glassTreeView1.SetDataSource(this._glass.DockingFrame.Series.id, (this._glass.Type == GlassFillType.HoneyComb) ? this._glass.DockingFrame.GetValidGlassItem(glass).Where(o => (o.cc_glass != null) && (o.cc_glass.type == GlassType.Honeycomb)).ToList() : this._glass.DockingFrame.GetValidGlassItem(glass));
            }
            this.SetCheckItemStatus();
        }

        private int _getNavBarGroupHeight(NavBarGroup navBarGroup)
        {
            // A collapsed group counts as 0x2a. An expanded group counts its content height plus
            // 0x2a. The size, connect and install groups measure their inner control, and any
            // other group measures its ControlContainer.
            return (navBarGroup.Expanded ? (((this.nbgSizeSet == navBarGroup) ? (this.panelControl2.Height + 0x2a) : ((this.nbgConnectType == navBarGroup) ? (this.rgConnectType.Height + 0x2a) : ((this.nbgInstall == navBarGroup) ? (this.rgInstallType.Height + 0x2a) : (navBarGroup.ControlContainer.Height + 0x2a))))) : 0x2a);
        }

        /// <summary>
        /// Sums four of the nav groups (the two glass groups are not counted) plus three checkbox
        /// rows. With the designer sizes, an expanded bar group gives 87+42=129, a collapsed
        /// connect group 42, an expanded size group 54+42=96, a collapsed install group 42, and the
        /// checkboxes 19×3=57, for a total of 366.
        /// </summary>
        private void CalculateHeight()
        {
            int height = 0;
            height += this._getNavBarGroupHeight(this.nbgBarSet);
            height += this._getNavBarGroupHeight(this.nbgConnectType);
            height += this._getNavBarGroupHeight(this.nbgSizeSet);
            height += this._getNavBarGroupHeight(this.nbgInstall);
            height += this.ceGlassLouvre.Height;
            height += this.ckHasBead.Height;
            base.Height = height + this.cehy.Height;
        }

        private void ceGlassLouvre_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectedGlasses.Count != 0)
            {
                this.SelectedGlasses.ForEach(g => g.IsGlassLouvre = this.ceGlassLouvre.Checked);
                this.RaisePropertyChanged();
            }
        }

        private void ckHasBead_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectedGlasses.Count != 0)
            {
                this.SelectedGlasses.ForEach(g => g.HasBead = this.ckHasBead.Checked);
                this.RaisePropertyChanged();
            }
        }

        private void cehy_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectedGlasses.Count != 0)
            {
                // The two shutter options are exclusive. Checking this one clears cehy_dd, whose
                // own handler then runs and writes the same pair of flags. Both flags are then set
                // again here before each glass is resized to its container.
                if (this.cehy.Checked)
                {
                    this.cehy_dd.Checked = false;
                }
                this.SelectedGlasses.ForEach(g => {
                    g.HasShutter = this.cehy.Checked;
                    g.HasEcoShutter = this.cehy_dd.Checked;
                    g.GrowToContainer();
                });
                this.RaisePropertyChanged();
            }
        }

        private void cehy_dd_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectedGlasses.Count != 0)
            {
                // This mirrors cehy_CheckedChanged: checking the powered shutter clears the manual
                // one, and both flags are written every time.
                if (this.cehy_dd.Checked)
                {
                    this.cehy.Checked = false;
                }
                this.SelectedGlasses.ForEach(g => {
                    g.HasEcoShutter = this.cehy_dd.Checked;
                    g.HasShutter = this.cehy.Checked;
                    g.GrowToContainer();
                });
                this.RaisePropertyChanged();
            }
        }

        private void ceIsFrosted_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectedGlasses.Count != 0)
            {
                this.SelectedGlasses.ForEach(g => g.IsFrosted = this.ceIsFrosted.Checked);
                this.RaisePropertyChanged();
            }
        }

        private void CeHideWeepHoleOnCheckedChanged(object sender, EventArgs eventArgs)
        {
            if (this.SelectedGlasses.Count != 0)
            {
                this.SelectedGlasses.ForEach(g => g.HideWeephole = this.ceHideWeepHole.Checked);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Size changes are applied when focus leaves a field rather than on every keystroke, so
        /// partial input such as "1" on the way to "1200" is never applied.
        /// </summary>
        private void edtWidth_LostFocus(object sender, EventArgs e)
        {
            this.SetSizeValue();
        }

        private void navBarControl1_GroupCollapsed(object sender, NavBarGroupEventArgs e)
        {
            this.CalculateHeight();
        }

        private void navBarControl1_GroupExpanded(object sender, NavBarGroupEventArgs e)
        {
            this.CalculateHeight();
        }

        private void RaisePropertyChanged()
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged();
            }
        }

        private void rgConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SelectedGlasses.Count != 0)
            {
                // The item Value is the enum member, so ToString gives its name, which
                // GetEnumByName parses back into the enum.
                BarJoinType type = EnumConvertorHelper.GetEnumByName<BarJoinType>(this.rgConnectType.Properties.Items[this.rgConnectType.SelectedIndex].Value.ToString());
                this.SelectedGlasses.ForEach(g => g.DockingBead.BarJoinType = type);
                this.RaisePropertyChanged();
            }
        }

        private void rgInstallType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when EditValue matches no item. The guard skips that case,
            // because indexing Items with -1 would throw.
            if ((this.rgInstallType.SelectedIndex >= 0) && (this.SelectedGlasses.Count != 0))
            {
                InstallMode mode = EnumConvertorHelper.GetEnum<InstallMode>(this.rgInstallType.Properties.Items[this.rgInstallType.SelectedIndex].Description, false);
                this.SelectedGlasses.ForEach(g => g.InstallMode = mode);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Only the primary glass is resized, even when other glasses are selected. Its frame is
        /// then recalculated so that the surrounding bars follow the new size.
        /// </summary>
        private void SetSizeValue()
        {
            if (this._glass != null)
            {
                double width;
                double height;
                // Both fields must parse. If either is empty or not numeric, nothing is changed
                // and no event is raised.
                if (!double.TryParse(this.edtWidth.Text.Trim(), out width) || !double.TryParse(this.teHeight.Text.Trim(), out height))
                {
                    return;
                }
                this._glass.ReCalcContainerBarPos(width, height);
                this._glass.DockingFrame.ReCalcFrame();
                this.RaisePropertyChanged();
            }
        }

        private void SettingGlassesUi(List<Glass> glasses)
        {
            EventHandler fillTypeChanged = null;
            EventHandler flipChanged = null;
            // The section is rebuilt from scratch on every call, so editors created for a previous
            // glass are discarded rather than updated.
            this.layoutGlassSettings.Clear();
            List<LayoutControlItem> source = new List<LayoutControlItem>();
            LayoutControlItem itemNote = new LayoutControlItem();
            itemNote.Location = new Point(0, 0);
            itemNote.AllowHtmlStringInCaption = true;
            itemNote.CustomizationFormText="玻璃备注";
            itemNote.Text="玻璃备注";
            TextEdit editNote = new TextEdit();
            editNote.Text = (glasses.Count > 0) ? glasses[0].Note : "";
            // The handler is attached after the initial text is set, so loading the note does not
            // fire it. Each later keystroke trims the text and stores it on every glass in the
            // list.
            editNote.TextChanged += delegate (object sender, EventArgs args) {
                TextEdit edt = sender as TextEdit;
                glasses.ForEach(g => g.Note = edt.Text.Trim());
                this.RaisePropertyChanged();
            };
            itemNote.Control = editNote;
            if ((CydeTo.Program.CurrentUserEntity.Parameters.cc_vipCustomer == 8) && CydeTo.Program.CurrentUserEntity.IsAgent)
            {
                // For these agents the note item appears only in the layout customization form, so
                // it is hidden in normal use.
                itemNote.Visibility = LayoutVisibility.OnlyInCustomization;
            }
            source.Add(itemNote);
            if (glasses.Any())
            {
                LayoutControlItem itemMode = new LayoutControlItem();
                itemMode.Location = new Point(0, 0x1a);
                itemMode.AllowHtmlStringInCaption = true;
                itemMode.TextVisible = false;
                RadioGroup radionGroup = new RadioGroup();
                // The item values are the names of PlateCombinationMode members. The current
                // mode's ToString therefore selects the matching item, and the handler parses the
                // selected Value back by name.
                radionGroup.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem("Whole", "整版"), new RadioGroupItem("Join", "(竖)扣板拼接"), new RadioGroupItem("JoinT", "(横)扣板拼接") });
                radionGroup.EditValue = glasses.First().PlateCombinationMode.ToString();
                radionGroup.SelectedIndexChanged += delegate (object sender, EventArgs args) {
                    glasses.ForEach(g => {
                        PlateCombinationMode enumByName = EnumConvertorHelper.GetEnumByName<PlateCombinationMode>(radionGroup.Properties.Items[radionGroup.SelectedIndex].Value.ToString());
                        g.PlateCombinationMode = enumByName;
                    });
                    this.RaisePropertyChanged();
                };
                itemMode.Control = radionGroup;
                source.Add(itemMode);
            }
            // One fill-type row and one flip row are built for each glass, ordered by P1.X from
            // largest to smallest.
            foreach (Glass glass in from g in glasses orderby g.P1.X descending select g)
            {
                LayoutControlItem itemRadio = new LayoutControlItem();
                itemRadio.AllowHtmlStringInCaption = true;
                itemRadio.CustomizationFormText = glass.Mark;
                itemRadio.Text = glass.Mark;
                RadioGroup radionGroup = new RadioGroup();
                radionGroup.Properties.AllowMouseWheel = false;
                radionGroup.Properties.Items.AddRange(EnumConvertorHelper.ToList(typeof(GlassFillType)).Select(x => new RadioGroupItem(x.Key, x.Value)).ToArray());
                radionGroup.Tag = glass;
                radionGroup.EditValue = glass.Type;
                // A single delegate is created lazily and shared by every glass's radio group. It
                // finds its target through the sender's Tag, so one handler serves all the rows.
                if (fillTypeChanged == null)
                {
                    fillTypeChanged = delegate (object sender, EventArgs args) {
                        RadioGroup edt = sender as RadioGroup;
                        ((Glass) edt.Tag).Type = (GlassFillType) edt.EditValue;
                        this.RaisePropertyChanged();
                    };
                }
                radionGroup.EditValueChanged += fillTypeChanged;
                itemRadio.Control = radionGroup;
                source.Add(itemRadio);
                LayoutControlItem itemCheck = new LayoutControlItem();
                itemCheck.AllowHtmlStringInCaption = true;
                itemCheck.CustomizationFormText = glass.Mark;
                itemCheck.Text = glass.Mark;
                CheckEdit check = new CheckEdit();
                check.Text = "花边";
                check.Tag = glass;
                // The checked state is set before the handler is attached, so building the row
                // does not mark the glass as changed.
                check.Checked = glass.HasFlip;
                if (flipChanged == null)
                {
                    flipChanged = delegate (object sender, EventArgs args) {
                        CheckEdit edt = sender as CheckEdit;
                        ((Glass) edt.Tag).HasFlip = edt.Checked;
                        this.RaisePropertyChanged();
                    };
                }
                check.CheckedChanged += flipChanged;
                itemCheck.Control = check;
                source.Add(itemCheck);
            }
            this.layoutGlassSettings.Items.AddRange(source.ToArray());
        }

        private void teHeight_LostFocus(object sender, EventArgs e)
        {
            this.SetSizeValue();
        }

        private void txtBarH_TextChanged(object sender, EventArgs e)
        {
            // Both counts are required: an empty field skips the update, and the two values are
            // always applied together through CalcLatticeBarCount(horizontal, vertical).
            if (((this.SelectedGlasses.Count != 0) && (this.txtBarH.Text != "")) && (this.txtBarS.Text != ""))
            {
                int varBarH = int.Parse(this.txtBarH.Text);
                int varBarS = int.Parse(this.txtBarS.Text);
                this.SelectedGlasses.ForEach(_glass => _glass.CalcLatticeBarCount(varBarH, varBarS));
                this.RaisePropertyChanged();
            }
        }

        private void txtBarS_TextChanged(object sender, EventArgs e)
        {
            if (((this.SelectedGlasses.Count != 0) && (this.txtBarH.Text != "")) && (this.txtBarS.Text != ""))
            {
                int varBarH = int.Parse(this.txtBarH.Text);
                int varBarS = int.Parse(this.txtBarS.Text);
                this.SelectedGlasses.ForEach(_glass => _glass.CalcLatticeBarCount(varBarH, varBarS));
                this.RaisePropertyChanged();
            }
        }

        private void sbClearBar_Click(object sender, EventArgs e)
        {
            // Setting the texts to "0" fires the TextChanged handlers when they are attached. Then
            // every selected glass gets zero bars and its strip template and grid frame are
            // dropped. PropertyChanged is raised even if no glass is selected.
            this.txtBarH.Text = "0";
            this.txtBarS.Text = "0";
            int varBarH = int.Parse(this.txtBarH.Text);
            int varBarS = int.Parse(this.txtBarS.Text);
            this.SelectedGlasses.ForEach(delegate (Glass g) {
                g.CalcLatticeBarCount(varBarH, varBarS);
                g.StripTemplate = null;
                g.GridFrame = null;
            });
            this.RaisePropertyChanged();
        }

        private void sb_strip_Click(object sender, EventArgs e)
        {
            if (this._glass != null)
            {
                List<Glass> selectedGlasses = this.SelectedGlasses;
                // The molecular size comes from the primary glass frame's left bar profile (0 when
                // it is null) and is copied onto every selected glass before the library dialog
                // opens.
                double? profileMolecularSize = this._glass.DockingFrame.LeftBar.ProfileData.molecularsize;
                double molecularsize = profileMolecularSize.HasValue ? profileMolecularSize.GetValueOrDefault() : 0.0;
                selectedGlasses.ForEach(g => g.MolecularSize = new double?(molecularsize));
                // The dialog is modal and is disposed when it closes. Each template selection
                // inside it raises PropertyChanged.
                using (StripLibrary library = new StripLibrary(selectedGlasses, this.m_canvas))
                {
                    library.OnTemplateSelected += delegate {
                        this.RaisePropertyChanged();
                    };
                    library.ShowDialog();
                }
            }
        }

        private void glassTreeView1_GlassDoubleClicked(CCGlassSolutionItem obj)
        {
            if (((this._glass != null) && (obj != null)) && (obj.cc_glass != null))
            {
                // Only the primary glass is updated. Plate material goes only to a non-honeycomb
                // glass and honeycomb material only to a honeycomb glass. Any other type changes
                // nothing, though the event is still raised.
                List<Glass> list = new List<Glass> { this._glass };
                switch (obj.cc_glass.type)
                {
                    case GlassType.Plate:
                        list.Where(g => !g.IsHoneycomb).ForEach(g => g.GlassData = obj.cc_glass);
                        break;

                    case GlassType.Honeycomb:
                        list.Where(g => g.IsHoneycomb).ForEach(g => g.GlassData = obj.cc_glass);
                        break;
                }
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The primary glass comes first, followed by the canvas's selected glasses excluding it.
        /// The list is empty only when _glass is null and no glass is selected, and in that case
        /// most handlers do nothing.
        /// </summary>
        public List<Glass> SelectedGlasses
        {
            get
            {
                List<Glass> list = new List<Glass>();
                if (this._glass != null)
                {
                    list.Add(this._glass);
                }
                list.AddRange(from x in this.m_canvas.Model.SelectedObjects.OfType<Glass>()
                    where x != this._glass
                    select x);
                return list;
            }
        }
    }
}
