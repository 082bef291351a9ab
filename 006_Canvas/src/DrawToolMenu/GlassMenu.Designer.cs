namespace Canvas.DrawToolMenu
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    partial class GlassMenu
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cehy_dd = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsFrosted = new DevExpress.XtraEditors.CheckEdit();
            this.ceHideWeepHole = new DevExpress.XtraEditors.CheckEdit();
            this.ckHasBead = new DevExpress.XtraEditors.CheckEdit();
            this.cehy = new DevExpress.XtraEditors.CheckEdit();
            this.ceGlassLouvre = new DevExpress.XtraEditors.CheckEdit();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgSizeSet = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer7 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.edtWidth = new DevExpress.XtraEditors.TextEdit();
            this.teHeight = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgConnectType = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgInstallType = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer6 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.sb_strip = new DevExpress.XtraEditors.SimpleButton();
            this.sbClearBar = new DevExpress.XtraEditors.SimpleButton();
            this.txtBarS = new DevExpress.XtraEditors.TextEdit();
            this.txtBarH = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.横格条数量 = new DevExpress.XtraLayout.LayoutControlItem();
            this.竖格条数量 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupGlassSettings = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutGlassSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.glassTreeView1 = new CydeTo.UiTools.GlassTreeView();
            this.nbgConnectType = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarSeparatorItem1 = new DevExpress.XtraNavBar.NavBarSeparatorItem();
            this.nbgInstall = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgBarSet = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarSeparatorItem2 = new DevExpress.XtraNavBar.NavBarSeparatorItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.rgIsSteel = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cehy_dd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsFrosted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideWeepHole.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckHasBead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cehy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGlassLouvre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            this.navBarGroupControlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgConnectType.Properties)).BeginInit();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgInstallType.Properties)).BeginInit();
            this.navBarGroupControlContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.横格条数量)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.竖格条数量)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.groupGlassSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGlassSettings)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgIsSteel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.rgIsSteel);
            this.layoutControl1.Controls.Add(this.cehy_dd);
            this.layoutControl1.Controls.Add(this.ceIsFrosted);
            this.layoutControl1.Controls.Add(this.ceHideWeepHole);
            this.layoutControl1.Controls.Add(this.ckHasBead);
            this.layoutControl1.Controls.Add(this.cehy);
            this.layoutControl1.Controls.Add(this.ceGlassLouvre);
            this.layoutControl1.Controls.Add(this.navBarControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(686, 264, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(355, 637);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cehy_dd
            // 
            this.cehy_dd.Location = new System.Drawing.Point(2, 53);
            this.cehy_dd.Name = "cehy_dd";
            this.cehy_dd.Properties.Caption = "带百叶(电动)";
            this.cehy_dd.Size = new System.Drawing.Size(173, 19);
            this.cehy_dd.StyleController = this.layoutControl1;
            this.cehy_dd.TabIndex = 12;
            this.cehy_dd.CheckedChanged += new System.EventHandler(this.cehy_dd_CheckedChanged);
            // 
            // ceIsFrosted
            // 
            this.ceIsFrosted.Location = new System.Drawing.Point(180, 30);
            this.ceIsFrosted.Name = "ceIsFrosted";
            this.ceIsFrosted.Properties.Caption = "带磨砂";
            this.ceIsFrosted.Size = new System.Drawing.Size(173, 19);
            this.ceIsFrosted.StyleController = this.layoutControl1;
            this.ceIsFrosted.TabIndex = 11;
            this.ceIsFrosted.CheckedChanged += new System.EventHandler(this.ceIsFrosted_CheckedChanged);
            // 
            // ceHideWeepHole
            // 
            this.ceHideWeepHole.Location = new System.Drawing.Point(179, 53);
            this.ceHideWeepHole.Name = "ceHideWeepHole";
            this.ceHideWeepHole.Properties.Caption = "隐藏排水孔";
            this.ceHideWeepHole.Size = new System.Drawing.Size(174, 19);
            this.ceHideWeepHole.StyleController = this.layoutControl1;
            this.ceHideWeepHole.TabIndex = 10;
            // 
            // ckHasBead
            // 
            this.ckHasBead.EditValue = true;
            this.ckHasBead.Location = new System.Drawing.Point(180, 7);
            this.ckHasBead.Name = "ckHasBead";
            this.ckHasBead.Properties.Caption = "带压线";
            this.ckHasBead.Size = new System.Drawing.Size(173, 19);
            this.ckHasBead.StyleController = this.layoutControl1;
            this.ckHasBead.TabIndex = 9;
            this.ckHasBead.CheckedChanged += new System.EventHandler(this.ckHasBead_CheckedChanged);
            // 
            // cehy
            // 
            this.cehy.Location = new System.Drawing.Point(2, 30);
            this.cehy.Name = "cehy";
            this.cehy.Properties.Caption = "带百叶(手动)";
            this.cehy.Size = new System.Drawing.Size(174, 19);
            this.cehy.StyleController = this.layoutControl1;
            this.cehy.TabIndex = 6;
            this.cehy.CheckedChanged += new System.EventHandler(this.cehy_CheckedChanged);
            // 
            // ceGlassLouvre
            // 
            this.ceGlassLouvre.Location = new System.Drawing.Point(2, 7);
            this.ceGlassLouvre.Name = "ceGlassLouvre";
            this.ceGlassLouvre.Properties.Caption = "澳洲玻璃百叶";
            this.ceGlassLouvre.Size = new System.Drawing.Size(174, 19);
            this.ceGlassLouvre.StyleController = this.layoutControl1;
            this.ceGlassLouvre.TabIndex = 5;
            this.ceGlassLouvre.CheckedChanged += new System.EventHandler(this.ceGlassLouvre_CheckedChanged);
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.nbgSizeSet;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer6);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer7);
            this.navBarControl1.Controls.Add(this.groupGlassSettings);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgSizeSet,
            this.nbgConnectType,
            this.nbgInstall,
            this.nbgBarSet,
            this.navBarGroup3,
            this.navBarGroup1});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarSeparatorItem1,
            this.navBarSeparatorItem2});
            this.navBarControl1.Location = new System.Drawing.Point(2, 135);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 351;
            this.navBarControl1.Size = new System.Drawing.Size(351, 500);
            this.navBarControl1.TabIndex = 4;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.GroupExpanded += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl1_GroupExpanded);
            this.navBarControl1.GroupCollapsed += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl1_GroupCollapsed);
            // 
            // nbgSizeSet
            // 
            this.nbgSizeSet.Caption = "尺寸设置";
            this.nbgSizeSet.ControlContainer = this.navBarGroupControlContainer7;
            this.nbgSizeSet.Expanded = true;
            this.nbgSizeSet.GroupClientHeight = 58;
            this.nbgSizeSet.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgSizeSet.Name = "nbgSizeSet";
            // 
            // navBarGroupControlContainer7
            // 
            this.navBarGroupControlContainer7.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer7.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer7.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer7.Name = "navBarGroupControlContainer7";
            this.navBarGroupControlContainer7.Size = new System.Drawing.Size(343, 54);
            this.navBarGroupControlContainer7.TabIndex = 6;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.layoutControl2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(343, 54);
            this.panelControl2.TabIndex = 0;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.edtWidth);
            this.layoutControl2.Controls.Add(this.teHeight);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(339, 50);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // edtWidth
            // 
            this.edtWidth.Location = new System.Drawing.Point(42, 2);
            this.edtWidth.Name = "edtWidth";
            this.edtWidth.Properties.Mask.EditMask = "f0";
            this.edtWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.edtWidth.Size = new System.Drawing.Size(295, 20);
            this.edtWidth.StyleController = this.layoutControl2;
            this.edtWidth.TabIndex = 18;
            // 
            // teHeight
            // 
            this.teHeight.Location = new System.Drawing.Point(42, 26);
            this.teHeight.Name = "teHeight";
            this.teHeight.Properties.Mask.EditMask = "f0";
            this.teHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teHeight.Size = new System.Drawing.Size(295, 20);
            this.teHeight.StyleController = this.layoutControl2;
            this.teHeight.TabIndex = 23;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(339, 50);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.edtWidth;
            this.layoutControlItem7.CustomizationFormText = "宽度：";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(339, 24);
            this.layoutControlItem7.Text = "宽度：";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(36, 14);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.teHeight;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(339, 26);
            this.layoutControlItem8.Text = "高度：";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(36, 14);
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer4.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer4.Controls.Add(this.rgConnectType);
            this.navBarGroupControlContainer4.Margin = new System.Windows.Forms.Padding(2);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            this.navBarGroupControlContainer4.Size = new System.Drawing.Size(240, 91);
            this.navBarGroupControlContainer4.TabIndex = 3;
            // 
            // rgConnectType
            // 
            this.rgConnectType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgConnectType.Location = new System.Drawing.Point(0, 0);
            this.rgConnectType.Name = "rgConnectType";
            this.rgConnectType.Properties.Columns = 3;
            this.rgConnectType.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Columns;
            this.rgConnectType.Size = new System.Drawing.Size(240, 91);
            this.rgConnectType.TabIndex = 0;
            this.rgConnectType.SelectedIndexChanged += new System.EventHandler(this.rgConnectType_SelectedIndexChanged);
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.rgInstallType);
            this.navBarGroupControlContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(240, 30);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // rgInstallType
            // 
            this.rgInstallType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgInstallType.Location = new System.Drawing.Point(0, 0);
            this.rgInstallType.Name = "rgInstallType";
            this.rgInstallType.Properties.Columns = 3;
            this.rgInstallType.Size = new System.Drawing.Size(240, 30);
            this.rgInstallType.TabIndex = 0;
            this.rgInstallType.SelectedIndexChanged += new System.EventHandler(this.rgInstallType_SelectedIndexChanged);
            // 
            // navBarGroupControlContainer6
            // 
            this.navBarGroupControlContainer6.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer6.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer6.Controls.Add(this.layoutControl4);
            this.navBarGroupControlContainer6.Name = "navBarGroupControlContainer6";
            this.navBarGroupControlContainer6.Size = new System.Drawing.Size(343, 87);
            this.navBarGroupControlContainer6.TabIndex = 5;
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.sb_strip);
            this.layoutControl4.Controls.Add(this.sbClearBar);
            this.layoutControl4.Controls.Add(this.txtBarS);
            this.layoutControl4.Controls.Add(this.txtBarH);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(471, 198, 250, 350);
            this.layoutControl4.Root = this.layoutControlGroup3;
            this.layoutControl4.Size = new System.Drawing.Size(343, 87);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // sb_strip
            // 
            this.sb_strip.Location = new System.Drawing.Point(2, 2);
            this.sb_strip.Name = "sb_strip";
            this.sb_strip.Size = new System.Drawing.Size(339, 22);
            this.sb_strip.StyleController = this.layoutControl4;
            this.sb_strip.TabIndex = 7;
            this.sb_strip.Text = "选择格条库";
            this.sb_strip.Click += new System.EventHandler(this.sb_strip_Click);
            // 
            // sbClearBar
            // 
            this.sbClearBar.Location = new System.Drawing.Point(248, 28);
            this.sbClearBar.Name = "sbClearBar";
            this.sbClearBar.Size = new System.Drawing.Size(93, 44);
            this.sbClearBar.StyleController = this.layoutControl4;
            this.sbClearBar.TabIndex = 6;
            this.sbClearBar.Text = "清空格条";
            this.sbClearBar.Click += new System.EventHandler(this.sbClearBar_Click);
            // 
            // txtBarS
            // 
            this.txtBarS.Location = new System.Drawing.Point(65, 52);
            this.txtBarS.Name = "txtBarS";
            this.txtBarS.Properties.Mask.EditMask = "d";
            this.txtBarS.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtBarS.Size = new System.Drawing.Size(179, 20);
            this.txtBarS.StyleController = this.layoutControl4;
            this.txtBarS.TabIndex = 5;
            // 
            // txtBarH
            // 
            this.txtBarH.Location = new System.Drawing.Point(65, 28);
            this.txtBarH.Name = "txtBarH";
            this.txtBarH.Properties.Mask.EditMask = "d";
            this.txtBarH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtBarH.Size = new System.Drawing.Size(179, 20);
            this.txtBarH.StyleController = this.layoutControl4;
            this.txtBarH.TabIndex = 4;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.横格条数量,
            this.竖格条数量,
            this.layoutControlItem10,
            this.layoutControlItem16,
            this.emptySpaceItem1});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(343, 87);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // 横格条数量
            // 
            this.横格条数量.Control = this.txtBarH;
            this.横格条数量.Location = new System.Drawing.Point(0, 26);
            this.横格条数量.Name = "横格条数量";
            this.横格条数量.Size = new System.Drawing.Size(246, 24);
            this.横格条数量.TextSize = new System.Drawing.Size(60, 14);
            // 
            // 竖格条数量
            // 
            this.竖格条数量.Control = this.txtBarS;
            this.竖格条数量.Location = new System.Drawing.Point(0, 50);
            this.竖格条数量.Name = "竖格条数量";
            this.竖格条数量.Size = new System.Drawing.Size(246, 24);
            this.竖格条数量.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.sbClearBar;
            this.layoutControlItem10.Location = new System.Drawing.Point(246, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(63, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(97, 48);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.sb_strip;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(343, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 74);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(343, 13);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupGlassSettings
            // 
            this.groupGlassSettings.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGlassSettings.Appearance.Options.UseBackColor = true;
            this.groupGlassSettings.Controls.Add(this.layoutControl5);
            this.groupGlassSettings.Name = "groupGlassSettings";
            this.groupGlassSettings.Size = new System.Drawing.Size(343, 139);
            this.groupGlassSettings.TabIndex = 8;
            // 
            // layoutControl5
            // 
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutGlassSettings;
            this.layoutControl5.Size = new System.Drawing.Size(343, 139);
            this.layoutControl5.TabIndex = 0;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // layoutGlassSettings
            // 
            this.layoutGlassSettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutGlassSettings.GroupBordersVisible = false;
            this.layoutGlassSettings.Location = new System.Drawing.Point(0, 0);
            this.layoutGlassSettings.Name = "layoutGlassSettings";
            this.layoutGlassSettings.Size = new System.Drawing.Size(343, 139);
            this.layoutGlassSettings.TextVisible = false;
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.glassTreeView1);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(343, 148);
            this.navBarGroupControlContainer3.TabIndex = 10;
            // 
            // glassTreeView1
            // 
            this.glassTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glassTreeView1.Location = new System.Drawing.Point(0, 0);
            this.glassTreeView1.Margin = new System.Windows.Forms.Padding(0);
            this.glassTreeView1.Name = "glassTreeView1";
            this.glassTreeView1.Size = new System.Drawing.Size(343, 148);
            this.glassTreeView1.TabIndex = 0;
            this.glassTreeView1.GlassDoubleClicked += new System.Action<CydeTo.DataTools.CCGlassSolutionItem>(this.glassTreeView1_GlassDoubleClicked);
            // 
            // nbgConnectType
            // 
            this.nbgConnectType.Caption = "连接方式";
            this.nbgConnectType.ControlContainer = this.navBarGroupControlContainer4;
            this.nbgConnectType.GroupClientHeight = 95;
            this.nbgConnectType.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgConnectType.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarSeparatorItem1)});
            this.nbgConnectType.Name = "nbgConnectType";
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
            // nbgInstall
            // 
            this.nbgInstall.Caption = "安装方式";
            this.nbgInstall.ControlContainer = this.navBarGroupControlContainer1;
            this.nbgInstall.GroupClientHeight = 34;
            this.nbgInstall.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgInstall.Name = "nbgInstall";
            // 
            // nbgBarSet
            // 
            this.nbgBarSet.Caption = "格条设置";
            this.nbgBarSet.ControlContainer = this.navBarGroupControlContainer6;
            this.nbgBarSet.Expanded = true;
            this.nbgBarSet.GroupClientHeight = 91;
            this.nbgBarSet.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgBarSet.Name = "nbgBarSet";
            // 
            // navBarGroup3
            // 
            this.navBarGroup3.Caption = "玻璃设置";
            this.navBarGroup3.ControlContainer = this.groupGlassSettings;
            this.navBarGroup3.GroupClientHeight = 143;
            this.navBarGroup3.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup3.Name = "navBarGroup3";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "玻璃板材";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer3;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 152;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarSeparatorItem2
            // 
            this.navBarSeparatorItem2.CanDrag = false;
            this.navBarSeparatorItem2.Enabled = false;
            this.navBarSeparatorItem2.Hint = null;
            this.navBarSeparatorItem2.LargeImageIndex = 0;
            this.navBarSeparatorItem2.LargeImageSize = new System.Drawing.Size(0, 0);
            this.navBarSeparatorItem2.Name = "navBarSeparatorItem2";
            this.navBarSeparatorItem2.SmallImageIndex = 0;
            this.navBarSeparatorItem2.SmallImageSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem6,
            this.layoutControlItem11,
            this.layoutControlItem14,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(355, 637);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.navBarControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(14, 14);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(355, 504);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ceGlassLouvre;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(178, 23);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cehy;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(178, 23);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ckHasBead;
            this.layoutControlItem6.Location = new System.Drawing.Point(178, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(177, 23);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.ceHideWeepHole;
            this.layoutControlItem11.Location = new System.Drawing.Point(177, 46);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(178, 23);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.ceIsFrosted;
            this.layoutControlItem14.Location = new System.Drawing.Point(178, 23);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(177, 23);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cehy_dd;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(177, 23);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // rgIsSteel
            // 
            this.rgIsSteel.EditValue = 1;
            this.rgIsSteel.Location = new System.Drawing.Point(2, 76);
            this.rgIsSteel.Name = "rgIsSteel";
            this.rgIsSteel.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgIsSteel.Properties.Appearance.Options.UseFont = true;
            this.rgIsSteel.Properties.Columns = 2;
            this.rgIsSteel.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "双钢化"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(4, "不钢化"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((short)5, "三钢化"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "面玻钢化"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "底玻钢化")});
            this.rgIsSteel.Size = new System.Drawing.Size(351, 55);
            this.rgIsSteel.StyleController = this.layoutControl1;
            this.rgIsSteel.TabIndex = 13;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.rgIsSteel;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(355, 59);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "GlassMenu";
            this.Size = new System.Drawing.Size(355, 637);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cehy_dd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsFrosted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideWeepHole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckHasBead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cehy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGlassLouvre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            this.navBarGroupControlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgConnectType.Properties)).EndInit();
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgInstallType.Properties)).EndInit();
            this.navBarGroupControlContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBarS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.横格条数量)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.竖格条数量)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.groupGlassSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGlassSettings)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgIsSteel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup nbgInstall;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroup nbgConnectType;
        private DevExpress.XtraEditors.RadioGroup rgConnectType;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarGroup nbgBarSet;
        private DevExpress.XtraNavBar.NavBarSeparatorItem navBarSeparatorItem1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer6;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.TextEdit txtBarS;
        private DevExpress.XtraEditors.TextEdit txtBarH;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem 横格条数量;
        private DevExpress.XtraLayout.LayoutControlItem 竖格条数量;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraNavBar.NavBarSeparatorItem navBarSeparatorItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit ceGlassLouvre;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.RadioGroup rgInstallType;
        private DevExpress.XtraEditors.CheckEdit cehy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraNavBar.NavBarGroup nbgSizeSet;
        private DevExpress.XtraEditors.CheckEdit ckHasBead;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton sbClearBar;
        private DevExpress.XtraEditors.SimpleButton sb_strip;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer7;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit teHeight;
        private DevExpress.XtraEditors.TextEdit edtWidth;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer groupGlassSettings;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGlassSettings;
        private DevExpress.XtraEditors.CheckEdit ceHideWeepHole;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit ceIsFrosted;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.RadioGroup rgIsSteel;
        private DevExpress.XtraEditors.CheckEdit cehy_dd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private CydeTo.UiTools.GlassTreeView glassTreeView1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
