namespace Canvas.DrawToolMenu
{
    partial class FrameMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ceRightbarBehindWall = new DevExpress.XtraEditors.CheckEdit();
            this.ceLeftbarBehindWall = new DevExpress.XtraEditors.CheckEdit();
            this.ceDownbarBehindWall = new DevExpress.XtraEditors.CheckEdit();
            this.ceUpbarBehindWall = new DevExpress.XtraEditors.CheckEdit();
            this.ceHasTopBar = new DevExpress.XtraEditors.CheckEdit();
            this.ceHasBottomBar = new DevExpress.XtraEditors.CheckEdit();
            this.ceIfVerticalFirstFrame = new DevExpress.XtraEditors.CheckEdit();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgInstall = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgInstallType = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgConnectType = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer5 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgAlign = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer6 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.rgHorizontalDimPos = new DevExpress.XtraEditors.RadioGroup();
            this.rgVerticalDimPos = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.navBarGroupControlContainer8 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.ceRightBottom = new DevExpress.XtraEditors.CheckEdit();
            this.ceRightTop = new DevExpress.XtraEditors.CheckEdit();
            this.ceLeftBottom = new DevExpress.XtraEditors.CheckEdit();
            this.ceLeftTop = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgQuaDrangleBarJoinType = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.teMullionDistance = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.cbeCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.teInnerLen = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.navBarGroupControlContainer7 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.teBarHole = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer9 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.glassTreeView1 = new CydeTo.UiTools.GlassTreeView();
            this.nbgConnectType = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgQuadrangle = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgHasInnerArc = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgConnectType_yx = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgMissingCorner = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgDimSet = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarSeparatorItem1 = new DevExpress.XtraNavBar.NavBarSeparatorItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHasTopBar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpBarBehindWall = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDownBarBehindWall = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceRightbarBehindWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLeftbarBehindWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDownbarBehindWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpbarBehindWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHasTopBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHasBottomBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIfVerticalFirstFrame.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgInstallType.Properties)).BeginInit();
            this.navBarGroupControlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgConnectType.Properties)).BeginInit();
            this.navBarGroupControlContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgAlign.Properties)).BeginInit();
            this.navBarGroupControlContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgHorizontalDimPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgVerticalDimPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.navBarGroupControlContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceRightBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRightTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLeftBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLeftTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgQuaDrangleBarJoinType.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teMullionDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInnerLen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.navBarGroupControlContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teBarHole.Properties)).BeginInit();
            this.navBarGroupControlContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHasTopBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpBarBehindWall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDownBarBehindWall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ceRightbarBehindWall);
            this.layoutControl1.Controls.Add(this.ceLeftbarBehindWall);
            this.layoutControl1.Controls.Add(this.ceDownbarBehindWall);
            this.layoutControl1.Controls.Add(this.ceUpbarBehindWall);
            this.layoutControl1.Controls.Add(this.ceHasTopBar);
            this.layoutControl1.Controls.Add(this.ceHasBottomBar);
            this.layoutControl1.Controls.Add(this.ceIfVerticalFirstFrame);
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
            // ceRightbarBehindWall
            // 
            this.ceRightbarBehindWall.Location = new System.Drawing.Point(117, 76);
            this.ceRightbarBehindWall.Name = "ceRightbarBehindWall";
            this.ceRightbarBehindWall.Properties.Caption = "右框入墙";
            this.ceRightbarBehindWall.Size = new System.Drawing.Size(133, 19);
            this.ceRightbarBehindWall.StyleController = this.layoutControl1;
            this.ceRightbarBehindWall.TabIndex = 14;
            // 
            // ceLeftbarBehindWall
            // 
            this.ceLeftbarBehindWall.Location = new System.Drawing.Point(2, 76);
            this.ceLeftbarBehindWall.Name = "ceLeftbarBehindWall";
            this.ceLeftbarBehindWall.Properties.Caption = "左框入墙";
            this.ceLeftbarBehindWall.Size = new System.Drawing.Size(111, 19);
            this.ceLeftbarBehindWall.StyleController = this.layoutControl1;
            this.ceLeftbarBehindWall.TabIndex = 13;
            // 
            // ceDownbarBehindWall
            // 
            this.ceDownbarBehindWall.Location = new System.Drawing.Point(116, 53);
            this.ceDownbarBehindWall.Name = "ceDownbarBehindWall";
            this.ceDownbarBehindWall.Properties.Caption = "下框入墙";
            this.ceDownbarBehindWall.Size = new System.Drawing.Size(134, 19);
            this.ceDownbarBehindWall.StyleController = this.layoutControl1;
            this.ceDownbarBehindWall.TabIndex = 12;
            // 
            // ceUpbarBehindWall
            // 
            this.ceUpbarBehindWall.Location = new System.Drawing.Point(2, 53);
            this.ceUpbarBehindWall.Name = "ceUpbarBehindWall";
            this.ceUpbarBehindWall.Properties.Caption = "上框入墙";
            this.ceUpbarBehindWall.Size = new System.Drawing.Size(110, 19);
            this.ceUpbarBehindWall.StyleController = this.layoutControl1;
            this.ceUpbarBehindWall.TabIndex = 11;
            // 
            // ceHasTopBar
            // 
            this.ceHasTopBar.EditValue = true;
            this.ceHasTopBar.Location = new System.Drawing.Point(2, 30);
            this.ceHasTopBar.Name = "ceHasTopBar";
            this.ceHasTopBar.Properties.Caption = "带顶框";
            this.ceHasTopBar.Size = new System.Drawing.Size(110, 19);
            this.ceHasTopBar.StyleController = this.layoutControl1;
            this.ceHasTopBar.TabIndex = 10;
            // 
            // ceHasBottomBar
            // 
            this.ceHasBottomBar.EditValue = true;
            this.ceHasBottomBar.Location = new System.Drawing.Point(116, 30);
            this.ceHasBottomBar.Name = "ceHasBottomBar";
            this.ceHasBottomBar.Properties.Caption = "带底框";
            this.ceHasBottomBar.Size = new System.Drawing.Size(134, 19);
            this.ceHasBottomBar.StyleController = this.layoutControl1;
            this.ceHasBottomBar.TabIndex = 9;
            this.ceHasBottomBar.CheckedChanged += new System.EventHandler(this.ceHasBottomBar_CheckedChanged);
            // 
            // ceIfVerticalFirstFrame
            // 
            this.ceIfVerticalFirstFrame.Location = new System.Drawing.Point(2, 7);
            this.ceIfVerticalFirstFrame.Name = "ceIfVerticalFirstFrame";
            this.ceIfVerticalFirstFrame.Properties.Caption = "基准面";
            this.ceIfVerticalFirstFrame.Size = new System.Drawing.Size(248, 19);
            this.ceIfVerticalFirstFrame.StyleController = this.layoutControl1;
            this.ceIfVerticalFirstFrame.TabIndex = 6;
            this.ceIfVerticalFirstFrame.CheckedChanged += new System.EventHandler(this.ceIfVerticalFirstFrame_CheckedChanged);
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.nbgInstall;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer5);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer6);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer8);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer7);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer9);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgConnectType,
            this.nbgQuadrangle,
            this.nbgHasInnerArc,
            this.nbgConnectType_yx,
            this.nbgMissingCorner,
            this.nbgDimSet,
            this.nbgInstall,
            this.navBarGroup1,
            this.navBarGroup2});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarSeparatorItem1});
            this.navBarControl1.Location = new System.Drawing.Point(2, 99);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 248;
            this.navBarControl1.Size = new System.Drawing.Size(248, 714);
            this.navBarControl1.TabIndex = 4;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.GroupExpanded += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl1_GroupExpanded);
            this.navBarControl1.GroupCollapsed += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl1_GroupCollapsed);
            // 
            // nbgInstall
            // 
            this.nbgInstall.Caption = "压线内外装";
            this.nbgInstall.ControlContainer = this.navBarGroupControlContainer1;
            this.nbgInstall.GroupClientHeight = 34;
            this.nbgInstall.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgInstall.Name = "nbgInstall";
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
            this.rgConnectType.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Column;
            this.rgConnectType.Size = new System.Drawing.Size(240, 91);
            this.rgConnectType.TabIndex = 0;
            this.rgConnectType.SelectedIndexChanged += new System.EventHandler(this.rgConnectType_SelectedIndexChanged);
            // 
            // navBarGroupControlContainer5
            // 
            this.navBarGroupControlContainer5.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer5.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer5.Controls.Add(this.rgAlign);
            this.navBarGroupControlContainer5.Name = "navBarGroupControlContainer5";
            this.navBarGroupControlContainer5.Size = new System.Drawing.Size(240, 30);
            this.navBarGroupControlContainer5.TabIndex = 4;
            // 
            // rgAlign
            // 
            this.rgAlign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgAlign.Location = new System.Drawing.Point(0, 0);
            this.rgAlign.Name = "rgAlign";
            this.rgAlign.Properties.Columns = 3;
            this.rgAlign.Size = new System.Drawing.Size(240, 30);
            this.rgAlign.TabIndex = 0;
            this.rgAlign.SelectedIndexChanged += new System.EventHandler(this.rgAlign_SelectedIndexChanged);
            // 
            // navBarGroupControlContainer6
            // 
            this.navBarGroupControlContainer6.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer6.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer6.Controls.Add(this.layoutControl4);
            this.navBarGroupControlContainer6.Name = "navBarGroupControlContainer6";
            this.navBarGroupControlContainer6.Size = new System.Drawing.Size(240, 60);
            this.navBarGroupControlContainer6.TabIndex = 5;
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.rgHorizontalDimPos);
            this.layoutControl4.Controls.Add(this.rgVerticalDimPos);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(471, 198, 250, 350);
            this.layoutControl4.Root = this.layoutControlGroup3;
            this.layoutControl4.Size = new System.Drawing.Size(240, 60);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // rgHorizontalDimPos
            // 
            this.rgHorizontalDimPos.Location = new System.Drawing.Point(89, 34);
            this.rgHorizontalDimPos.Name = "rgHorizontalDimPos";
            this.rgHorizontalDimPos.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgHorizontalDimPos.Properties.Columns = 3;
            this.rgHorizontalDimPos.Size = new System.Drawing.Size(149, 24);
            this.rgHorizontalDimPos.StyleController = this.layoutControl4;
            this.rgHorizontalDimPos.TabIndex = 7;
            // 
            // rgVerticalDimPos
            // 
            this.rgVerticalDimPos.Location = new System.Drawing.Point(89, 2);
            this.rgVerticalDimPos.Name = "rgVerticalDimPos";
            this.rgVerticalDimPos.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgVerticalDimPos.Properties.Columns = 3;
            this.rgVerticalDimPos.Size = new System.Drawing.Size(149, 28);
            this.rgVerticalDimPos.StyleController = this.layoutControl4;
            this.rgVerticalDimPos.TabIndex = 6;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem9});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(240, 60);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.rgVerticalDimPos;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(240, 32);
            this.layoutControlItem4.Text = "垂直标线位置：";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(84, 14);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.rgHorizontalDimPos;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(240, 28);
            this.layoutControlItem9.Text = "水平标线位置：";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(84, 14);
            // 
            // navBarGroupControlContainer8
            // 
            this.navBarGroupControlContainer8.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer8.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer8.Controls.Add(this.layoutControl2);
            this.navBarGroupControlContainer8.Name = "navBarGroupControlContainer8";
            this.navBarGroupControlContainer8.Size = new System.Drawing.Size(240, 51);
            this.navBarGroupControlContainer8.TabIndex = 7;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.ceRightBottom);
            this.layoutControl2.Controls.Add(this.ceRightTop);
            this.layoutControl2.Controls.Add(this.ceLeftBottom);
            this.layoutControl2.Controls.Add(this.ceLeftTop);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(240, 51);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // ceRightBottom
            // 
            this.ceRightBottom.Location = new System.Drawing.Point(142, 25);
            this.ceRightBottom.Name = "ceRightBottom";
            this.ceRightBottom.Properties.Caption = "右下";
            this.ceRightBottom.Size = new System.Drawing.Size(96, 19);
            this.ceRightBottom.StyleController = this.layoutControl2;
            this.ceRightBottom.TabIndex = 7;
            // 
            // ceRightTop
            // 
            this.ceRightTop.Location = new System.Drawing.Point(142, 2);
            this.ceRightTop.Name = "ceRightTop";
            this.ceRightTop.Properties.Caption = "右上";
            this.ceRightTop.Size = new System.Drawing.Size(96, 19);
            this.ceRightTop.StyleController = this.layoutControl2;
            this.ceRightTop.TabIndex = 6;
            // 
            // ceLeftBottom
            // 
            this.ceLeftBottom.Location = new System.Drawing.Point(2, 25);
            this.ceLeftBottom.Name = "ceLeftBottom";
            this.ceLeftBottom.Properties.Caption = "左下";
            this.ceLeftBottom.Size = new System.Drawing.Size(136, 19);
            this.ceLeftBottom.StyleController = this.layoutControl2;
            this.ceLeftBottom.TabIndex = 5;
            // 
            // ceLeftTop
            // 
            this.ceLeftTop.Location = new System.Drawing.Point(2, 2);
            this.ceLeftTop.Name = "ceLeftTop";
            this.ceLeftTop.Properties.Caption = "左上";
            this.ceLeftTop.Size = new System.Drawing.Size(136, 19);
            this.ceLeftTop.StyleController = this.layoutControl2;
            this.ceLeftTop.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem8,
            this.layoutControlItem5,
            this.layoutControlItem7});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(240, 51);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ceLeftTop;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(140, 23);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.ceRightBottom;
            this.layoutControlItem8.Location = new System.Drawing.Point(140, 23);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(100, 28);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ceLeftBottom;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(140, 28);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.ceRightTop;
            this.layoutControlItem7.Location = new System.Drawing.Point(140, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(100, 23);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Controls.Add(this.rgQuaDrangleBarJoinType);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(240, 55);
            this.navBarGroupControlContainer2.TabIndex = 8;
            // 
            // rgQuaDrangleBarJoinType
            // 
            this.rgQuaDrangleBarJoinType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgQuaDrangleBarJoinType.Location = new System.Drawing.Point(0, 0);
            this.rgQuaDrangleBarJoinType.Name = "rgQuaDrangleBarJoinType";
            this.rgQuaDrangleBarJoinType.Properties.Columns = 2;
            this.rgQuaDrangleBarJoinType.Size = new System.Drawing.Size(240, 55);
            this.rgQuaDrangleBarJoinType.TabIndex = 0;
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.layoutControl5);
            this.navBarGroupControlContainer3.Controls.Add(this.layoutControl3);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(240, 128);
            this.navBarGroupControlContainer3.TabIndex = 9;
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.teMullionDistance);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.layoutControl5.Location = new System.Drawing.Point(0, 79);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(240, 49);
            this.layoutControl5.TabIndex = 1;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // teMullionDistance
            // 
            this.teMullionDistance.Location = new System.Drawing.Point(78, 22);
            this.teMullionDistance.Name = "teMullionDistance";
            this.teMullionDistance.Properties.Mask.EditMask = "f0";
            this.teMullionDistance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teMullionDistance.Size = new System.Drawing.Size(159, 20);
            this.teMullionDistance.StyleController = this.layoutControl5;
            this.teMullionDistance.TabIndex = 4;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "订单";
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(240, 49);
            this.layoutControlGroup5.Text = "竖中梃";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.teMullionDistance;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(238, 28);
            this.layoutControlItem12.Text = "于边框距离：";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.cbeCount);
            this.layoutControl3.Controls.Add(this.teInnerLen);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(457, 143, 250, 350);
            this.layoutControl3.Root = this.layoutControlGroup4;
            this.layoutControl3.Size = new System.Drawing.Size(240, 73);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // cbeCount
            // 
            this.cbeCount.EditValue = "2";
            this.cbeCount.Location = new System.Drawing.Point(54, 46);
            this.cbeCount.Name = "cbeCount";
            this.cbeCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeCount.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cbeCount.Size = new System.Drawing.Size(183, 20);
            this.cbeCount.StyleController = this.layoutControl3;
            this.cbeCount.TabIndex = 5;
            // 
            // teInnerLen
            // 
            this.teInnerLen.Location = new System.Drawing.Point(54, 22);
            this.teInnerLen.Name = "teInnerLen";
            this.teInnerLen.Properties.Mask.EditMask = "f0";
            this.teInnerLen.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teInnerLen.Size = new System.Drawing.Size(183, 20);
            this.teInnerLen.StyleController = this.layoutControl3;
            this.teInnerLen.TabIndex = 4;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem11});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(240, 73);
            this.layoutControlGroup4.Text = "二阶圆弧属性";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.teInnerLen;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem10.Text = "间距：";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.cbeCount;
            this.layoutControlItem11.CustomizationFormText = "等分数：";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(238, 28);
            this.layoutControlItem11.Text = "等分数：";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(48, 14);
            // 
            // navBarGroupControlContainer7
            // 
            this.navBarGroupControlContainer7.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer7.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer7.Controls.Add(this.teBarHole);
            this.navBarGroupControlContainer7.Controls.Add(this.labelControl1);
            this.navBarGroupControlContainer7.Name = "navBarGroupControlContainer7";
            this.navBarGroupControlContainer7.Size = new System.Drawing.Size(240, 76);
            this.navBarGroupControlContainer7.TabIndex = 10;
            // 
            // teBarHole
            // 
            this.teBarHole.Location = new System.Drawing.Point(18, 35);
            this.teBarHole.Name = "teBarHole";
            this.teBarHole.Size = new System.Drawing.Size(199, 20);
            this.teBarHole.TabIndex = 1;
            this.teBarHole.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teBarHole_KeyDown);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(204, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "按照左上右下的顺序填写，按回车提交";
            // 
            // navBarGroupControlContainer9
            // 
            this.navBarGroupControlContainer9.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer9.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer9.Controls.Add(this.glassTreeView1);
            this.navBarGroupControlContainer9.Name = "navBarGroupControlContainer9";
            this.navBarGroupControlContainer9.Size = new System.Drawing.Size(240, 160);
            this.navBarGroupControlContainer9.TabIndex = 11;
            // 
            // glassTreeView1
            // 
            this.glassTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glassTreeView1.Location = new System.Drawing.Point(0, 0);
            this.glassTreeView1.Margin = new System.Windows.Forms.Padding(0);
            this.glassTreeView1.Name = "glassTreeView1";
            this.glassTreeView1.Size = new System.Drawing.Size(240, 160);
            this.glassTreeView1.TabIndex = 0;
            this.glassTreeView1.GlassDoubleClicked += new System.Action<CydeTo.DataTools.CCGlassSolutionItem>(this.glassTreeView1_GlassDoubleClicked);
            // 
            // nbgConnectType
            // 
            this.nbgConnectType.Caption = "连接方式";
            this.nbgConnectType.ControlContainer = this.navBarGroupControlContainer4;
            this.nbgConnectType.Expanded = true;
            this.nbgConnectType.GroupClientHeight = 95;
            this.nbgConnectType.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgConnectType.Name = "nbgConnectType";
            // 
            // nbgQuadrangle
            // 
            this.nbgQuadrangle.Caption = "斜边窗连接方式";
            this.nbgQuadrangle.ControlContainer = this.navBarGroupControlContainer2;
            this.nbgQuadrangle.GroupClientHeight = 59;
            this.nbgQuadrangle.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgQuadrangle.Name = "nbgQuadrangle";
            this.nbgQuadrangle.Visible = false;
            // 
            // nbgHasInnerArc
            // 
            this.nbgHasInnerArc.Caption = "二阶圆弧设置";
            this.nbgHasInnerArc.ControlContainer = this.navBarGroupControlContainer3;
            this.nbgHasInnerArc.GroupClientHeight = 132;
            this.nbgHasInnerArc.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgHasInnerArc.Name = "nbgHasInnerArc";
            this.nbgHasInnerArc.Visible = false;
            // 
            // nbgConnectType_yx
            // 
            this.nbgConnectType_yx.Caption = "对齐";
            this.nbgConnectType_yx.ControlContainer = this.navBarGroupControlContainer5;
            this.nbgConnectType_yx.GroupClientHeight = 34;
            this.nbgConnectType_yx.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgConnectType_yx.Name = "nbgConnectType_yx";
            // 
            // nbgMissingCorner
            // 
            this.nbgMissingCorner.Caption = "异形位置";
            this.nbgMissingCorner.ControlContainer = this.navBarGroupControlContainer8;
            this.nbgMissingCorner.Expanded = true;
            this.nbgMissingCorner.GroupClientHeight = 55;
            this.nbgMissingCorner.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgMissingCorner.Name = "nbgMissingCorner";
            // 
            // nbgDimSet
            // 
            this.nbgDimSet.Caption = "标线位置";
            this.nbgDimSet.ControlContainer = this.navBarGroupControlContainer6;
            this.nbgDimSet.GroupClientHeight = 64;
            this.nbgDimSet.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgDimSet.Name = "nbgDimSet";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "安装开孔方式";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer7;
            this.navBarGroup1.GroupClientHeight = 80;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "玻璃板材";
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer9;
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupClientHeight = 164;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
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
            this.lciHasTopBar,
            this.layoutControlItem6,
            this.lciUpBarBehindWall,
            this.lciDownBarBehindWall,
            this.layoutControlItem14,
            this.layoutControlItem15});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(252, 815);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.navBarControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(14, 14);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(252, 718);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ceIfVerticalFirstFrame;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(252, 23);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lciHasTopBar
            // 
            this.lciHasTopBar.Control = this.ceHasTopBar;
            this.lciHasTopBar.Location = new System.Drawing.Point(0, 23);
            this.lciHasTopBar.Name = "lciHasTopBar";
            this.lciHasTopBar.Size = new System.Drawing.Size(114, 23);
            this.lciHasTopBar.TextSize = new System.Drawing.Size(0, 0);
            this.lciHasTopBar.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ceHasBottomBar;
            this.layoutControlItem6.Location = new System.Drawing.Point(114, 23);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(138, 23);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // lciUpBarBehindWall
            // 
            this.lciUpBarBehindWall.Control = this.ceUpbarBehindWall;
            this.lciUpBarBehindWall.Location = new System.Drawing.Point(0, 46);
            this.lciUpBarBehindWall.Name = "lciUpBarBehindWall";
            this.lciUpBarBehindWall.Size = new System.Drawing.Size(114, 23);
            this.lciUpBarBehindWall.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpBarBehindWall.TextVisible = false;
            this.lciUpBarBehindWall.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciDownBarBehindWall
            // 
            this.lciDownBarBehindWall.Control = this.ceDownbarBehindWall;
            this.lciDownBarBehindWall.Location = new System.Drawing.Point(114, 46);
            this.lciDownBarBehindWall.Name = "lciDownBarBehindWall";
            this.lciDownBarBehindWall.Size = new System.Drawing.Size(138, 23);
            this.lciDownBarBehindWall.TextSize = new System.Drawing.Size(0, 0);
            this.lciDownBarBehindWall.TextVisible = false;
            this.lciDownBarBehindWall.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.ceLeftbarBehindWall;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(115, 23);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.ceRightbarBehindWall;
            this.layoutControlItem15.Location = new System.Drawing.Point(115, 69);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(137, 23);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // FrameMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "FrameMenu";
            this.Size = new System.Drawing.Size(252, 815);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceRightbarBehindWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLeftbarBehindWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDownbarBehindWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpbarBehindWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHasTopBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHasBottomBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIfVerticalFirstFrame.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgInstallType.Properties)).EndInit();
            this.navBarGroupControlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgConnectType.Properties)).EndInit();
            this.navBarGroupControlContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgAlign.Properties)).EndInit();
            this.navBarGroupControlContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgHorizontalDimPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgVerticalDimPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.navBarGroupControlContainer8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceRightBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRightTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLeftBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLeftTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgQuaDrangleBarJoinType.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teMullionDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInnerLen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.navBarGroupControlContainer7.ResumeLayout(false);
            this.navBarGroupControlContainer7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teBarHole.Properties)).EndInit();
            this.navBarGroupControlContainer9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHasTopBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpBarBehindWall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDownBarBehindWall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup nbgInstall;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.RadioGroup rgInstallType;
        private DevExpress.XtraEditors.CheckEdit ceIfVerticalFirstFrame;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarGroup nbgConnectType;
        private DevExpress.XtraEditors.RadioGroup rgConnectType;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
        private DevExpress.XtraEditors.RadioGroup rgAlign;
        private DevExpress.XtraNavBar.NavBarGroup nbgConnectType_yx;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer6;
        private DevExpress.XtraNavBar.NavBarGroup nbgDimSet;
        private DevExpress.XtraNavBar.NavBarSeparatorItem navBarSeparatorItem1;
        private DevExpress.XtraEditors.CheckEdit ceHasBottomBar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer8;
        private DevExpress.XtraNavBar.NavBarGroup nbgMissingCorner;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.CheckEdit ceRightBottom;
        private DevExpress.XtraEditors.CheckEdit ceRightTop;
        private DevExpress.XtraEditors.CheckEdit ceLeftBottom;
        private DevExpress.XtraEditors.CheckEdit ceLeftTop;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.RadioGroup rgVerticalDimPos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.RadioGroup rgHorizontalDimPos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraNavBar.NavBarGroup nbgQuadrangle;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.RadioGroup rgQuaDrangleBarJoinType;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraNavBar.NavBarGroup nbgHasInnerArc;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraEditors.TextEdit teMullionDistance;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.ComboBoxEdit cbeCount;
        private DevExpress.XtraEditors.TextEdit teInnerLen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer7;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraEditors.TextEdit teBarHole;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer9;
        private CydeTo.UiTools.GlassTreeView glassTreeView1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraEditors.CheckEdit ceHasTopBar;
        private DevExpress.XtraLayout.LayoutControlItem lciHasTopBar;
        private DevExpress.XtraEditors.CheckEdit ceDownbarBehindWall;
        private DevExpress.XtraEditors.CheckEdit ceUpbarBehindWall;
        private DevExpress.XtraLayout.LayoutControlItem lciUpBarBehindWall;
        private DevExpress.XtraLayout.LayoutControlItem lciDownBarBehindWall;
        private DevExpress.XtraEditors.CheckEdit ceRightbarBehindWall;
        private DevExpress.XtraEditors.CheckEdit ceLeftbarBehindWall;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
    }
}
