namespace Canvas.Design
{
    partial class DesignCanvas
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Design.DesignCanvas));
            this.pmSashMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiOneSashOpenWay),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiTwoSashOpenWay),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiThreeSashOpenWay),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiFourSashOpenWay),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiFiveSashOpenWay),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiSixSashOpenWay),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiSevenSashOpenWay),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiEightSashOpenWay),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSashRatio),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiHookSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiHandleShape),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSashEqualize),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSashLockAndHandle),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiGridSash),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbisashStripFlipSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSashSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_SashLockHandleSetting)});
            this.pmSashMenu.Manager = this.barManager1;
            this.pmSashMenu.Name = "pmSashMenu";
            this.pmSashMenu.OptionsMultiColumn.LargeImages = DevExpress.Utils.DefaultBoolean.True;
            this.pmFrameMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiArcSplit),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciHasInnerArc),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciLinkableArc),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciSingleDoor),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciHideBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiShowAllBars),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSquareBarConf),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiSquareBarJoinType),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.bbiSquareBarSelect, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAuxFrame),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ToGroundHeight),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCreateFloatFrame),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsi_move)});
            this.pmFrameMenu.Manager = this.barManager1;
            this.pmFrameMenu.Name = "pmFrameMenu";
            this.pmMullionMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bciCenterAlign),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciLeftAlign),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciRightAlign),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciTopAlign),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciBottomAlign),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciBilateralSeal),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciBilateralSealBottom),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_alignment),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiBottomJoinType)});
            this.pmMullionMenu.Manager = this.barManager1;
            this.pmMullionMenu.Name = "pmMullionMenu";
            this.pmDoubleLeafMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiStandardDoubleLeafSizes),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem24),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem71),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem96),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_doubleLeafLockSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiGridDoubleLeaf),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbidlStripFilpSet)});
            this.pmDoubleLeafMenu.Manager = this.barManager1;
            this.pmDoubleLeafMenu.Name = "pmDoubleLeafMenu";
            this.pmDoubleLeafMenu.OptionsMultiColumn.LargeImages = DevExpress.Utils.DefaultBoolean.True;
            this.pmFoldLeafMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiChangeFoldLeafActiveSide),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFoldHandleSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFoldLeafProperties)});
            this.pmFoldLeafMenu.Manager = this.barManager1;
            this.pmFoldLeafMenu.Name = "pmFoldLeafMenu";
            this.pmScreenSashMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiScreenSashCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiScreenSashTwo),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiScreenSashThree),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiScreenSashFour),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiScreenSashRatio),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiHandleShape)});
            this.pmScreenSashMenu.Manager = this.barManager1;
            this.pmScreenSashMenu.Name = "pmScreenSashMenu";
            this.pmScreenSashMenu.OptionsMultiColumn.LargeImages = DevExpress.Utils.DefaultBoolean.True;
            this.pmCoupleMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCoupleProfiles),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuItemSquare)});
            this.pmCoupleMenu.Manager = this.barManager1;
            this.pmCoupleMenu.Name = "pmCoupleMenu";
            this.pmVScreenSashMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem26)});
            this.pmVScreenSashMenu.Manager = this.barManager1;
            this.pmVScreenSashMenu.Name = "pmVScreenSashMenu";
            this.popupFenceMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem38),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFenceCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFenceHeight),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCanOpenFence),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciFenceHasFrame)});
            this.popupFenceMenu.Manager = this.barManager1;
            this.popupFenceMenu.Name = "popupFenceMenu";
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "oropen.png");
            this.imageCollection1.Images.SetKeyName(1, "olopen.png");
            this.imageCollection1.Images.SetKeyName(2, "iropen.png");
            this.imageCollection1.Images.SetKeyName(3, "ilopen.png");
            this.imageCollection1.Images.SetKeyName(4, "ouopen.png");
            this.imageCollection1.Images.SetKeyName(5, "odopen.png");
            this.imageCollection1.Images.SetKeyName(6, "iuopen.png");
            this.imageCollection1.Images.SetKeyName(7, "idopen.png");
            this.imageCollection1.Images.SetKeyName(8, "ordopen.png");
            this.imageCollection1.Images.SetKeyName(9, "oldopen.png");
            this.imageCollection1.Images.SetKeyName(10, "irdopen.png");
            this.imageCollection1.Images.SetKeyName(11, "ildopen.png");
            this.imageCollection1.Images.SetKeyName(12, "oruopen.png");
            this.imageCollection1.Images.SetKeyName(13, "oluopen.png");
            this.imageCollection1.Images.SetKeyName(14, "iruopen.png");
            this.imageCollection1.Images.SetKeyName(15, "iluopen.png");
            this.imageCollection1.Images.SetKeyName(16, "Left_btn.png");
            this.imageCollection1.Images.SetKeyName(17, "right_btn.png");
            this.imageCollection1.Images.SetKeyName(18, "Lock.png");
            // 
            // imageCollection2
            // 
            resources.ApplyResources(this.imageCollection2, "imageCollection2");
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            this.imageCollection2.Images.SetKeyName(0, "ESoropen.png");
            this.imageCollection2.Images.SetKeyName(1, "ESolopen.png");
            this.imageCollection2.Images.SetKeyName(2, "ESiropen.png");
            this.imageCollection2.Images.SetKeyName(3, "ESilopen.png");
            this.imageCollection2.Images.SetKeyName(4, "ESouopen.png");
            this.imageCollection2.Images.SetKeyName(5, "ESodopen.png");
            this.imageCollection2.Images.SetKeyName(6, "ESiuopen.png");
            this.imageCollection2.Images.SetKeyName(7, "ESidopen.png");
            this.imageCollection2.Images.SetKeyName(8, "ESordopen.png");
            this.imageCollection2.Images.SetKeyName(9, "ESoldopen.png");
            this.imageCollection2.Images.SetKeyName(10, "ESirdopen.png");
            this.imageCollection2.Images.SetKeyName(11, "ESildopen.png");
            this.imageCollection2.Images.SetKeyName(12, "ESoruopen.png");
            this.imageCollection2.Images.SetKeyName(13, "ESoluopen.png");
            this.imageCollection2.Images.SetKeyName(14, "ESiruopen.png");
            this.imageCollection2.Images.SetKeyName(15, "ESiluopen.png");
            this.imageCollection2.Images.SetKeyName(16, "Left_btn.png");
            this.imageCollection2.Images.SetKeyName(17, "right_btn.png");
            this.imageCollection2.Images.SetKeyName(18, "Lock.png");
            // 
            // imageCollection3
            // 
            resources.ApplyResources(this.imageCollection3, "imageCollection3");
            this.imageCollection3.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection3.ImageStream")));
            this.imageCollection3.Images.SetKeyName(0, "iropen.png");
            this.imageCollection3.Images.SetKeyName(1, "ilopen.png");
            this.imageCollection3.Images.SetKeyName(2, "oropen.png");
            this.imageCollection3.Images.SetKeyName(3, "olopen.png");
            this.imageCollection3.Images.SetKeyName(4, "iuopen.png");
            this.imageCollection3.Images.SetKeyName(5, "idopen.png");
            this.imageCollection3.Images.SetKeyName(6, "ouopen.png");
            this.imageCollection3.Images.SetKeyName(7, "odopen.png");
            this.imageCollection3.Images.SetKeyName(8, "irdopen.png");
            this.imageCollection3.Images.SetKeyName(9, "ildopen.png");
            this.imageCollection3.Images.SetKeyName(10, "ordopen.png");
            this.imageCollection3.Images.SetKeyName(11, "oldopen.png");
            this.imageCollection3.Images.SetKeyName(12, "iruopen.png");
            this.imageCollection3.Images.SetKeyName(13, "iluopen.png");
            this.imageCollection3.Images.SetKeyName(14, "oruopen.png");
            this.imageCollection3.Images.SetKeyName(15, "oluopen.png");
            this.imageCollection3.Images.SetKeyName(16, "Left_btn.png");
            this.imageCollection3.Images.SetKeyName(17, "right_btn.png");
            this.imageCollection3.Images.SetKeyName(18, "Lock.png");

            
            this.pmFoldScreenLeafMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiChangeFoldScreenLeafActiveSide),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiFoldScreenHandleSetting, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiScreenFoldLeafProperty, DevExpress.XtraBars.BarItemPaintStyle.Standard)});
            this.pmFoldScreenLeafMenu.Manager = this.barManager1;
            this.pmFoldScreenLeafMenu.Name = "pmFoldScreenLeafMenu";


            this.pmLouverSashMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiLouverSashCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiLouverSashTwo),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiLouverSashThree),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiLouverSashFour),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiLouverSashSix),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFoldSashHandleSet)});
            this.pmLouverSashMenu.Manager = this.barManager1;
            this.pmLouverSashMenu.Name = "pmLouverSashMenu";

            this.pmFoldLouverMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiChangeFoldLouverActiveSide),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFoldLouverHandleSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFoldLouverProperties)});
            this.pmFoldLouverMenu.Manager = this.barManager1;
            this.pmFoldLouverMenu.Name = "pmFoldLouverMenu";

            this.popSquareBarMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSquareBarConf),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiSquareBarJoinType),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiAuxBarSelect)});
            this.popSquareBarMenu.Manager = this.barManager1;
            this.popSquareBarMenu.Name = "popSquareBarMenu";
            // 
            // bbi_EightLeaf_03_12_21_30_40_51_62_73
            // 
            this.bbi_EightLeaf_03_12_21_30_40_51_62_73.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_EightLeaf_03_12_21_30_40_51_62_73.Glyph")));
            this.bbi_EightLeaf_03_12_21_30_40_51_62_73.Id = 607;
            this.bbi_EightLeaf_03_12_21_30_40_51_62_73.Name = "bbi_EightLeaf_03_12_21_30_40_51_62_73";
            this.bbi_EightLeaf_03_12_21_30_40_51_62_73.Tag = "EightLeaf_03_12_21_30_40_51_62_73";
            this.bbi_EightLeaf_03_12_21_30_40_51_62_73.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(SashOpenWay_ItemClick);
            // 
            // DesignCanvas
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DesignCanvas";
            ((System.ComponentModel.ISupportInitialize)(this.pmLeafMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmWallContainerMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGlassMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSashMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFrameMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMullionMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDoubleLeafMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFoldLeafMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmScreenSashMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmCoupleMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmVScreenSashMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFenceMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFoldScreenLeafMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLouverSashMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFoldLouverMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSquareBarMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
