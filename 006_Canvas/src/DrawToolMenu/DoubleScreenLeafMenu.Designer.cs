namespace Canvas.DrawToolMenu
{
    partial class DoubleScreenLeafMenu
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
            this.ckHasBead = new DevExpress.XtraEditors.CheckEdit();
            this.ceMoveLeaf = new DevExpress.XtraEditors.CheckEdit();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgHandleSet = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer7 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.rgHandleShape = new DevExpress.XtraEditors.RadioGroup();
            this.ceRight = new DevExpress.XtraEditors.CheckEdit();
            this.ceLeft = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ceSyncModifyHandle = new DevExpress.XtraEditors.CheckEdit();
            this.ceHideGroud = new DevExpress.XtraEditors.CheckEdit();
            this.ceHideHole = new DevExpress.XtraEditors.CheckEdit();
            this.teHandleHeight = new DevExpress.XtraEditors.TextEdit();
            this.edtHoleHeight = new DevExpress.XtraEditors.TextEdit();
            this.rgHandleDirection = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgComponentType = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgathwartnum = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgConnectType = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer5 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgConnetcType_yx = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer6 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rg_BeadInstallLocation = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgLeafOpenWay = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer8 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rgActiveLeaf = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroup6 = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgConnectType = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgConnectType_yx = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup4 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup5 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgathwart = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarSeparatorItem1 = new DevExpress.XtraNavBar.NavBarSeparatorItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.ckHasOuterFrame = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckHasBead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMoveLeaf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgHandleShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSyncModifyHandle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideGroud.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideHole.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHandleHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHoleHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgHandleDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgComponentType.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgathwartnum.Properties)).BeginInit();
            this.navBarGroupControlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgConnectType.Properties)).BeginInit();
            this.navBarGroupControlContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgConnetcType_yx.Properties)).BeginInit();
            this.navBarGroupControlContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rg_BeadInstallLocation.Properties)).BeginInit();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgLeafOpenWay.Properties)).BeginInit();
            this.navBarGroupControlContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgActiveLeaf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckHasOuterFrame.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ckHasOuterFrame);
            this.layoutControl1.Controls.Add(this.ckHasBead);
            this.layoutControl1.Controls.Add(this.ceMoveLeaf);
            this.layoutControl1.Controls.Add(this.navBarControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(828, 325, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(256, 815);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ckHasBead
            // 
            this.ckHasBead.EditValue = true;
            this.ckHasBead.Location = new System.Drawing.Point(2, 7);
            this.ckHasBead.Name = "ckHasBead";
            this.ckHasBead.Properties.Caption = "带压线";
            this.ckHasBead.Size = new System.Drawing.Size(124, 19);
            this.ckHasBead.StyleController = this.layoutControl1;
            this.ckHasBead.TabIndex = 9;
            this.ckHasBead.CheckedChanged += new System.EventHandler(this.ckHasBead_CheckedChanged);
            // 
            // ceMoveLeaf
            // 
            this.ceMoveLeaf.Location = new System.Drawing.Point(130, 7);
            this.ceMoveLeaf.Name = "ceMoveLeaf";
            this.ceMoveLeaf.Properties.Caption = "平移";
            this.ceMoveLeaf.Size = new System.Drawing.Size(124, 19);
            this.ceMoveLeaf.StyleController = this.layoutControl1;
            this.ceMoveLeaf.TabIndex = 5;
            this.ceMoveLeaf.CheckedChanged += new System.EventHandler(this.ceMoveLeaf_CheckedChanged);
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.nbgHandleSet;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer5);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer7);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer6);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer8);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgHandleSet,
            this.navBarGroup6,
            this.nbgConnectType,
            this.nbgConnectType_yx,
            this.navBarGroup4,
            this.navBarGroup5,
            this.navBarGroup1,
            this.nbgathwart});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarSeparatorItem1});
            this.navBarControl1.Location = new System.Drawing.Point(2, 53);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 252;
            this.navBarControl1.Size = new System.Drawing.Size(252, 760);
            this.navBarControl1.TabIndex = 4;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // nbgHandleSet
            // 
            this.nbgHandleSet.Caption = "手柄设置";
            this.nbgHandleSet.ControlContainer = this.navBarGroupControlContainer7;
            this.nbgHandleSet.Expanded = true;
            this.nbgHandleSet.GroupClientHeight = 181;
            this.nbgHandleSet.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgHandleSet.Name = "nbgHandleSet";
            // 
            // navBarGroupControlContainer7
            // 
            this.navBarGroupControlContainer7.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer7.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer7.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer7.Name = "navBarGroupControlContainer7";
            this.navBarGroupControlContainer7.Size = new System.Drawing.Size(244, 177);
            this.navBarGroupControlContainer7.TabIndex = 6;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.layoutControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(244, 177);
            this.panelControl2.TabIndex = 0;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.rgHandleShape);
            this.layoutControl3.Controls.Add(this.ceRight);
            this.layoutControl3.Controls.Add(this.ceLeft);
            this.layoutControl3.Controls.Add(this.labelControl1);
            this.layoutControl3.Controls.Add(this.ceSyncModifyHandle);
            this.layoutControl3.Controls.Add(this.ceHideGroud);
            this.layoutControl3.Controls.Add(this.ceHideHole);
            this.layoutControl3.Controls.Add(this.teHandleHeight);
            this.layoutControl3.Controls.Add(this.edtHoleHeight);
            this.layoutControl3.Controls.Add(this.rgHandleDirection);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 2);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(240, 173);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // rgHandleShape
            // 
            this.rgHandleShape.Location = new System.Drawing.Point(65, 73);
            this.rgHandleShape.Name = "rgHandleShape";
            this.rgHandleShape.Properties.Columns = 2;
            this.rgHandleShape.Size = new System.Drawing.Size(173, 46);
            this.rgHandleShape.StyleController = this.layoutControl3;
            this.rgHandleShape.TabIndex = 31;
            // 
            // ceRight
            // 
            this.ceRight.Location = new System.Drawing.Point(154, 152);
            this.ceRight.Name = "ceRight";
            this.ceRight.Properties.Caption = "右";
            this.ceRight.Size = new System.Drawing.Size(84, 19);
            this.ceRight.StyleController = this.layoutControl3;
            this.ceRight.TabIndex = 30;
            // 
            // ceLeft
            // 
            this.ceLeft.Location = new System.Drawing.Point(66, 152);
            this.ceLeft.Name = "ceLeft";
            this.ceLeft.Properties.Caption = "左";
            this.ceLeft.Size = new System.Drawing.Size(84, 19);
            this.ceLeft.StyleController = this.layoutControl3;
            this.ceLeft.TabIndex = 29;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(2, 152);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.StyleController = this.layoutControl3;
            this.labelControl1.TabIndex = 28;
            this.labelControl1.Text = "显示手柄：";
            // 
            // ceSyncModifyHandle
            // 
            this.ceSyncModifyHandle.Location = new System.Drawing.Point(2, 50);
            this.ceSyncModifyHandle.Name = "ceSyncModifyHandle";
            this.ceSyncModifyHandle.Properties.Caption = "同步修改相同高度开启扇";
            this.ceSyncModifyHandle.Size = new System.Drawing.Size(236, 19);
            this.ceSyncModifyHandle.StyleController = this.layoutControl3;
            this.ceSyncModifyHandle.TabIndex = 9;
            // 
            // ceHideGroud
            // 
            this.ceHideGroud.Location = new System.Drawing.Point(184, 26);
            this.ceHideGroud.Name = "ceHideGroud";
            this.ceHideGroud.Properties.Caption = "隐藏";
            this.ceHideGroud.Size = new System.Drawing.Size(54, 19);
            this.ceHideGroud.StyleController = this.layoutControl3;
            this.ceHideGroud.TabIndex = 8;
            // 
            // ceHideHole
            // 
            this.ceHideHole.Location = new System.Drawing.Point(184, 2);
            this.ceHideHole.Name = "ceHideHole";
            this.ceHideHole.Properties.Caption = "隐藏";
            this.ceHideHole.Size = new System.Drawing.Size(54, 19);
            this.ceHideHole.StyleController = this.layoutControl3;
            this.ceHideHole.TabIndex = 6;
            // 
            // teHandleHeight
            // 
            this.teHandleHeight.Location = new System.Drawing.Point(65, 26);
            this.teHandleHeight.Name = "teHandleHeight";
            this.teHandleHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teHandleHeight.Size = new System.Drawing.Size(115, 20);
            this.teHandleHeight.StyleController = this.layoutControl3;
            this.teHandleHeight.TabIndex = 5;
            // 
            // edtHoleHeight
            // 
            this.edtHoleHeight.Location = new System.Drawing.Point(65, 2);
            this.edtHoleHeight.Name = "edtHoleHeight";
            this.edtHoleHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.edtHoleHeight.Size = new System.Drawing.Size(115, 20);
            this.edtHoleHeight.StyleController = this.layoutControl3;
            this.edtHoleHeight.TabIndex = 4;
            // 
            // rgHandleDirection
            // 
            this.rgHandleDirection.Location = new System.Drawing.Point(65, 123);
            this.rgHandleDirection.Name = "rgHandleDirection";
            this.rgHandleDirection.Size = new System.Drawing.Size(173, 25);
            this.rgHandleDirection.StyleController = this.layoutControl3;
            this.rgHandleDirection.TabIndex = 27;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.labelControl4,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(240, 173);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.edtHoleHeight;
            this.layoutControlItem8.CustomizationFormText = "layoutControlIted";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(182, 24);
            this.layoutControlItem8.Text = "打孔高度：";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.teHandleHeight;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(182, 24);
            this.layoutControlItem9.Text = "离地高度：";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.ceHideHole;
            this.layoutControlItem10.Location = new System.Drawing.Point(182, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(58, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.ceHideGroud;
            this.layoutControlItem12.Location = new System.Drawing.Point(182, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(58, 24);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.ceSyncModifyHandle;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(240, 23);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Control = this.rgHandleDirection;
            this.labelControl4.CustomizationFormText = "方向：";
            this.labelControl4.Location = new System.Drawing.Point(0, 121);
            this.labelControl4.MinSize = new System.Drawing.Size(118, 18);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(240, 29);
            this.labelControl4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.labelControl4.Text = "方向：";
            this.labelControl4.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControl1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(64, 23);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ceLeft;
            this.layoutControlItem4.Location = new System.Drawing.Point(64, 150);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(88, 23);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ceRight;
            this.layoutControlItem5.Location = new System.Drawing.Point(152, 150);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(88, 23);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.rgHandleShape;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(117, 50);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(240, 50);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "形状：";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(60, 14);
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Controls.Add(this.rgComponentType);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(244, 31);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // rgComponentType
            // 
            this.rgComponentType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgComponentType.Location = new System.Drawing.Point(0, 0);
            this.rgComponentType.Name = "rgComponentType";
            this.rgComponentType.Properties.Columns = 2;
            this.rgComponentType.Size = new System.Drawing.Size(244, 31);
            this.rgComponentType.TabIndex = 0;
            this.rgComponentType.SelectedIndexChanged += new System.EventHandler(this.rgComponentType_SelectedIndexChanged);
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.rgathwartnum);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(244, 31);
            this.navBarGroupControlContainer3.TabIndex = 2;
            // 
            // rgathwartnum
            // 
            this.rgathwartnum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgathwartnum.Location = new System.Drawing.Point(0, 0);
            this.rgathwartnum.Name = "rgathwartnum";
            this.rgathwartnum.Size = new System.Drawing.Size(244, 31);
            this.rgathwartnum.TabIndex = 0;
            this.rgathwartnum.SelectedIndexChanged += new System.EventHandler(this.rgathwartnum_SelectedIndexChanged);
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer4.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer4.Controls.Add(this.rgConnectType);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            this.navBarGroupControlContainer4.Size = new System.Drawing.Size(244, 92);
            this.navBarGroupControlContainer4.TabIndex = 3;
            // 
            // rgConnectType
            // 
            this.rgConnectType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgConnectType.Location = new System.Drawing.Point(0, 0);
            this.rgConnectType.Name = "rgConnectType";
            this.rgConnectType.Properties.Columns = 3;
            this.rgConnectType.Size = new System.Drawing.Size(244, 92);
            this.rgConnectType.TabIndex = 0;
            this.rgConnectType.SelectedIndexChanged += new System.EventHandler(this.rgConnectType_SelectedIndexChanged);
            // 
            // navBarGroupControlContainer5
            // 
            this.navBarGroupControlContainer5.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer5.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer5.Controls.Add(this.rgConnetcType_yx);
            this.navBarGroupControlContainer5.Name = "navBarGroupControlContainer5";
            this.navBarGroupControlContainer5.Size = new System.Drawing.Size(244, 31);
            this.navBarGroupControlContainer5.TabIndex = 4;
            // 
            // rgConnetcType_yx
            // 
            this.rgConnetcType_yx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgConnetcType_yx.Location = new System.Drawing.Point(0, 0);
            this.rgConnetcType_yx.Name = "rgConnetcType_yx";
            this.rgConnetcType_yx.Properties.Columns = 3;
            this.rgConnetcType_yx.Size = new System.Drawing.Size(244, 31);
            this.rgConnetcType_yx.TabIndex = 0;
            this.rgConnetcType_yx.SelectedIndexChanged += new System.EventHandler(this.rgConnetcType_yx_SelectedIndexChanged);
            // 
            // navBarGroupControlContainer6
            // 
            this.navBarGroupControlContainer6.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer6.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer6.Controls.Add(this.rg_BeadInstallLocation);
            this.navBarGroupControlContainer6.Name = "navBarGroupControlContainer6";
            this.navBarGroupControlContainer6.Size = new System.Drawing.Size(244, 32);
            this.navBarGroupControlContainer6.TabIndex = 8;
            // 
            // rg_BeadInstallLocation
            // 
            this.rg_BeadInstallLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rg_BeadInstallLocation.Location = new System.Drawing.Point(0, 0);
            this.rg_BeadInstallLocation.Name = "rg_BeadInstallLocation";
            this.rg_BeadInstallLocation.Properties.Columns = 3;
            this.rg_BeadInstallLocation.Size = new System.Drawing.Size(244, 32);
            this.rg_BeadInstallLocation.TabIndex = 1;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.rgLeafOpenWay);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(244, 30);
            this.navBarGroupControlContainer1.TabIndex = 9;
            // 
            // rgLeafOpenWay
            // 
            this.rgLeafOpenWay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgLeafOpenWay.Location = new System.Drawing.Point(0, 0);
            this.rgLeafOpenWay.Name = "rgLeafOpenWay";
            this.rgLeafOpenWay.Properties.Columns = 3;
            this.rgLeafOpenWay.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("outter", "外开", true, ""),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("inner", "内开"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("lock", "固定")});
            this.rgLeafOpenWay.Size = new System.Drawing.Size(244, 30);
            this.rgLeafOpenWay.TabIndex = 0;
            // 
            // navBarGroupControlContainer8
            // 
            this.navBarGroupControlContainer8.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer8.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer8.Controls.Add(this.rgActiveLeaf);
            this.navBarGroupControlContainer8.Name = "navBarGroupControlContainer8";
            this.navBarGroupControlContainer8.Size = new System.Drawing.Size(244, 38);
            this.navBarGroupControlContainer8.TabIndex = 10;
            // 
            // rgActiveLeaf
            // 
            this.rgActiveLeaf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgActiveLeaf.Location = new System.Drawing.Point(0, 0);
            this.rgActiveLeaf.Name = "rgActiveLeaf";
            this.rgActiveLeaf.Size = new System.Drawing.Size(244, 38);
            this.rgActiveLeaf.TabIndex = 0;
            // 
            // navBarGroup6
            // 
            this.navBarGroup6.Caption = "主动扇";
            this.navBarGroup6.ControlContainer = this.navBarGroupControlContainer8;
            this.navBarGroup6.GroupClientHeight = 42;
            this.navBarGroup6.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup6.Name = "navBarGroup6";
            // 
            // nbgConnectType
            // 
            this.nbgConnectType.Caption = "连接方式";
            this.nbgConnectType.ControlContainer = this.navBarGroupControlContainer4;
            this.nbgConnectType.GroupClientHeight = 96;
            this.nbgConnectType.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgConnectType.Name = "nbgConnectType";
            // 
            // nbgConnectType_yx
            // 
            this.nbgConnectType_yx.Caption = "压线连接方式";
            this.nbgConnectType_yx.ControlContainer = this.navBarGroupControlContainer5;
            this.nbgConnectType_yx.GroupClientHeight = 35;
            this.nbgConnectType_yx.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgConnectType_yx.Name = "nbgConnectType_yx";
            // 
            // navBarGroup4
            // 
            this.navBarGroup4.Caption = "压线安装位置";
            this.navBarGroup4.ControlContainer = this.navBarGroupControlContainer6;
            this.navBarGroup4.GroupClientHeight = 36;
            this.navBarGroup4.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup4.Name = "navBarGroup4";
            // 
            // navBarGroup5
            // 
            this.navBarGroup5.Caption = "开启方向";
            this.navBarGroup5.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup5.GroupClientHeight = 34;
            this.navBarGroup5.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup5.Name = "navBarGroup5";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "构件类型";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup1.GroupClientHeight = 35;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // nbgathwart
            // 
            this.nbgathwart.Caption = "中横数量";
            this.nbgathwart.ControlContainer = this.navBarGroupControlContainer3;
            this.nbgathwart.GroupClientHeight = 35;
            this.nbgathwart.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgathwart.Name = "nbgathwart";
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
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem11,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(256, 815);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.navBarControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(256, 764);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ckHasBead;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(128, 23);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ceMoveLeaf;
            this.layoutControlItem2.Location = new System.Drawing.Point(128, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(128, 23);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "压线安装位置";
            this.navBarGroup2.GroupClientHeight = 48;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navBarGroup3
            // 
            this.navBarGroup3.Caption = "压线安装位置";
            this.navBarGroup3.GroupClientHeight = 48;
            this.navBarGroup3.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup3.Name = "navBarGroup3";
            // 
            // ckHasOuterFrame
            // 
            this.ckHasOuterFrame.Location = new System.Drawing.Point(2, 30);
            this.ckHasOuterFrame.Name = "ckHasOuterFrame";
            this.ckHasOuterFrame.Properties.Caption = "带纱框";
            this.ckHasOuterFrame.Size = new System.Drawing.Size(124, 19);
            this.ckHasOuterFrame.StyleController = this.layoutControl1;
            this.ckHasOuterFrame.TabIndex = 10;
            this.ckHasOuterFrame.CheckedChanged += new System.EventHandler(this.ckHasOuterFrame_CheckedChanged);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.ckHasOuterFrame;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(128, 23);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(128, 23);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(128, 23);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // DoubleScreenLeafMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "DoubleScreenLeafMenu";
            this.Size = new System.Drawing.Size(256, 815);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckHasBead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMoveLeaf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgHandleShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSyncModifyHandle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideGroud.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideHole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHandleHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHoleHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgHandleDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgComponentType.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgathwartnum.Properties)).EndInit();
            this.navBarGroupControlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgConnectType.Properties)).EndInit();
            this.navBarGroupControlContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgConnetcType_yx.Properties)).EndInit();
            this.navBarGroupControlContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rg_BeadInstallLocation.Properties)).EndInit();
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgLeafOpenWay.Properties)).EndInit();
            this.navBarGroupControlContainer8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgActiveLeaf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckHasOuterFrame.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit ceMoveLeaf;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraEditors.RadioGroup rgComponentType;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraNavBar.NavBarGroup nbgathwart;
        private DevExpress.XtraEditors.RadioGroup rgathwartnum;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarGroup nbgConnectType;
        private DevExpress.XtraEditors.RadioGroup rgConnectType;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
        private DevExpress.XtraEditors.RadioGroup rgConnetcType_yx;
        private DevExpress.XtraNavBar.NavBarGroup nbgConnectType_yx;
        private DevExpress.XtraNavBar.NavBarSeparatorItem navBarSeparatorItem1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer7;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraNavBar.NavBarGroup nbgHandleSet;
        private DevExpress.XtraEditors.CheckEdit ckHasBead;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.TextEdit edtHoleHeight;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit teHandleHeight;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.CheckEdit ceHideHole;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit ceHideGroud;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit ceSyncModifyHandle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.RadioGroup rgHandleDirection;
        private DevExpress.XtraLayout.LayoutControlItem labelControl4;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup4;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer6;
        private DevExpress.XtraEditors.RadioGroup rg_BeadInstallLocation;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup5;
        private DevExpress.XtraEditors.RadioGroup rgLeafOpenWay;
        private DevExpress.XtraEditors.CheckEdit ceRight;
        private DevExpress.XtraEditors.CheckEdit ceLeft;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup6;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer8;
        private DevExpress.XtraEditors.RadioGroup rgActiveLeaf;
        private DevExpress.XtraEditors.RadioGroup rgHandleShape;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit ckHasOuterFrame;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
