/*
 * Sets positions, input masks and event handlers for the profile editors and their layout cells.
 */
namespace DesignCenter.ProfileTools {
    partial class ProfileImageEditorDlg {
        #region InitializeComponentPart3
        /// <summary>
        /// Expects every control it uses to exist already, since it creates none itself.
        /// </summary>
        void InitializeComponentPart3()
        {
            this.teDecorativeRibPadding.Size = new System.Drawing.Size(189, 20);
            this.teDecorativeRibPadding.StyleController = this.layoutControl11;
            this.teDecorativeRibPadding.TabIndex = 48;
            // 
            // teAbAxis
            // 
            this.teAbAxis.Location = new System.Drawing.Point(534, 170);
            this.teAbAxis.MenuManager = this.barManager2;
            this.teAbAxis.Name = "teAbAxis";
            this.teAbAxis.Size = new System.Drawing.Size(280, 20);
            this.teAbAxis.StyleController = this.layoutControl11;
            this.teAbAxis.TabIndex = 37;
            // 
            // ceIsVirtual
            // 
            this.ceIsVirtual.Location = new System.Drawing.Point(2, 170);
            this.ceIsVirtual.MenuManager = this.barManager2;
            this.ceIsVirtual.Name = "ceIsVirtual";
            this.ceIsVirtual.Properties.Caption = "虚拟型材";
            this.ceIsVirtual.Size = new System.Drawing.Size(108, 19);
            this.ceIsVirtual.StyleController = this.layoutControl11;
            this.ceIsVirtual.TabIndex = 40;
            // 
            // ceReverseColor
            // 
            this.ceReverseColor.Location = new System.Drawing.Point(114, 170);
            this.ceReverseColor.MenuManager = this.barManager2;
            this.ceReverseColor.Name = "ceReverseColor";
            this.ceReverseColor.Properties.Caption = "内外反色（双色）";
            this.ceReverseColor.Size = new System.Drawing.Size(291, 19);
            this.ceReverseColor.StyleController = this.layoutControl11;
            this.ceReverseColor.TabIndex = 47;
            // 
            // teRemainFloor
            // 
            this.teRemainFloor.Location = new System.Drawing.Point(852, 122);
            this.teRemainFloor.MenuManager = this.barManager2;
            this.teRemainFloor.Name = "teRemainFloor";
            this.teRemainFloor.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teRemainFloor.Size = new System.Drawing.Size(91, 20);
            this.teRemainFloor.StyleController = this.layoutControl11;
            this.teRemainFloor.TabIndex = 42;
            // 
            // teRemainCeiling
            // 
            this.teRemainCeiling.Location = new System.Drawing.Point(1072, 122);
            this.teRemainCeiling.MenuManager = this.barManager2;
            this.teRemainCeiling.Name = "teRemainCeiling";
            this.teRemainCeiling.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teRemainCeiling.Size = new System.Drawing.Size(60, 20);
            this.teRemainCeiling.StyleController = this.layoutControl11;
            this.teRemainCeiling.TabIndex = 43;
            // 
            // cbeBeadLocation
            // 
            this.cbeBeadLocation.Location = new System.Drawing.Point(852, 98);
            this.cbeBeadLocation.MenuManager = this.barManager2;
            this.cbeBeadLocation.Name = "cbeBeadLocation";
            this.cbeBeadLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeBeadLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeBeadLocation.Size = new System.Drawing.Size(280, 20);
            this.cbeBeadLocation.StyleController = this.layoutControl11;
            this.cbeBeadLocation.TabIndex = 39;
            // 
            // teCoatingLength
            // 
            this.teCoatingLength.Location = new System.Drawing.Point(852, 26);
            this.teCoatingLength.Name = "teCoatingLength";
            this.teCoatingLength.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teCoatingLength.Properties.ReadOnly = true;
            this.teCoatingLength.Size = new System.Drawing.Size(280, 20);
            this.teCoatingLength.StyleController = this.layoutControl11;
            this.teCoatingLength.TabIndex = 10;
            // 
            // beUseType
            // 
            this.beUseType.Location = new System.Drawing.Point(534, 98);
            this.beUseType.MenuManager = this.barManager2;
            this.beUseType.Name = "beUseType";
            this.beUseType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beUseType.Properties.NullValuePrompt = "请选择用途";
            this.beUseType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.beUseType.Size = new System.Drawing.Size(189, 20);
            this.beUseType.StyleController = this.layoutControl11;
            this.beUseType.TabIndex = 41;
            this.beUseType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beUseType_ButtonClick);
            // 
            // ceUseAluingot
            // 
            this.ceUseAluingot.EditValue = true;
            this.ceUseAluingot.Location = new System.Drawing.Point(409, 74);
            this.ceUseAluingot.MenuManager = this.barManager2;
            this.ceUseAluingot.Name = "ceUseAluingot";
            this.ceUseAluingot.Properties.Caption = "是否使用铝锭价格";
            this.ceUseAluingot.Size = new System.Drawing.Size(354, 19);
            this.ceUseAluingot.StyleController = this.layoutControl11;
            this.ceUseAluingot.TabIndex = 24;
            // 
            // cbeSurfaceColor
            // 
            this.cbeSurfaceColor.EditValue = "喷涂";
            this.cbeSurfaceColor.Location = new System.Drawing.Point(534, 122);
            this.cbeSurfaceColor.MenuManager = this.barManager2;
            this.cbeSurfaceColor.Name = "cbeSurfaceColor";
            this.cbeSurfaceColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeSurfaceColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeSurfaceColor.Size = new System.Drawing.Size(189, 20);
            this.cbeSurfaceColor.StyleController = this.layoutControl11;
            this.cbeSurfaceColor.TabIndex = 32;
            // 
            // teimolecularsize
            // 
            this.teimolecularsize.Location = new System.Drawing.Point(713, 2);
            this.teimolecularsize.MenuManager = this.barManager2;
            this.teimolecularsize.Name = "teimolecularsize";
            this.teimolecularsize.Size = new System.Drawing.Size(50, 20);
            this.teimolecularsize.StyleController = this.layoutControl11;
            this.teimolecularsize.TabIndex = 46;
            this.teimolecularsize.Visible = false;
            // 
            // teSmallFace
            // 
            this.teSmallFace.Location = new System.Drawing.Point(534, 2);
            this.teSmallFace.Name = "teSmallFace";
            this.teSmallFace.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teSmallFace.Size = new System.Drawing.Size(50, 20);
            this.teSmallFace.StyleController = this.layoutControl11;
            this.teSmallFace.TabIndex = 14;
            // 
            // teBigFaceParam
            // 
            this.teBigFaceParam.Location = new System.Drawing.Point(534, 26);
            this.teBigFaceParam.MenuManager = this.barManager2;
            this.teBigFaceParam.Name = "teBigFaceParam";
            this.teBigFaceParam.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teBigFaceParam.Size = new System.Drawing.Size(189, 20);
            this.teBigFaceParam.StyleController = this.layoutControl11;
            this.teBigFaceParam.TabIndex = 30;
            // 
            // teCost
            // 
            this.teCost.Location = new System.Drawing.Point(534, 50);
            this.teCost.MenuManager = this.barManager2;
            this.teCost.Name = "teCost";
            this.teCost.Properties.Mask.EditMask = "c2";
            this.teCost.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teCost.Properties.ReadOnly = true;
            this.teCost.Size = new System.Drawing.Size(189, 20);
            this.teCost.StyleController = this.layoutControl11;
            this.teCost.TabIndex = 23;
            // 
            // teStripWidth
            // 
            this.teStripWidth.Location = new System.Drawing.Point(127, 74);
            this.teStripWidth.MenuManager = this.barManager2;
            this.teStripWidth.Name = "teStripWidth";
            this.teStripWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teStripWidth.Size = new System.Drawing.Size(278, 20);
            this.teStripWidth.StyleController = this.layoutControl11;
            this.teStripWidth.TabIndex = 38;
            // 
            // teCoverWallLength
            // 
            this.teCoverWallLength.Location = new System.Drawing.Point(127, 122);
            this.teCoverWallLength.MenuManager = this.barManager2;
            this.teCoverWallLength.Name = "teCoverWallLength";
            this.teCoverWallLength.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teCoverWallLength.Size = new System.Drawing.Size(278, 20);
            this.teCoverWallLength.StyleController = this.layoutControl11;
            this.teCoverWallLength.TabIndex = 31;
            // 
            // teFitPositionWidth
            // 
            this.teFitPositionWidth.Location = new System.Drawing.Point(892, 2);
            this.teFitPositionWidth.MenuManager = this.barManager2;
            this.teFitPositionWidth.Name = "teFitPositionWidth";
            this.teFitPositionWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teFitPositionWidth.Size = new System.Drawing.Size(280, 20);
            this.teFitPositionWidth.StyleController = this.layoutControl11;
            this.teFitPositionWidth.TabIndex = 44;
            this.teFitPositionWidth.ToolTip = "例如窗扇料的抓角，无底框需要切除的这部分";
            // 
            // teRemnant
            // 
            this.teRemnant.Location = new System.Drawing.Point(127, 98);
            this.teRemnant.MenuManager = this.barManager2;
            this.teRemnant.Name = "teRemnant";
            this.teRemnant.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teRemnant.Size = new System.Drawing.Size(278, 20);
            this.teRemnant.StyleController = this.layoutControl11;
            this.teRemnant.TabIndex = 19;
            // 
            // tePrice
            // 
            this.tePrice.Location = new System.Drawing.Point(892, 74);
            this.tePrice.MenuManager = this.barManager2;
            this.tePrice.Name = "tePrice";
            this.tePrice.Properties.Mask.EditMask = "c2";
            this.tePrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tePrice.Properties.ReadOnly = true;
            this.tePrice.Size = new System.Drawing.Size(280, 20);
            this.tePrice.StyleController = this.layoutControl11;
            this.tePrice.TabIndex = 34;
            // 
            // teLineWeight
            // 
            this.teLineWeight.Location = new System.Drawing.Point(127, 50);
            this.teLineWeight.Name = "teLineWeight";
            this.teLineWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teLineWeight.Size = new System.Drawing.Size(278, 20);
            this.teLineWeight.StyleController = this.layoutControl11;
            this.teLineWeight.TabIndex = 9;
            // 
            // teProfileSpec
            // 
            this.teProfileSpec.Location = new System.Drawing.Point(127, 26);
            this.teProfileSpec.Name = "teProfileSpec";
            this.teProfileSpec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teProfileSpec.Size = new System.Drawing.Size(278, 20);
            this.teProfileSpec.StyleController = this.layoutControl11;
            this.teProfileSpec.TabIndex = 11;
            // 
            // teOverlap
            // 
            this.teOverlap.Location = new System.Drawing.Point(127, 2);
            this.teOverlap.MenuManager = this.barManager2;
            this.teOverlap.Name = "teOverlap";
            this.teOverlap.Size = new System.Drawing.Size(40, 20);
            this.teOverlap.StyleController = this.layoutControl11;
            this.teOverlap.TabIndex = 20;
            this.teOverlap.DoubleClick += new System.EventHandler(this.teOverlap_DoubleClick);
            // 
            // rt_highlevel
            // 
            this.rt_highlevel.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.rt_highlevel.GroupBordersVisible = false;
            this.rt_highlevel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem125,
            this.layoutControlItem126,
            this.layoutBeadPosition,
            this.layoutControlItem127,
            this.lcimolecularsize,
            this.lciSmallFace,
            this.lciBigParam,
            this.layoutControlItem129,
            this.lciProfileSpec,
            this.lciOverlap,
            this.lciFixPostionWidth,
            this.layoutControlItem130,
            this.lciUseAluingotPrice,
            this.lciCost,
            this.layoutControlItem123,
            this.layoutControlItem128,
            this.lciPrice,
            this.lciStripWidth,
            this.lcUseType,
            this.lciCoveringWallLength,
            this.layoutControlItem124,
            this.layoutControlItem60,
            this.lcGlassWidthFrom,
            this.lcGlassWidthTo,
            this.lcGlassWidthTip,
            this.layoutControlItem122,
            this.lciWoodMaterial,
            this.lciIsWelding,
            this.layoutControlItem61,
            this.layoutControlItem59,
            this.emptySpaceItem16});
            this.rt_highlevel.Location = new System.Drawing.Point(0, 0);
            this.rt_highlevel.Name = "Root";
            this.rt_highlevel.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.rt_highlevel.Size = new System.Drawing.Size(1174, 197);
            this.rt_highlevel.TextVisible = false;
            // 
            // layoutControlItem125
            // 
            this.layoutControlItem125.Control = this.teRemainFloor;
            this.layoutControlItem125.CustomizationFormText = "余料下限";
            this.layoutControlItem125.Location = new System.Drawing.Point(725, 120);
            this.layoutControlItem125.MaxSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem125.MinSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem125.Name = "layoutControlItem125";
            this.layoutControlItem125.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem125.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem125.Text = "余料下限";
            this.layoutControlItem125.TextSize = new System.Drawing.Size(122, 14);
            // 
            // layoutControlItem126
            // 
            this.layoutControlItem126.Control = this.teRemainCeiling;
            this.layoutControlItem126.CustomizationFormText = "余料上限";
            this.layoutControlItem126.Location = new System.Drawing.Point(945, 120);
            this.layoutControlItem126.MaxSize = new System.Drawing.Size(189, 24);
            this.layoutControlItem126.MinSize = new System.Drawing.Size(189, 24);
            this.layoutControlItem126.Name = "layoutControlItem126";
            this.layoutControlItem126.Size = new System.Drawing.Size(229, 24);
            this.layoutControlItem126.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem126.Text = "余料上限";
            this.layoutControlItem126.TextSize = new System.Drawing.Size(122, 14);
            // 
            // layoutBeadPosition
            // 
            this.layoutBeadPosition.Control = this.cbeBeadLocation;
            this.layoutBeadPosition.CustomizationFormText = "压线位置";
            this.layoutBeadPosition.Location = new System.Drawing.Point(725, 96);
            this.layoutBeadPosition.MaxSize = new System.Drawing.Size(409, 24);
            this.layoutBeadPosition.MinSize = new System.Drawing.Size(409, 24);
            this.layoutBeadPosition.Name = "layoutBeadPosition";
            this.layoutBeadPosition.Size = new System.Drawing.Size(449, 24);
            this.layoutBeadPosition.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutBeadPosition.Text = "压线位置";
            this.layoutBeadPosition.TextSize = new System.Drawing.Size(122, 14);
            // 
            // layoutControlItem127
            // 
            this.layoutControlItem127.Control = this.teCoatingLength;
            this.layoutControlItem127.CustomizationFormText = "喷涂周长(mm)";
            this.layoutControlItem127.Location = new System.Drawing.Point(725, 24);
            this.layoutControlItem127.MaxSize = new System.Drawing.Size(409, 24);
            this.layoutControlItem127.MinSize = new System.Drawing.Size(409, 24);
            this.layoutControlItem127.Name = "layoutControlItem127";
            this.layoutControlItem127.Size = new System.Drawing.Size(449, 24);
            this.layoutControlItem127.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem127.Text = "喷涂周长(mm)";
            this.layoutControlItem127.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lcimolecularsize
            // 
            this.lcimolecularsize.Control = this.teimolecularsize;
            this.lcimolecularsize.CustomizationFormText = "分子筛计算面(mm)";
            this.lcimolecularsize.Location = new System.Drawing.Point(586, 0);
            this.lcimolecularsize.Name = "lcimolecularsize";
            this.lcimolecularsize.Size = new System.Drawing.Size(179, 24);
            this.lcimolecularsize.Text = "分子筛计算面(mm)";
            this.lcimolecularsize.TextSize = new System.Drawing.Size(122, 14);
            this.lcimolecularsize.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciSmallFace
            // 
            this.lciSmallFace.Control = this.teSmallFace;
            this.lciSmallFace.CustomizationFormText = "小面(mm)";
            this.lciSmallFace.Location = new System.Drawing.Point(407, 0);
            this.lciSmallFace.Name = "lciSmallFace";
            this.lciSmallFace.Size = new System.Drawing.Size(179, 24);
            this.lciSmallFace.Text = "小面(mm)";
            this.lciSmallFace.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lciBigParam
            // 
            this.lciBigParam.Control = this.teBigFaceParam;
            this.lciBigParam.CustomizationFormText = "大面参数(mm)";
            this.lciBigParam.Location = new System.Drawing.Point(407, 24);
            this.lciBigParam.MaxSize = new System.Drawing.Size(318, 24);
            this.lciBigParam.MinSize = new System.Drawing.Size(318, 24);
            this.lciBigParam.Name = "lciBigParam";
            this.lciBigParam.Size = new System.Drawing.Size(318, 24);
            this.lciBigParam.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBigParam.Text = "大面参数(mm)";
            this.lciBigParam.TextSize = new System.Drawing.Size(122, 14);
            // 
            // layoutControlItem129
            // 
            this.layoutControlItem129.Control = this.teRemnant;
            this.layoutControlItem129.CustomizationFormText = "料头(mm)";
            this.layoutControlItem129.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem129.MaxSize = new System.Drawing.Size(407, 24);
            this.layoutControlItem129.MinSize = new System.Drawing.Size(407, 24);
            this.layoutControlItem129.Name = "layoutControlItem129";
            this.layoutControlItem129.Size = new System.Drawing.Size(407, 24);
            this.layoutControlItem129.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem129.Text = "料头(mm)";
            this.layoutControlItem129.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lciProfileSpec
            // 
            this.lciProfileSpec.Control = this.teProfileSpec;
            this.lciProfileSpec.CustomizationFormText = "材料深度(mm)";
            this.lciProfileSpec.Location = new System.Drawing.Point(0, 24);
            this.lciProfileSpec.MaxSize = new System.Drawing.Size(407, 24);
            this.lciProfileSpec.MinSize = new System.Drawing.Size(407, 24);
            this.lciProfileSpec.Name = "lciProfileSpec";
            this.lciProfileSpec.Size = new System.Drawing.Size(407, 24);
            this.lciProfileSpec.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciProfileSpec.Text = "材料深度(mm)";
            this.lciProfileSpec.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lciOverlap
            // 
            this.lciOverlap.Control = this.teOverlap;
            this.lciOverlap.CustomizationFormText = "重叠位(mm)";
            this.lciOverlap.Location = new System.Drawing.Point(0, 0);
            this.lciOverlap.MinSize = new System.Drawing.Size(169, 24);
            this.lciOverlap.Name = "lciOverlap";
            this.lciOverlap.Size = new System.Drawing.Size(169, 24);
            this.lciOverlap.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOverlap.Text = "重叠位(mm)";
            this.lciOverlap.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lciFixPostionWidth
            // 
            this.lciFixPostionWidth.Control = this.teFitPositionWidth;
            this.lciFixPostionWidth.CustomizationFormText = "搭接位宽度(mm)";
            this.lciFixPostionWidth.Location = new System.Drawing.Point(765, 0);
            this.lciFixPostionWidth.MaxSize = new System.Drawing.Size(409, 24);
            this.lciFixPostionWidth.MinSize = new System.Drawing.Size(409, 24);
            this.lciFixPostionWidth.Name = "lciFixPostionWidth";
            this.lciFixPostionWidth.Size = new System.Drawing.Size(409, 24);
            this.lciFixPostionWidth.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFixPostionWidth.Text = "搭接位宽度(mm)";
            this.lciFixPostionWidth.TextSize = new System.Drawing.Size(122, 14);
            // 
            // layoutControlItem130
            // 
            this.layoutControlItem130.Control = this.teLineWeight;
            this.layoutControlItem130.CustomizationFormText = "米重(kg/m)";
            this.layoutControlItem130.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem130.MaxSize = new System.Drawing.Size(407, 24);
            this.layoutControlItem130.MinSize = new System.Drawing.Size(407, 24);
            this.layoutControlItem130.Name = "layoutControlItem130";
            this.layoutControlItem130.Size = new System.Drawing.Size(407, 24);
            this.layoutControlItem130.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem130.Text = "米重(kg/m)";
            this.layoutControlItem130.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lciUseAluingotPrice
            // 
            this.lciUseAluingotPrice.Control = this.ceUseAluingot;
            this.lciUseAluingotPrice.CustomizationFormText = "lciUseAluingotPrice";
            this.lciUseAluingotPrice.Location = new System.Drawing.Point(407, 72);
            this.lciUseAluingotPrice.MaxSize = new System.Drawing.Size(0, 23);
            this.lciUseAluingotPrice.MinSize = new System.Drawing.Size(122, 23);
            this.lciUseAluingotPrice.Name = "lciUseAluingotPrice";
            this.lciUseAluingotPrice.Size = new System.Drawing.Size(358, 24);
            this.lciUseAluingotPrice.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciUseAluingotPrice.TextSize = new System.Drawing.Size(0, 0);
            this.lciUseAluingotPrice.TextVisible = false;
            // 
            // lciCost
            // 
            this.lciCost.Control = this.teCost;
            this.lciCost.CustomizationFormText = "成本(元/kg)";
            this.lciCost.Location = new System.Drawing.Point(407, 48);
            this.lciCost.MaxSize = new System.Drawing.Size(318, 24);
            this.lciCost.MinSize = new System.Drawing.Size(318, 24);
            this.lciCost.Name = "lciCost";
            this.lciCost.Size = new System.Drawing.Size(318, 24);
            this.lciCost.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCost.Text = "成本(元/kg)";
            this.lciCost.TextSize = new System.Drawing.Size(122, 14);
            // 
            // layoutControlItem123
            // 
            this.layoutControlItem123.Control = this.ceIsVirtual;
            this.layoutControlItem123.CustomizationFormText = "lcvituralprofile";
            this.layoutControlItem123.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem123.MaxSize = new System.Drawing.Size(112, 29);
            this.layoutControlItem123.MinSize = new System.Drawing.Size(112, 29);
            this.layoutControlItem123.Name = "layoutControlItem123";
            this.layoutControlItem123.Size = new System.Drawing.Size(112, 29);
            this.layoutControlItem123.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem123.Text = "lcvituralprofile";
            this.layoutControlItem123.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem123.TextVisible = false;
            // 
            // layoutControlItem128
            // 
            this.layoutControlItem128.Control = this.cbeSurfaceColor;
            this.layoutControlItem128.CustomizationFormText = "表面处理";
            this.layoutControlItem128.Location = new System.Drawing.Point(407, 120);
            this.layoutControlItem128.MaxSize = new System.Drawing.Size(318, 24);
            this.layoutControlItem128.MinSize = new System.Drawing.Size(318, 24);
            this.layoutControlItem128.Name = "layoutControlItem128";
            this.layoutControlItem128.Size = new System.Drawing.Size(318, 24);
            this.layoutControlItem128.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem128.Text = "表面处理";
            this.layoutControlItem128.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lciPrice
            // 
            this.lciPrice.Control = this.tePrice;
            this.lciPrice.CustomizationFormText = "单价(元/米)";
            this.lciPrice.Location = new System.Drawing.Point(765, 72);
            this.lciPrice.MaxSize = new System.Drawing.Size(409, 24);
            this.lciPrice.MinSize = new System.Drawing.Size(409, 24);
            this.lciPrice.Name = "lciPrice";
            this.lciPrice.Size = new System.Drawing.Size(409, 24);
            this.lciPrice.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPrice.Text = "单价(元/米)";
            this.lciPrice.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lciStripWidth
            // 
            this.lciStripWidth.Control = this.teStripWidth;
            this.lciStripWidth.CustomizationFormText = "隔热条宽度(mm)";
            this.lciStripWidth.Location = new System.Drawing.Point(0, 72);
            this.lciStripWidth.MaxSize = new System.Drawing.Size(407, 24);
            this.lciStripWidth.MinSize = new System.Drawing.Size(407, 24);
            this.lciStripWidth.Name = "lciStripWidth";
            this.lciStripWidth.Size = new System.Drawing.Size(407, 24);
            this.lciStripWidth.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciStripWidth.Text = "隔热条宽度(mm)";
            this.lciStripWidth.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lcUseType
            // 
            this.lcUseType.Control = this.beUseType;
            this.lcUseType.CustomizationFormText = "用途";
            this.lcUseType.Location = new System.Drawing.Point(407, 96);
            this.lcUseType.MaxSize = new System.Drawing.Size(318, 24);
            this.lcUseType.MinSize = new System.Drawing.Size(318, 24);
            this.lcUseType.Name = "lcUseType";
            this.lcUseType.Size = new System.Drawing.Size(318, 24);
            this.lcUseType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcUseType.Text = "用途";
            this.lcUseType.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lciCoveringWallLength
            // 
            this.lciCoveringWallLength.Control = this.teCoverWallLength;
            this.lciCoveringWallLength.CustomizationFormText = "包墙长度(mm)";
            this.lciCoveringWallLength.Location = new System.Drawing.Point(0, 120);
            this.lciCoveringWallLength.MaxSize = new System.Drawing.Size(407, 24);
            this.lciCoveringWallLength.MinSize = new System.Drawing.Size(407, 24);
            this.lciCoveringWallLength.Name = "lciCoveringWallLength";
            this.lciCoveringWallLength.Size = new System.Drawing.Size(407, 24);
            this.lciCoveringWallLength.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCoveringWallLength.Text = "包墙长度(mm)";
            this.lciCoveringWallLength.TextSize = new System.Drawing.Size(122, 14);
            // 
            // layoutControlItem124
            // 
            this.layoutControlItem124.Control = this.ceReverseColor;
            this.layoutControlItem124.CustomizationFormText = "layoutControlItem47";
            this.layoutControlItem124.Location = new System.Drawing.Point(112, 168);
            this.layoutControlItem124.MaxSize = new System.Drawing.Size(295, 29);
            this.layoutControlItem124.MinSize = new System.Drawing.Size(295, 29);
            this.layoutControlItem124.Name = "layoutControlItem124";
            this.layoutControlItem124.Size = new System.Drawing.Size(295, 29);
            this.layoutControlItem124.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem124.Text = "layoutControlItem47";
            this.layoutControlItem124.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem124.TextVisible = false;
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Control = this.teDecorativeRibPadding;
            this.layoutControlItem60.Location = new System.Drawing.Point(407, 144);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Size = new System.Drawing.Size(318, 24);
            this.layoutControlItem60.Text = "装饰性间距(mm)";
            this.layoutControlItem60.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lcGlassWidthFrom
            // 
            this.lcGlassWidthFrom.Control = this.te_GlassWidthFrom;
            this.lcGlassWidthFrom.Location = new System.Drawing.Point(169, 0);
            this.lcGlassWidthFrom.MaxSize = new System.Drawing.Size(176, 24);
            this.lcGlassWidthFrom.MinSize = new System.Drawing.Size(176, 24);
            this.lcGlassWidthFrom.Name = "lcGlassWidthFrom";
            this.lcGlassWidthFrom.Size = new System.Drawing.Size(176, 24);
            this.lcGlassWidthFrom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcGlassWidthFrom.Text = "适配玻璃厚度(mm)";
            this.lcGlassWidthFrom.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lcGlassWidthTo
            // 
            this.lcGlassWidthTo.Control = this.te_GlassWidthTo;
            this.lcGlassWidthTo.Location = new System.Drawing.Point(353, 0);
            this.lcGlassWidthTo.Name = "lcGlassWidthTo";
            this.lcGlassWidthTo.Size = new System.Drawing.Size(54, 24);
            this.lcGlassWidthTo.Text = "-";
            this.lcGlassWidthTo.TextSize = new System.Drawing.Size(0, 0);
            this.lcGlassWidthTo.TextVisible = false;
            // 
            // lcGlassWidthTip
            // 
            this.lcGlassWidthTip.Control = this.lc_glassWidth;
            this.lcGlassWidthTip.Location = new System.Drawing.Point(345, 0);
            this.lcGlassWidthTip.Name = "lcGlassWidthTip";
            this.lcGlassWidthTip.Size = new System.Drawing.Size(8, 24);
            this.lcGlassWidthTip.TextSize = new System.Drawing.Size(0, 0);
            this.lcGlassWidthTip.TextVisible = false;
            // 
            // layoutControlItem122
            // 
            this.layoutControlItem122.Control = this.teAbAxis;
            this.layoutControlItem122.CustomizationFormText = "AB轴参数";
            this.layoutControlItem122.Location = new System.Drawing.Point(407, 168);
            this.layoutControlItem122.MaxSize = new System.Drawing.Size(409, 29);
            this.layoutControlItem122.MinSize = new System.Drawing.Size(409, 29);
            this.layoutControlItem122.Name = "layoutControlItem122";
            this.layoutControlItem122.Size = new System.Drawing.Size(409, 29);
            this.layoutControlItem122.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem122.Text = "AB轴参数";
            this.layoutControlItem122.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lciWoodMaterial
            // 
            this.lciWoodMaterial.Control = this.cbeWoodMaterial;
            this.lciWoodMaterial.Location = new System.Drawing.Point(725, 48);
            this.lciWoodMaterial.Name = "lciWoodMaterial";
            this.lciWoodMaterial.Size = new System.Drawing.Size(449, 24);
            this.lciWoodMaterial.Text = "木料材质";
            this.lciWoodMaterial.TextSize = new System.Drawing.Size(122, 14);
            // 
            // lciIsWelding
            // 
            this.lciIsWelding.Control = this.cbeIsWelding;
            this.lciIsWelding.Location = new System.Drawing.Point(816, 168);
            this.lciIsWelding.Name = "lciIsWelding";
            this.lciIsWelding.Size = new System.Drawing.Size(358, 29);
            this.lciIsWelding.Text = "是否整焊";
            this.lciIsWelding.TextSize = new System.Drawing.Size(122, 14);
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.Control = this.teGlueVolume;
            this.layoutControlItem61.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem61.Size = new System.Drawing.Size(407, 24);
            this.layoutControlItem61.Text = "单位腔体注胶量(kg/m)";
            this.layoutControlItem61.TextSize = new System.Drawing.Size(122, 14);
            // 
            // layoutControlItem59
            // 
            this.layoutControlItem59.Control = this.teWingWidth;
            this.layoutControlItem59.Location = new System.Drawing.Point(725, 144);
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Size = new System.Drawing.Size(224, 24);
            this.layoutControlItem59.Text = "带翼宽度";
            this.layoutControlItem59.TextSize = new System.Drawing.Size(122, 14);
            // 
            // emptySpaceItem16
            // 
            this.emptySpaceItem16.AllowHotTrack = false;
            this.emptySpaceItem16.Location = new System.Drawing.Point(949, 144);
            this.emptySpaceItem16.Name = "emptySpaceItem16";
            this.emptySpaceItem16.Size = new System.Drawing.Size(225, 24);
            this.emptySpaceItem16.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cbx_sourceType
            // 
            this.cbx_sourceType.Location = new System.Drawing.Point(514, 1);
            this.cbx_sourceType.MenuManager = this.barManager1;
            this.cbx_sourceType.Name = "cbx_sourceType";
            this.cbx_sourceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx_sourceType.Size = new System.Drawing.Size(56, 20);
            this.cbx_sourceType.StyleController = this.layoutControl7;
            this.cbx_sourceType.TabIndex = 45;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiAddAux,
            this.bbiDelAux});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1227, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 610);
            this.barDockControlBottom.Size = new System.Drawing.Size(1227, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 610);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1227, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 610);
            // 
            // bbiAddAux
            // 
            this.bbiAddAux.Caption = "添加";
            this.bbiAddAux.Id = 2;
            this.bbiAddAux.Name = "bbiAddAux";
            this.bbiAddAux.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddAux_ItemClick);
            // 
            // bbiDelAux
            // 
            this.bbiDelAux.Caption = "删除";
            this.bbiDelAux.Id = 3;
            this.bbiDelAux.Name = "bbiDelAux";
            this.bbiDelAux.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelAux_ItemClick);
            // 
            // cbeLocation
            // 
            this.cbeLocation.Location = new System.Drawing.Point(1092, 1);
            this.cbeLocation.MenuManager = this.barManager1;
            this.cbeLocation.Name = "cbeLocation";
            this.cbeLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeLocation.Size = new System.Drawing.Size(70, 20);
            this.cbeLocation.StyleController = this.layoutControl7;
            this.cbeLocation.TabIndex = 36;
            // 
            // ce_optimizerable
            // 
            this.ce_optimizerable.EditValue = true;
            this.ce_optimizerable.Location = new System.Drawing.Point(1044, -23);
            this.ce_optimizerable.MenuManager = this.barManager1;
            this.ce_optimizerable.Name = "ce_optimizerable";
            this.ce_optimizerable.Properties.Caption = "参与优化";
            this.ce_optimizerable.Size = new System.Drawing.Size(142, 19);
            this.ce_optimizerable.StyleController = this.layoutControl7;
            this.ce_optimizerable.TabIndex = 35;
            // 
            // cbeJoinType
            // 
            this.cbeJoinType.EditValue = "斜连接";
            this.cbeJoinType.Location = new System.Drawing.Point(878, 49);
            this.cbeJoinType.MenuManager = this.barManager1;
            this.cbeJoinType.Name = "cbeJoinType";
            this.cbeJoinType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeJoinType.Properties.DropDownRows = 8;
            this.cbeJoinType.Properties.Items.AddRange(new object[] {
            "斜连接",
            "竖通",
            "横通",
            "对角门",
            "倒对角门",
            "45度",
            "上横下竖",
            "上斜下横",
            "上竖下横"});
            this.cbeJoinType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeJoinType.Size = new System.Drawing.Size(308, 20);
            this.cbeJoinType.StyleController = this.layoutControl7;
            this.cbeJoinType.TabIndex = 28;
            // 
            // cbeLeafType
            // 
            this.cbeLeafType.Location = new System.Drawing.Point(669, 1);
            this.cbeLeafType.MenuManager = this.barManager1;
            this.cbeLeafType.Name = "cbeLeafType";
            this.cbeLeafType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeLeafType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeLeafType.Size = new System.Drawing.Size(69, 20);
            this.cbeLeafType.StyleController = this.layoutControl7;
            this.cbeLeafType.TabIndex = 27;
            this.cbeLeafType.EditValueChanged += new System.EventHandler(this.cbeLeafType_EditValueChanged);
            // 
            // cbeBridgeCutType
            // 
            this.cbeBridgeCutType.Location = new System.Drawing.Point(877, -23);
            this.cbeBridgeCutType.MenuManager = this.barManager1;
            this.cbeBridgeCutType.Name = "cbeBridgeCutType";
            this.cbeBridgeCutType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeBridgeCutType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeBridgeCutType.Size = new System.Drawing.Size(163, 20);
            this.cbeBridgeCutType.StyleController = this.layoutControl7;
            this.cbeBridgeCutType.TabIndex = 26;
            this.cbeBridgeCutType.SelectedIndexChanged += new System.EventHandler(this.cbeBridgeCutType_SelectedIndexChanged);
            // 
            // tlleBartype
            // 
            this.tlleBartype.EditValue = "";
            this.tlleBartype.Location = new System.Drawing.Point(107, 1);
            this.tlleBartype.MenuManager = this.barManager1;
            this.tlleBartype.Name = "tlleBartype";
            this.tlleBartype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tlleBartype.Properties.TreeList = this.treeListLookUpEdit1TreeList;
            this.tlleBartype.Size = new System.Drawing.Size(308, 20);
            this.tlleBartype.StyleController = this.layoutControl7;
            this.tlleBartype.TabIndex = 25;
            this.tlleBartype.EditValueChanged += new System.EventHandler(this.tlleBartype_EditValueChanged);
            // 
            // treeListLookUpEdit1TreeList
            // 
            this.treeListLookUpEdit1TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeListLookUpEdit1TreeList.Location = new System.Drawing.Point(0, 0);
            this.treeListLookUpEdit1TreeList.Name = "treeListLookUpEdit1TreeList";
            this.treeListLookUpEdit1TreeList.OptionsBehavior.EnableFiltering = true;
            this.treeListLookUpEdit1TreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListLookUpEdit1TreeList.Size = new System.Drawing.Size(400, 200);
            this.treeListLookUpEdit1TreeList.TabIndex = 0;
            this.treeListLookUpEdit1TreeList.ToolTipController = this.toolTipController1;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "请选择类型";
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 20000;
            this.toolTipController1.InitialDelay = 1;
            this.toolTipController1.ShowBeak = true;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // teAuxTrackParam
            // 
            this.teAuxTrackParam.Location = new System.Drawing.Point(992, 1);
            this.teAuxTrackParam.MenuManager = this.barManager1;
            this.teAuxTrackParam.Name = "teAuxTrackParam";
            this.teAuxTrackParam.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.teAuxTrackParam.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.teAuxTrackParam.Properties.ReadOnly = true;
            this.teAuxTrackParam.Size = new System.Drawing.Size(56, 20);
            this.teAuxTrackParam.StyleController = this.layoutControl7;
        }
        #endregion
    }
}
