using DevExpress.XtraBars;
namespace Canvas.Design
{
    partial class DesignCanvas
    {
        private void InitializeComponentPart5()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(DesignCanvas));

            ((global::DevExpress.XtraBars.BarItem)(this.barCheckItem16)).Tag = "0";
            ((global::DevExpress.XtraBars.BarItem)(this.barCheckItem16)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bci_BeadInstallMode_Default_ItemClick);
            resources.ApplyResources(this.barCheckItem17, "barCheckItem17");
            ((global::DevExpress.XtraBars.BarBaseButtonItem)(this.barCheckItem17)).GroupIndex = 14;
            ((global::DevExpress.XtraBars.BarItem)(this.barCheckItem17)).Id = 395;
            ((global::DevExpress.XtraBars.BarItem)(this.barCheckItem17)).Name = "barCheckItem17";
            ((global::DevExpress.XtraBars.BarItem)(this.barCheckItem17)).Tag = "1";
            ((global::DevExpress.XtraBars.BarItem)(this.barCheckItem17)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bci_BeadInstallMode_Default_ItemClick);
            resources.ApplyResources(this.barCheckItem18, "barCheckItem18");
            ((global::DevExpress.XtraBars.BarBaseButtonItem)(this.barCheckItem18)).GroupIndex = 14;
            ((global::DevExpress.XtraBars.BarItem)(this.barCheckItem18)).Id = 396;
            ((global::DevExpress.XtraBars.BarItem)(this.barCheckItem18)).Name = "barCheckItem18";
            ((global::DevExpress.XtraBars.BarItem)(this.barCheckItem18)).Tag = "2";
            ((global::DevExpress.XtraBars.BarItem)(this.barCheckItem18)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bci_BeadInstallMode_Default_ItemClick);
            resources.ApplyResources(this.bbiSeparator, "bbiSeparator");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSeparator)).Id = 412;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSeparator)).Name = "bbiSeparator";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSeparator)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiSeparator_ItemClick);
            resources.ApplyResources(this.btiSingleDoor, "btiSingleDoor");
            ((global::DevExpress.XtraBars.BarItem)(this.btiSingleDoor)).Id = 415;
            ((global::DevExpress.XtraBars.BarItem)(this.btiSingleDoor)).Name = "btiSingleDoor";
            resources.ApplyResources(this.bciSingleDoor, "bciSingleDoor");
            ((global::DevExpress.XtraBars.BarItem)(this.bciSingleDoor)).Id = 416;
            ((global::DevExpress.XtraBars.BarItem)(this.bciSingleDoor)).Name = "bciSingleDoor";
            ((global::DevExpress.XtraBars.BarItem)(this.bciSingleDoor)).Visibility = ((global::DevExpress.XtraBars.BarItemVisibility)(DevExpress.XtraBars.BarItemVisibility.Never));
            resources.ApplyResources(this.bbiGridDoubleLeaf, "bbiGridDoubleLeaf");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiGridDoubleLeaf)).Id = 422;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiGridDoubleLeaf)).Name = "bbiGridDoubleLeaf";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiGridDoubleLeaf)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiGridDoubleLeaf_ItemClick);
            resources.ApplyResources(this.bbiGridSash, "bbiGridSash");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiGridSash)).Id = 423;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiGridSash)).Name = "bbiGridSash";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiGridSash)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiGridSash_ItemClick);
            resources.ApplyResources(this.bbiFenceCount, "bbiFenceCount");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFenceCount)).Id = 426;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFenceCount)).Name = "bbiFenceCount";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFenceCount)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFenceCount_ItemClick);
            resources.ApplyResources(this.barEditItem1, "barEditItem1");
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            ((global::DevExpress.XtraBars.BarItem)(this.barEditItem1)).Id = 427;
            ((global::DevExpress.XtraBars.BarItem)(this.barEditItem1)).Name = "barEditItem1";
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            ((global::DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemTextEdit1)).Name = "repositoryItemTextEdit1";
            resources.ApplyResources(this.bbiCanOpenFence, "bbiCanOpenFence");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiCanOpenFence)).Id = 428;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiCanOpenFence)).Name = "bbiCanOpenFence";
            this.bbiCanOpenFence.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiCanOpenFence_CheckedChanged);
            resources.ApplyResources(this.bbiSquareBarSelect, "bbiSquareBarSelect");
            this.bbiSquareBarSelect.Edit = this.repositoryItemGridLookUpEdit1;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSquareBarSelect)).Id = 433;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSquareBarSelect)).Name = "bbiSquareBarSelect";
            resources.ApplyResources(this.repositoryItemGridLookUpEdit1, "repositoryItemGridLookUpEdit1");
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemGridLookUpEdit1.Buttons"))))});
            ((global::DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemGridLookUpEdit1)).Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.View = this.repositoryItemGridLookUpEdit1View;
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            ((global::DevExpress.XtraGrid.Views.Base.BaseView)(this.repositoryItemGridLookUpEdit1View)).Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.bbiFenceHasFrame, "bbiFenceHasFrame");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFenceHasFrame)).Id = 438;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFenceHasFrame)).Name = "bbiFenceHasFrame";
            resources.ApplyResources(this.bciFenceHasFrame, "bciFenceHasFrame");
            ((global::DevExpress.XtraBars.BarItem)(this.bciFenceHasFrame)).Id = 439;
            ((global::DevExpress.XtraBars.BarItem)(this.bciFenceHasFrame)).Name = "bciFenceHasFrame";
            this.bciFenceHasFrame.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFenceHasFrame_ItemClick);
            resources.ApplyResources(this.bbi_ToGroundHeight, "bbi_ToGroundHeight");
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_ToGroundHeight)).Id = 442;
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_ToGroundHeight)).Name = "bbi_ToGroundHeight";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_ToGroundHeight)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ToGroundHeight_ItemClick);
            resources.ApplyResources(this.bbiSashLockAndHandle, "bbiSashLockAndHandle");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSashLockAndHandle)).Id = 442;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSashLockAndHandle)).Name = "bbiSashLockAndHandle";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSashLockAndHandle)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiSashLockAndHandle_ItemClick);
            resources.ApplyResources(this.barButtonItem111, "barButtonItem111");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem111)).Id = 445;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem111)).Name = "barButtonItem111";
            resources.ApplyResources(this.barSubItem38, "barSubItem38");
            ((global::DevExpress.XtraBars.BarItem)(this.barSubItem38)).Id = 446;
            ((global::DevExpress.XtraBars.BarLinkContainerItem)(this.barSubItem38)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem112),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem113),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem114)});
            ((global::DevExpress.XtraBars.BarItem)(this.barSubItem38)).Name = "barSubItem38";
            resources.ApplyResources(this.barButtonItem112, "barButtonItem112");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem112)).Id = 447;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem112)).Name = "barButtonItem112";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem112)).Tag = "Straight45";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem112)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.FenceBarJoinType_ItemClick);
            resources.ApplyResources(this.barButtonItem113, "barButtonItem113");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem113)).Id = 448;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem113)).Name = "barButtonItem113";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem113)).Tag = "StraightV";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem113)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.FenceBarJoinType_ItemClick);
            resources.ApplyResources(this.barButtonItem114, "barButtonItem114");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem114)).Id = 449;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem114)).Name = "barButtonItem114";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem114)).Tag = "StraightH";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem114)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.FenceBarJoinType_ItemClick);
            resources.ApplyResources(this.barButtonItem115, "barButtonItem115");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem115)).Id = 450;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem115)).Name = "barButtonItem115";
            resources.ApplyResources(this.StripFlipSet, "StripFlipSet");
            ((global::DevExpress.XtraBars.BarItem)(this.StripFlipSet)).Id = 452;
            ((global::DevExpress.XtraBars.BarItem)(this.StripFlipSet)).Name = "StripFlipSet";
            ((global::DevExpress.XtraBars.BarItem)(this.StripFlipSet)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.StripFlipSet_ItemClick);
            resources.ApplyResources(this.bbidlStripFilpSet, "bbidlStripFilpSet");
            ((global::DevExpress.XtraBars.BarItem)(this.bbidlStripFilpSet)).Id = 454;
            ((global::DevExpress.XtraBars.BarItem)(this.bbidlStripFilpSet)).Name = "bbidlStripFilpSet";
            ((global::DevExpress.XtraBars.BarItem)(this.bbidlStripFilpSet)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.StripFlipSet_ItemClick);
            resources.ApplyResources(this.bbisashStripFlipSet, "bbisashStripFlipSet");
            ((global::DevExpress.XtraBars.BarItem)(this.bbisashStripFlipSet)).Id = 455;
            ((global::DevExpress.XtraBars.BarItem)(this.bbisashStripFlipSet)).Name = "bbisashStripFlipSet";
            ((global::DevExpress.XtraBars.BarItem)(this.bbisashStripFlipSet)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.StripFlipSet_ItemClick);
            resources.ApplyResources(this.menuItemSquare, "menuItemSquare");
            ((global::DevExpress.XtraBars.BarItem)(this.menuItemSquare)).Id = 453;
            ((global::DevExpress.XtraBars.BarItem)(this.menuItemSquare)).Name = "menuItemSquare";
            resources.ApplyResources(this.bbiHasGlassFlip, "bbiHasGlassFlip");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiHasGlassFlip)).Id = 460;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiHasGlassFlip)).Name = "bbiHasGlassFlip";
            resources.ApplyResources(this.barButtonItem142, "barButtonItem142");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem142)).Id = 462;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem142)).Name = "barButtonItem142";
            resources.ApplyResources(this.barButtonItem159, "barButtonItem159");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem159)).Id = 485;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem159)).Name = "barButtonItem159";
            resources.ApplyResources(this.barButtonItem160, "barButtonItem160");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem160)).Id = 486;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem160)).Name = "barButtonItem160";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem160)).Tag = "3";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem160)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.ScreenLeafHorizontalBarCountSetting_ItemClick);
            resources.ApplyResources(this.bbi_doubleLeafLockSetting, "bbi_doubleLeafLockSetting");
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_doubleLeafLockSetting)).Id = 491;
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_doubleLeafLockSetting)).Name = "bbi_doubleLeafLockSetting";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_doubleLeafLockSetting)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbi_doubleLeafLockSetting_ItemClick);
            resources.ApplyResources(this.menuCoupleProfiles, "menuCoupleProfiles");
            ((global::DevExpress.XtraBars.BarItem)(this.menuCoupleProfiles)).Id = 495;
            ((global::DevExpress.XtraBars.BarItem)(this.menuCoupleProfiles)).Name = "menuCoupleProfiles";
            resources.ApplyResources(this.bciBilateralSealBottom, "bciBilateralSealBottom");
            ((global::DevExpress.XtraBars.BarItem)(this.bciBilateralSealBottom)).Id = 508;
            ((global::DevExpress.XtraBars.BarItem)(this.bciBilateralSealBottom)).Name = "bciBilateralSealBottom";
            this.bciBilateralSealBottom.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bciBilateralSealBottom_CheckedChanged);
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SixLeaf_00_11_21_30_40_51_620_723_724)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_00_11_21_30_40_51_620_723_724.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SixLeaf_00_11_21_30_40_51_620_723_724)).Id = 512;
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SixLeaf_00_11_21_30_40_51_620_723_724)).Name = "bbi_SixLeaf_00_11_21_30_40_51_620_723_724";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SixLeaf_00_11_21_30_40_51_620_723_724)).Tag = "SixLeaf_00_11_21_30_40_51_620_723_724";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SixLeaf_00_11_21_30_40_51_620_723_724)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SixLeaf_01_10_20_31_41_50_621_722_725)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_01_10_20_31_41_50_621_722_725.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SixLeaf_01_10_20_31_41_50_621_722_725)).Id = 513;
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SixLeaf_01_10_20_31_41_50_621_722_725)).Name = "bbi_SixLeaf_01_10_20_31_41_50_621_722_725";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SixLeaf_01_10_20_31_41_50_621_722_725)).Tag = "SixLeaf_01_10_20_31_41_50_621_722_725";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SixLeaf_01_10_20_31_41_50_621_722_725)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            resources.ApplyResources(this.bsiStandardDoubleLeafSizes, "bsiStandardDoubleLeafSizes");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiStandardDoubleLeafSizes)).Id = 509;
            ((global::DevExpress.XtraBars.BarItem)(this.bsiStandardDoubleLeafSizes)).Name = "bsiStandardDoubleLeafSizes";
            resources.ApplyResources(this.bsiEightSashOpenWay, "bsiEightSashOpenWay");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiEightSashOpenWay)).Id = 524;
            ((global::DevExpress.XtraBars.BarLinkContainerItem)(this.bsiEightSashOpenWay)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbi_EightLeaf_00_11_20_31_41_50_61_70),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbi_EightLeaf_00_11_22_33_43_52_61_70),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbi_EightLeaf_03_12_21_30_40_51_62_73)});
            ((global::DevExpress.XtraBars.BarItem)(this.bsiEightSashOpenWay)).Name = "bsiEightSashOpenWay";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_20_31_41_50_61_70)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("bbi_EightLeaf_00_11_20_31_41_50_61_70.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_20_31_41_50_61_70)).Id = 525;
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_20_31_41_50_61_70)).Name = "bbi_EightLeaf_00_11_20_31_41_50_61_70";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_20_31_41_50_61_70)).Tag = "EightLeaf_00_11_20_31_41_50_61_70";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_20_31_41_50_61_70)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_22_33_43_52_61_70)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("bbi_EightLeaf_00_11_22_33_43_52_61_70.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_22_33_43_52_61_70)).Id = 526;
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_22_33_43_52_61_70)).Name = "bbi_EightLeaf_00_11_22_33_43_52_61_70";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_22_33_43_52_61_70)).Tag = "EightLeaf_00_11_22_33_43_52_61_70";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_22_33_43_52_61_70)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            resources.ApplyResources(this.bsiSevenSashOpenWay, "bsiSevenSashOpenWay");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiSevenSashOpenWay)).Id = 528;
            ((global::DevExpress.XtraBars.BarLinkContainerItem)(this.bsiSevenSashOpenWay)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbi_SevenLeaf_02_11_21_32_42_51_60)});
            ((global::DevExpress.XtraBars.BarItem)(this.bsiSevenSashOpenWay)).Name = "bsiSevenSashOpenWay";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SevenLeaf_02_11_21_32_42_51_60)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("bbi_SevenLeaf_02_11_21_32_42_51_60.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SevenLeaf_02_11_21_32_42_51_60)).Id = 529;
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SevenLeaf_02_11_21_32_42_51_60)).Name = "bbi_SevenLeaf_02_11_21_32_42_51_60";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SevenLeaf_02_11_21_32_42_51_60)).Tag = "SevenLeaf_02_11_21_32_42_51_60";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SevenLeaf_02_11_21_32_42_51_60)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            resources.ApplyResources(this.bbiCreateFloatFrame, "bbiCreateFloatFrame");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiCreateFloatFrame)).Id = 533;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiCreateFloatFrame)).Name = "bbiCreateFloatFrame";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiCreateFloatFrame)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiCreateFloatFrame_ItemClick);
            resources.ApplyResources(this.bsiScreenSashThree, "bsiScreenSashThree");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiScreenSashThree)).Id = 540;
            ((global::DevExpress.XtraBars.BarLinkContainerItem)(this.bsiScreenSashThree)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem31),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem32),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem43),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem33),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem45),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem46),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem34),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem35)});
            ((global::DevExpress.XtraBars.BarItem)(this.bsiScreenSashThree)).Name = "bsiScreenSashThree";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem31)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem31.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem31)).Id = 541;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem31)).Name = "barButtonItem31";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem31)).Tag = "ThreeScreenLeaf_01_10_21";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem31)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem32)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem32.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem32)).Id = 542;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem32)).Name = "barButtonItem32";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem32)).Tag = "ThreeScreenLeaf_00_11_20";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem32)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem43)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem43.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem43)).Id = 546;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem43)).Name = "barButtonItem43";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem43)).Tag = "ThreeScreenLeaf_01_11_20";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem43)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem33)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem33.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem33)).Id = 543;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem33)).Name = "barButtonItem33";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem33)).Tag = "ThreeScreenLeaf_00_11_21";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem33)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem45)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem45.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem45)).Id = 547;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem45)).Name = "barButtonItem45";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem45)).Tag = "ThreeScreenLeaf_00_10_21";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem45)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem46)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem46.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem46)).Id = 548;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem46)).Name = "barButtonItem46";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem46)).Tag = "ThreeScreenLeaf_01_10_20";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem46)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem34)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem34.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem34)).Id = 544;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem34)).Name = "barButtonItem34";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem34)).Tag = "ThreeScreenLeaf_00_11_22";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem34)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem35)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem35.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem35)).Id = 545;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem35)).Name = "barButtonItem35";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem35)).Tag = "ThreeScreenLeaf_02_11_20";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem35)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            resources.ApplyResources(this.bbiFenceHeight, "bbiFenceHeight");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFenceHeight)).Id = 534;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFenceHeight)).Name = "bbiFenceHeight";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFenceHeight)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFenceHeight_ItemClick);
            resources.ApplyResources(this.bbiFoldScreenHandleSetting, "bbiFoldScreenHandleSetting");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldScreenHandleSetting)).Id = 550;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldScreenHandleSetting)).Name = "bbiFoldScreenHandleSetting";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldScreenHandleSetting)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFoldScreenHandleSetting_ItemClick);
            resources.ApplyResources(this.bbiScreenFoldLeafProperty, "bbiScreenFoldLeafProperty");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiScreenFoldLeafProperty)).Id = 551;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiScreenFoldLeafProperty)).Name = "bbiScreenFoldLeafProperty";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiScreenFoldLeafProperty)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiScreenFoldLeafProperty_ItemClick);
            resources.ApplyResources(this.bsiLouverSashCount, "bsiLouverSashCount");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiLouverSashCount)).Id = 552;
            ((global::DevExpress.XtraBars.BarLinkContainerItem)(this.bsiLouverSashCount)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem55),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem56),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem57),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem89)});
            ((global::DevExpress.XtraBars.BarItem)(this.bsiLouverSashCount)).Name = "bsiLouverSashCount";
            resources.ApplyResources(this.barButtonItem55, "barButtonItem55");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem55)).Id = 553;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem55)).Name = "barButtonItem55";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem55)).Tag = 2;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem55)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashLeafCount_ItemClick);
            resources.ApplyResources(this.barButtonItem56, "barButtonItem56");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem56)).Id = 554;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem56)).Name = "barButtonItem56";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem56)).Tag = 3;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem56)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashLeafCount_ItemClick);
            resources.ApplyResources(this.barButtonItem57, "barButtonItem57");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem57)).Id = 555;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem57)).Name = "barButtonItem57";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem57)).Tag = 4;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem57)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashLeafCount_ItemClick);
            resources.ApplyResources(this.barButtonItem89, "barButtonItem89");
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem89)).Id = 588;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem89)).Name = "barButtonItem89";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem89)).Tag = 6;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem89)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashLeafCount_ItemClick);
            resources.ApplyResources(this.bsiLouverSashTwo, "bsiLouverSashTwo");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiLouverSashTwo)).Id = 556;
            ((global::DevExpress.XtraBars.BarLinkContainerItem)(this.bsiLouverSashTwo)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem58),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem59)});
            ((global::DevExpress.XtraBars.BarItem)(this.bsiLouverSashTwo)).Name = "bsiLouverSashTwo";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem58)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem58.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem58)).Id = 559;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem58)).Name = "barButtonItem58";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem58)).Tag = "TwoScreenLeaf_00_11";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem58)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem59)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem59.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem59)).Id = 560;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem59)).Name = "barButtonItem59";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem59)).Tag = "TwoScreenLeaf_01_10";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem59)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            resources.ApplyResources(this.bsiLouverSashThree, "bsiLouverSashThree");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiLouverSashThree)).Id = 557;
            ((global::DevExpress.XtraBars.BarLinkContainerItem)(this.bsiLouverSashThree)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem60),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem61),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem62),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem63),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem64),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem65),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem66),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem67)});
            ((global::DevExpress.XtraBars.BarItem)(this.bsiLouverSashThree)).Name = "bsiLouverSashThree";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem60)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem60.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem60)).Id = 561;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem60)).Name = "barButtonItem60";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem60)).Tag = "ThreeScreenLeaf_01_10_21";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem60)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem61)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem61.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem61)).Id = 562;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem61)).Name = "barButtonItem61";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem61)).Tag = "ThreeScreenLeaf_00_11_20";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem61)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem62)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem62.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem62)).Id = 563;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem62)).Name = "barButtonItem62";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem62)).Tag = "ThreeScreenLeaf_01_11_20";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem62)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem63)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem63.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem63)).Id = 564;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem63)).Name = "barButtonItem63";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem63)).Tag = "ThreeScreenLeaf_00_11_21";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem63)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem64)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem64.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem64)).Id = 565;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem64)).Name = "barButtonItem64";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem64)).Tag = "ThreeScreenLeaf_00_10_21";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem64)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem65)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem65.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem65)).Id = 566;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem65)).Name = "barButtonItem65";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem65)).Tag = "ThreeScreenLeaf_01_10_20";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem65)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem66)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem66.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem66)).Id = 567;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem66)).Name = "barButtonItem66";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem66)).Tag = "ThreeScreenLeaf_00_11_22";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem66)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem67)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem67.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem67)).Id = 568;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem67)).Name = "barButtonItem67";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem67)).Tag = "ThreeScreenLeaf_02_11_20";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem67)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            resources.ApplyResources(this.bsiLouverSashFour, "bsiLouverSashFour");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiLouverSashFour)).Id = 558;
            ((global::DevExpress.XtraBars.BarLinkContainerItem)(this.bsiLouverSashFour)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem68),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem69),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem70),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem81),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem82),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem83),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem84),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem85)});
            ((global::DevExpress.XtraBars.BarItem)(this.bsiLouverSashFour)).Name = "bsiLouverSashFour";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem68)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem68.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem68)).Id = 569;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem68)).Name = "barButtonItem68";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem68)).Tag = "FourScreenLeaf_00_11_21_30";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem68)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem69)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem69.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem69)).Id = 570;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem69)).Name = "barButtonItem69";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem69)).Tag = "FourScreenLeaf_01_10_20_31";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem69)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem70)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem70.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem70)).Id = 571;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem70)).Name = "barButtonItem70";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem70)).Tag = "FourScreenLeaf_00_10_21_31";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem70)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem81)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem81.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem81)).Id = 572;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem81)).Name = "barButtonItem81";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem81)).Tag = "FourScreenLeaf_01_11_20_30";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem81)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem82)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem82.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem82)).Id = 573;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem82)).Name = "barButtonItem82";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem82)).Tag = "FourScreenLeaf_00_11_20_31";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem82)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem83)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem83.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem83)).Id = 574;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem83)).Name = "barButtonItem83";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem83)).Tag = "FourScreenLeaf_01_10_21_30";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem83)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem84)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem84.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem84)).Id = 575;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem84)).Name = "barButtonItem84";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem84)).Tag = "FourScreenLeaf_03_12_21_30";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem84)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem85)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem85.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem85)).Id = 576;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem85)).Name = "barButtonItem85";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem85)).Tag = "FourScreenLeaf_00_11_22_33";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem85)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            resources.ApplyResources(this.bbiChangeFoldLeafActiveSide, "bbiChangeFoldLeafActiveSide");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiChangeFoldLeafActiveSide)).Id = 577;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiChangeFoldLeafActiveSide)).Name = "bbiChangeFoldLeafActiveSide";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiChangeFoldLeafActiveSide)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiChangeFoldLeafActiveSide_ItemClick);
            resources.ApplyResources(this.bbiChangeFoldScreenLeafActiveSide, "bbiChangeFoldScreenLeafActiveSide");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiChangeFoldScreenLeafActiveSide)).Id = 578;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiChangeFoldScreenLeafActiveSide)).Name = "bbiChangeFoldScreenLeafActiveSide";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiChangeFoldScreenLeafActiveSide)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiChangeFoldScreenLeafActiveSide_ItemClick);
            resources.ApplyResources(this.bbiChangeFoldLouverActiveSide, "bbiChangeFoldLouverActiveSide");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiChangeFoldLouverActiveSide)).Id = 579;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiChangeFoldLouverActiveSide)).Name = "bbiChangeFoldLouverActiveSide";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiChangeFoldLouverActiveSide)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiChangeFoldLouverActiveSide_ItemClick);
            resources.ApplyResources(this.bbiFoldLouverHandleSet, "bbiFoldLouverHandleSet");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldLouverHandleSet)).Id = 580;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldLouverHandleSet)).Name = "bbiFoldLouverHandleSet";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldLouverHandleSet)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFoldLouverHandleSet_ItemClick);
            resources.ApplyResources(this.bbiFoldLouverProperties, "bbiFoldLouverProperties");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldLouverProperties)).Id = 581;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldLouverProperties)).Name = "bbiFoldLouverProperties";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldLouverProperties)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFoldLouverProperties_ItemClick);
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            ((global::DevExpress.XtraBars.BarItem)(this.barSubItem1)).Id = 582;
            ((global::DevExpress.XtraBars.BarItem)(this.barSubItem1)).Name = "barSubItem1";
            resources.ApplyResources(this.barEditItem2, "barEditItem2");
            this.barEditItem2.Edit = this.repositoryItemTextEdit2;
            ((global::DevExpress.XtraBars.BarItem)(this.barEditItem2)).Id = 583;
            ((global::DevExpress.XtraBars.BarItem)(this.barEditItem2)).Name = "barEditItem2";
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            ((global::DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemTextEdit2)).Name = "repositoryItemTextEdit2";
            resources.ApplyResources(this.bsi_move, "bsi_move");
            ((global::DevExpress.XtraBars.BarItem)(this.bsi_move)).Id = 584;
            ((global::DevExpress.XtraBars.BarItem)(this.bsi_move)).Name = "bsi_move";
            resources.ApplyResources(this.bbiFoldSashHandleSet, "bbiFoldSashHandleSet");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldSashHandleSet)).Id = 585;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldSashHandleSet)).Name = "bbiFoldSashHandleSet";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiFoldSashHandleSet)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFoldSashHandleSet_ItemClick);
            resources.ApplyResources(this.bsiLouverSashSix, "bsiLouverSashSix");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiLouverSashSix)).Id = 586;
            ((global::DevExpress.XtraBars.BarLinkContainerItem)(this.bsiLouverSashSix)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(global::DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem88,global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            ((global::DevExpress.XtraBars.BarItem)(this.bsiLouverSashSix)).Name = "bsiLouverSashSix";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem88)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("barButtonItem88.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem88)).Id = 587;
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem88)).Name = "barButtonItem88";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem88)).Tag = "SixScreenLeaf_00_11_22_32_41_50";
            ((global::DevExpress.XtraBars.BarItem)(this.barButtonItem88)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.LouverSashOpenWay_ItemClick);
            resources.ApplyResources(this.bbiSashSetting, "bbiSashSetting");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSashSetting)).Id = 591;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSashSetting)).Name = "bbiSashSetting";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiSashSetting)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiSashSetting_ItemClick);
            resources.ApplyResources(this.bbi_SashLockHandleSetting, "bbi_SashLockHandleSetting");
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SashLockHandleSetting)).Id = 595;
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SashLockHandleSetting)).Name = "bbi_SashLockHandleSetting";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_SashLockHandleSetting)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbi_SashLockHandleSetting_ItemClick);
            resources.ApplyResources(this.bsiBottomJoinType, "bsiBottomJoinType");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiBottomJoinType)).Id = 595;
            ((global::DevExpress.XtraBars.BarLinkContainerItem)(this.bsiBottomJoinType)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbiDefaultJoinType),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbiWindowStraightH),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbiWindowStraight45),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbiDoorStraightV),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbiDoorStraightH),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbiDoorStraight45)});
            ((global::DevExpress.XtraBars.BarItem)(this.bsiBottomJoinType)).Name = "bsiBottomJoinType";
            resources.ApplyResources(this.bbiDefaultJoinType, "bbiDefaultJoinType");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDefaultJoinType)).Id = 601;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDefaultJoinType)).Name = "bbiDefaultJoinType";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDefaultJoinType)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFrameDoorWindowJoinType_ItemClick);
            resources.ApplyResources(this.bbiWindowStraightH, "bbiWindowStraightH");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiWindowStraightH)).Id = 596;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiWindowStraightH)).Name = "bbiWindowStraightH";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiWindowStraightH)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFrameDoorWindowJoinType_ItemClick);
            resources.ApplyResources(this.bbiWindowStraight45, "bbiWindowStraight45");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiWindowStraight45)).Id = 597;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiWindowStraight45)).Name = "bbiWindowStraight45";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiWindowStraight45)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFrameDoorWindowJoinType_ItemClick);
            resources.ApplyResources(this.bbiDoorStraightV, "bbiDoorStraightV");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDoorStraightV)).Id = 598;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDoorStraightV)).Name = "bbiDoorStraightV";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDoorStraightV)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFrameDoorWindowJoinType_ItemClick);
            resources.ApplyResources(this.bbiDoorStraightH, "bbiDoorStraightH");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDoorStraightH)).Id = 599;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDoorStraightH)).Name = "bbiDoorStraightH";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDoorStraightH)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFrameDoorWindowJoinType_ItemClick);
            resources.ApplyResources(this.bbiDoorStraight45, "bbiDoorStraight45");
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDoorStraight45)).Id = 600;
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDoorStraight45)).Name = "bbiDoorStraight45";
            ((global::DevExpress.XtraBars.BarItem)(this.bbiDoorStraight45)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbiFrameDoorWindowJoinType_ItemClick);
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126)).Glyph = ((global::System.Drawing.Image)(resources.GetObject("bbi_EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126.Glyph")));
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126)).Id = 604;
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126)).Name = "bbi_EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126)).Tag = "EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126";
            ((global::DevExpress.XtraBars.BarItem)(this.bbi_EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126)).ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            resources.ApplyResources(this.bsiAuxBarSelect, "bsiAuxBarSelect");
            ((global::DevExpress.XtraBars.BarItem)(this.bsiAuxBarSelect)).Id = 606;
            ((global::DevExpress.XtraBars.BarItem)(this.bsiAuxBarSelect)).Name = "bsiAuxBarSelect";
            ((global::DevExpress.XtraBars.BarItem)(this.bciSingleDoorSet)).Id = -1;
            ((global::DevExpress.XtraBars.BarItem)(this.bciSingleDoorSet)).Name = "bciSingleDoorSet";
            ((global::DevExpress.XtraBars.PopupMenuBase)(this.pmWallContainerMenu)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bciNoneContainer),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbiEditWallContainer)});
            ((global::DevExpress.XtraBars.PopupMenuBase)(this.pmWallContainerMenu)).Manager = this.barManager1;
            ((global::DevExpress.XtraBars.PopupMenuBase)(this.pmWallContainerMenu)).Name = "pmWallContainerMenu";
            ((global::DevExpress.XtraBars.PopupMenuBase)(this.pmGlassMenu)).LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbiHasGlassFlip),
            new global::DevExpress.XtraBars.LinkPersistInfo(global::DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbiDivGlassGroup, "玻璃划分"),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbiChangeSizeGlass),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.mniGlassMakeHole),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.bbiSeparator),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.StripFlipSet)});
            ((global::DevExpress.XtraBars.PopupMenuBase)(this.pmGlassMenu)).Manager = this.barManager1;
            ((global::DevExpress.XtraBars.PopupMenuBase)(this.pmGlassMenu)).Name = "pmGlassMenu";

        }
    }
}
