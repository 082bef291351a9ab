using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Imaging;

namespace Canvas.Design
{
    partial class DesignCanvas
    {
        #region 自动生成


        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignCanvas));
            this.barButtonItem75.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerLeafJoinType_ItemClick);
            // 
            // barButtonItem76
            // 
            resources.ApplyResources(this.barButtonItem76, "barButtonItem76");
            this.barButtonItem76.Id = 142;
            this.barButtonItem76.Name = "barButtonItem76";
            this.barButtonItem76.Tag = "StraightH";
            this.barButtonItem76.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerLeafJoinType_ItemClick);
            // 
            // barButtonItem77
            // 
            resources.ApplyResources(this.barButtonItem77, "barButtonItem77");
            this.barButtonItem77.Id = 143;
            this.barButtonItem77.Name = "barButtonItem77";
            this.barButtonItem77.Tag = "StraightV45";
            this.barButtonItem77.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerLeafJoinType_ItemClick);
            // 
            // barSubItem17
            // 
            resources.ApplyResources(this.barSubItem17, "barSubItem17");
            this.barSubItem17.Id = 144;
            this.barSubItem17.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem78),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem79),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem80)});
            this.barSubItem17.Name = "barSubItem17";
            // 
            // barButtonItem78
            // 
            resources.ApplyResources(this.barButtonItem78, "barButtonItem78");
            this.barButtonItem78.Id = 145;
            this.barButtonItem78.Name = "barButtonItem78";
            this.barButtonItem78.Tag = "Straight45";
            this.barButtonItem78.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerLeafDockingBeadJoinType_ItemClick);
            // 
            // barButtonItem79
            // 
            resources.ApplyResources(this.barButtonItem79, "barButtonItem79");
            this.barButtonItem79.Id = 146;
            this.barButtonItem79.Name = "barButtonItem79";
            this.barButtonItem79.Tag = "StraightV";
            this.barButtonItem79.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerLeafDockingBeadJoinType_ItemClick);
            // 
            // barButtonItem80
            // 
            resources.ApplyResources(this.barButtonItem80, "barButtonItem80");
            this.barButtonItem80.Id = 147;
            this.barButtonItem80.Name = "barButtonItem80";
            this.barButtonItem80.Tag = "StraightH";
            this.barButtonItem80.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerLeafDockingBeadJoinType_ItemClick);
            // 
            // barSubItem39
            // 
            resources.ApplyResources(this.barSubItem39, "barSubItem39");
            this.barSubItem39.Id = 463;
            this.barSubItem39.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem40),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem41)});
            this.barSubItem39.Name = "barSubItem39";
            // 
            // barSubItem40
            // 
            resources.ApplyResources(this.barSubItem40, "barSubItem40");
            this.barSubItem40.Id = 472;
            this.barSubItem40.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem143),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem144),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem145),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem146),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem147),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem148),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem149),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem150)});
            this.barSubItem40.Name = "barSubItem40";
            // 
            // barButtonItem143
            // 
            resources.ApplyResources(this.barButtonItem143, "barButtonItem143");
            this.barButtonItem143.Id = 464;
            this.barButtonItem143.Name = "barButtonItem143";
            this.barButtonItem143.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem144
            // 
            resources.ApplyResources(this.barButtonItem144, "barButtonItem144");
            this.barButtonItem144.Id = 465;
            this.barButtonItem144.Name = "barButtonItem144";
            this.barButtonItem144.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem145
            // 
            resources.ApplyResources(this.barButtonItem145, "barButtonItem145");
            this.barButtonItem145.Id = 466;
            this.barButtonItem145.Name = "barButtonItem145";
            this.barButtonItem145.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem146
            // 
            resources.ApplyResources(this.barButtonItem146, "barButtonItem146");
            this.barButtonItem146.Id = 467;
            this.barButtonItem146.Name = "barButtonItem146";
            this.barButtonItem146.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem147
            // 
            resources.ApplyResources(this.barButtonItem147, "barButtonItem147");
            this.barButtonItem147.Id = 468;
            this.barButtonItem147.Name = "barButtonItem147";
            this.barButtonItem147.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem148
            // 
            resources.ApplyResources(this.barButtonItem148, "barButtonItem148");
            this.barButtonItem148.Id = 469;
            this.barButtonItem148.Name = "barButtonItem148";
            this.barButtonItem148.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem149
            // 
            resources.ApplyResources(this.barButtonItem149, "barButtonItem149");
            this.barButtonItem149.Id = 470;
            this.barButtonItem149.Name = "barButtonItem149";
            this.barButtonItem149.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem150
            // 
            resources.ApplyResources(this.barButtonItem150, "barButtonItem150");
            this.barButtonItem150.Id = 471;
            this.barButtonItem150.Name = "barButtonItem150";
            this.barButtonItem150.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barSubItem41
            // 
            resources.ApplyResources(this.barSubItem41, "barSubItem41");
            this.barSubItem41.Id = 473;
            this.barSubItem41.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem151),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem152),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem153),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem154),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem155),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem156),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem157),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem158)});
            this.barSubItem41.Name = "barSubItem41";
            // 
            // barButtonItem151
            // 
            resources.ApplyResources(this.barButtonItem151, "barButtonItem151");
            this.barButtonItem151.Id = 474;
            this.barButtonItem151.Name = "barButtonItem151";
            this.barButtonItem151.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem152
            // 
            resources.ApplyResources(this.barButtonItem152, "barButtonItem152");
            this.barButtonItem152.Id = 475;
            this.barButtonItem152.Name = "barButtonItem152";
            this.barButtonItem152.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem153
            // 
            resources.ApplyResources(this.barButtonItem153, "barButtonItem153");
            this.barButtonItem153.Id = 476;
            this.barButtonItem153.Name = "barButtonItem153";
            this.barButtonItem153.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem154
            // 
            resources.ApplyResources(this.barButtonItem154, "barButtonItem154");
            this.barButtonItem154.Id = 477;
            this.barButtonItem154.Name = "barButtonItem154";
            this.barButtonItem154.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem155
            // 
            resources.ApplyResources(this.barButtonItem155, "barButtonItem155");
            this.barButtonItem155.Id = 478;
            this.barButtonItem155.Name = "barButtonItem155";
            this.barButtonItem155.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem156
            // 
            resources.ApplyResources(this.barButtonItem156, "barButtonItem156");
            this.barButtonItem156.Id = 479;
            this.barButtonItem156.Name = "barButtonItem156";
            this.barButtonItem156.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem157
            // 
            resources.ApplyResources(this.barButtonItem157, "barButtonItem157");
            this.barButtonItem157.Id = 480;
            this.barButtonItem157.Name = "barButtonItem157";
            this.barButtonItem157.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // barButtonItem158
            // 
            resources.ApplyResources(this.barButtonItem158, "barButtonItem158");
            this.barButtonItem158.Id = 481;
            this.barButtonItem158.Name = "barButtonItem158";
            this.barButtonItem158.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerWindowOpenWayItem_ItemClick);
            // 
            // bciInnerLeafHasBead
            // 
            this.bciInnerLeafHasBead.BindableChecked = true;
            resources.ApplyResources(this.bciInnerLeafHasBead, "bciInnerLeafHasBead");
            this.bciInnerLeafHasBead.Checked = true;
            this.bciInnerLeafHasBead.Id = 139;
            this.bciInnerLeafHasBead.Name = "bciInnerLeafHasBead";
            this.bciInnerLeafHasBead.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciInnerLeafHasBead_CheckedChanged);
            // 
            // bbiGridDesign
            // 
            resources.ApplyResources(this.bbiGridDesign, "bbiGridDesign");
            this.bbiGridDesign.Id = 421;
            this.bbiGridDesign.Name = "bbiGridDesign";
            this.bbiGridDesign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiGridDesign_ItemClick);
            // 
            // bbiStripFlipSet
            // 
            resources.ApplyResources(this.bbiStripFlipSet, "bbiStripFlipSet");
            this.bbiStripFlipSet.Id = 453;
            this.bbiStripFlipSet.Name = "bbiStripFlipSet";
            this.bbiStripFlipSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.StripFlipSet_ItemClick);
            // 
            // mniGlassMakeHole
            // 
            resources.ApplyResources(this.mniGlassMakeHole, "mniGlassMakeHole");
            this.mniGlassMakeHole.Id = 414;
            this.mniGlassMakeHole.Name = "mniGlassMakeHole";
            this.mniGlassMakeHole.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mniGlassMakeHole_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.barButtonItem11,
            this.barButtonItem12,
            this.barButtonItem13,
            this.barButtonItem14,
            this.barButtonItem15,
            this.barButtonItem16,
            this.barButtonItem23,
            this.barButtonItem24,
            this.barButtonItem25,
            this.barSubItem2,
            this.barSubItem3,
            this.barButtonItem26,
            this.barButtonItem27,
            this.barButtonItem29,
            this.bsiInOpen,
            this.bsiOutOpen,
            this.bsiTwoSashOpenWay,
            this.bbi_TwoLeaf_00_11,
            this.bbi_TwoLeaf_01_10,
            this.bbi_FourLeaf_00_11_21_30,
            this.bbi_FourLeaf_01_10_20_31,
            this.bsiFourSashOpenWay,
            this.bsiThreeSashOpenWay,
            this.bbi_ThreeLeaf_00_11_20,
            this.bbi_ThreeLeaf_01_10_21,
            this.bsiArcSplit,
            this.barButtonItem37,
            this.barButtonItem40,
            this.barButtonItem41,
            this.barButtonItem42,
            this.bciHasInnerArc,
            this.bciCenterAlign,
            this.bbi_FourLeaf_01_12_22_31_401_502,
            this.bbi_FourLeaf_01_10_20_31_421_522,
            this.bbi_TwoLeaf_02_11_200,
            this.bbi_TwoLeaf_01_10_221,
            this.bbi_TwoLeaf_01_12_201,
            this.bbi_TwoLeaf_00_11_220,
            this.bciHasOuterFrame,
            this.barToggleSwitchItem1,
            this.bciLeftAlign,
            this.bciRightAlign,
            this.barSubItem6,
            this.barSubItem7,
            this.barCheckItem1,
            this.barCheckItem2,
            this.barButtonItem50,
            this.barButtonItem51,
            this.barButtonItem52,
            this.barButtonItem53,
            this.barButtonItem54,
            this.bbiDivGlass,
            this.bbiChangeSize,
            this.barButtonItem71,
            this.bciTopAlign,
            this.bciBottomAlign,
            this.bbi_ThreeLeaf_01_12_21_301,
            this.bbi_ThreeLeaf_01_10_21_321,
            this.bciInnerLeafSetting,
            this.barCheckItem3,
            this.barSubItem18,
            this.bciInnerLeafHasBead,
            this.barButtonItem74,
            this.barButtonItem75,
            this.barButtonItem76,
            this.barButtonItem77,
            this.barSubItem17,
            this.barButtonItem78,
            this.barButtonItem79,
            this.barButtonItem80,
            this.bbiDivLeaf,
            this.bbi_ThreeLeaf_01_12_21_300,
            this.bbi_ThreeLeaf_01_10_21_320,
            this.bbi_ThreeLeaf_01_12_21_302,
            this.bbi_ThreeLeaf_01_10_21_322,
            this.barButtonItem86,
            this.bbi_ThreeLeaf_00_11_22_302,
            this.bbi_ThreeLeaf_00_11_22_320,
            this.bbi_ThreeLeaf_02_11_20_300,
            this.bbi_ThreeLeaf_02_11_20_322,
            this.bbi_ThreeLeaf_02_11_22_300_402,
            this.bsi_twoTrack,
            this.bsi_threeTrack,
            this.barSubItem19,
            this.barSubItem20,
            this.bbi_ThreeLeaf_01_11_20_322,
            this.bbi_ThreeLeaf_01_11_22_302,
            this.bbi_ThreeLeaf_00_11_21_320,
            this.bbi_ThreeLeaf_02_11_21_300,
            this.barSubItem21,
            this.bsiHandleHor,
            this.bsiHandVert,
            this.bbiHandleSet,
            this.barButtonItem96,
            this.bbiSashRatio,
            this.bciHasDoorBottom,
            this.bbi_ThreeLeaf_02_11_20,
            this.bbi_ThreeLeaf_00_11_22,
            this.bbi_ThreeLeaf_01_11_20,
            this.bbi_ThreeLeaf_00_10_21,
            this.bbi_ThreeLeaf_00_11_21,
            this.bbi_ThreeLeaf_01_10_20,
            this.bciLinkableArc,
            this.bciBilateralSeal,
            this.bbi_ThreeLeaf_00_11_20_320_422,
            this.bbi_ThreeLeaf_01_10_21_320_422,
            this.bbiFoldLeafProperties,
            this.barSubItem5,
            this.barSubItem22,
            this.bbi_TwoLeaf_00_11_221,
            this.bbi_TwoLeaf_01_12_200,
            this.bbi_TwoLeaf_02_11_201,
            this.bbi_TwoLeaf_01_10_220,
            this.barCheckItem4,
            this.bciHideBar,
            this.bbiShowAllBars,
            this.barToggleSwitchItem2,
            this.bbi_FourLeaf_00_11_21_30_421_522,
            this.bbi_FourLeaf_02_11_21_32_401_502,
            this.bbiScreenSashRatio,
            this.bsiScreenSashCount,
            this.bsiScreenSashTwo,
            this.bsiScreenSashFour,
            this.barButtonItem125,
            this.barButtonItem126,
            this.barButtonItem117,
            this.barButtonItem127,
            this.barButtonItem128,
            this.barButtonItem129,
            this.barButtonItem130,
            this.bbi_ThreeLeaf_00_11_20_322,
            this.bbiHookSetting,
            this.barButtonItem132,
            this.barButtonItem133,
            this.barButtonItem134,
            this.bbiSquareBarConf,
            this.bsiSquareBarJoinType,
            this.barButtonItem135,
            this.barButtonItem136,
            this.barButtonItem137,
            this.barButtonItem138,
            this.bbi_TwoLeaf_00_12_211,
            this.bbi_TwoLeaf_02_10_210,
            this.bbi_ThreeLeaf_00_11_20_320,
            this.bsiFiveSashOpenWay,
            this.bsiSixSashOpenWay,
            this.bbi_FiveLeaf_01_11_20_30_41_522_623,
            this.bbi_FiveLeaf_01_10_20_31_41_521_622,
            this.bbi_SixLeaf_01_11_20_30_41_51_622_723,
            this.barButtonItem20,
            this.bbi_SixLeaf_00_11_22_32_41_50,
            this.bbi_SixLeaf_00_11_23_33_41_50_622_723,
            this.bbiSashEqualize,
            this.bciOutFrameWithAntiTheft,
            this.barSubItem24,
            this.bbiOpenInner,
            this.barButtonItem36,
            this.barButtonItem38,
            this.bsiFixLeaf,
            this.bbi_FourLeaf_02_10_20_32_411_512,
            this.barButtonItem39,
            this.bsiOneSashOpenWay,
            this.bbi_OneLeaf_00,
            this.bbi_OneLeaf_10,
            this.bbi_TwoLeaf_10_20,
            this.barButtonItem44,
            this.bciNoneContainer,
            this.bbiDivGlassGroup,
            this.bbiDivGlassRatio,
            this.barButtonItem48,
            this.barButtonItem49,
            this.barSubItem26,
            this.barButtonItem72,
            this.barButtonItem73,
            this.bbiHandleShape,
            this.barMdiChildrenListItem1,
            this.barCheckItem5,
            this.bbiChangeSizeGlass,
            this.bbi_FourLeaf_00_12_22_30_411_512,
            this.bbiAuxFrame,
            this.bbi_alignment,
            this.bbiEditWallContainer,
            this.bbi_FourLeaf_02_11_21_32_400_503,
            this.bbiFoldHandleSet,
            this.barSubItem90,
            this.barButtonItem90,
            this.barSubItem31,
            this.bbi_ThreeLeaf_00_11_22_302_420,
            this.bbi_ThreeLeaf_00_11_22_340_431,
            this.bbi_ThreeLeaf_01_12_23_301_402,
            this.bbi_ThreeLeaf_02_11_20_300_422,
            this.bbi_ThreeLeaf_02_11_20_331_442,
            this.bbi_ThreeLeaf_03_12_21_300_401,
            this.bbi_SixLeaf_01_10_21_31_40_51,
            this.bbi_FourLeaf_00_11_22_33,
            this.bbi_00_12_22_30_411_512,
            this.bbi_FourLeaf_02_10_20_32_410_513,
            this.bbi_FourLeaf_03_12_21_30,
            this.barSubItem32,
            this.barCheckItem6,
            this.barCheckItem7,
            this.barButtonItem94,
            this.barCheckItem8,
            this.barSubItem34,
            this.barCheckItem13,
            this.barCheckItem14,
            this.barCheckItem15,
            this.barSubItem35,
            this.barCheckItem16,
            this.barCheckItem17,
            this.barCheckItem18,
            this.bbi_FiveLeaf_01_11_22_32_41_502_603,
            this.bbi_FiveLeaf_01_12_22_31_41_501_602,
            this.bbi_SixLeaf_01_11_22_32_41_51_602_703,
            this.bbiDivGlassAuto,
            this.bbi_SixLeaf_00_11_21_30_40_51_620_723_824,
            this.bbi_SixLeaf_02_11_21_32_42_51_600_703_804,
            this.bbi_SixLeaf_01_10_20_31_41_50_621_722_825,
            this.bbi_SixLeaf_01_12_22_31_41_52_601_702_805,
            this.bbi_FourLeaf_00_11_21_30_420_523,
            this.bbiSeparator,
            this.bbi_SixLeaf_01_10_21_31_40_51_621_724,
            this.mniGlassMakeHole,
            this.btiSingleDoor,
            this.bciSingleDoor,
            this.bbiGridDesign,
            this.bbiGridDoubleLeaf,
            this.bbiGridSash,
            this.bbiFenceCount,
            this.barEditItem1,
            this.bbiCanOpenFence,
            this.bbiSquareBarSelect,
            this.bbi_SixLeaf_00_11_22_32_41_50_602_703,
            this.bbi_SixLeaf_02_11_20_30_41_52_622_723,
            this.barButtonItem108,
            this.bbiFenceHasFrame,
            this.bciFenceHasFrame,
            this.bbi_ToGroundHeight,
            this.bbiSashLockAndHandle,
            this.barButtonItem111,
            this.barSubItem38,
            this.barButtonItem112,
            this.barButtonItem113,
            this.barButtonItem114,
            this.barButtonItem115,
            this.StripFlipSet,
            this.bbiStripFlipSet,
            this.bbidlStripFilpSet,
            this.bbisashStripFlipSet,
            this.menuItemSquare,
            this.bbiHasGlassFlip,
            this.bciGlassHasFlip,
            this.barButtonItem142,
            this.barSubItem39,
            this.barButtonItem143,
            this.barButtonItem144,
            this.barButtonItem145,
            this.barButtonItem146,
            this.barButtonItem147,
            this.barButtonItem148,
            this.barButtonItem149,
            this.barButtonItem150,
            this.barSubItem40,
            this.barSubItem41,
            this.barButtonItem151,
            this.barButtonItem152,
            this.barButtonItem153,
            this.barButtonItem154,
            this.barButtonItem155,
            this.barButtonItem156,
            this.barButtonItem157,
            this.barButtonItem158,
            this.bbi_SixLeaf_02_11_20_30_41_52,
            this.bbi_SixLeaf_01_10_20_31_41_50,
            this.bbi_SixLeaf_02_11_21_32_42_51_601_702_805,
            this.barButtonItem159,
            this.barButtonItem160,
            this.bbi_doubleLeafLockSetting,
            this.bbi_LeafLockSetting,
            this.barButtonItem165,
            this.bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934,
            this.bbi_ThreeLeaf_00_11_22_330_431,
            this.bbi_SixLeaf_01_11_20_30_41_51,
            this.bbi_SixLeaf_00_11_21_31_41_50,
            this.bbi_SixLeaf_00_11_20_30_41_50,
            this.bbi_FiveLeaf_01_11_20_30_41,
            this.bbi_FiveLeaf_01_10_20_31_41,
            this.bbi_FiveLeaf_01_11_22_32_41,
            this.bbi_FiveLeaf_01_12_22_31_41,
            this.menuCoupleProfiles,
            this.bbiDivBySash,
            this.bbi_SixLeaf_00_11_22_32_41_50_612_713,
            this.bciBilateralSealBottom,
            this.bbi_SixLeaf_00_10_21_31_40_50,
            this.bbi_FourLeaf_00_11_20_31,
            this.bbi_FourLeaf_01_10_21_30,
            this.bbi_SixLeaf_00_11_21_30_40_51_620_723_724,
            this.bbi_SixLeaf_01_10_20_31_41_50_621_722_725,
            this.bbi_FiveLeaf_02_11_20_30_41,
            this.bsiLeafStandardSizes,
            this.bsiStandardDoubleLeafSizes,
            this.bbi_ThreeLeaf_00_11_21_301_402,
            this.bbi_ThreeLeaf_01_11_20_300_401,
            this.bbi_ThreeLeaf_02_13_24_311_402,
            this.bbi_ThreeLeaf_04_13_22_300_411,
            this.bbi_FourLeaf_03_14_25_36_421_512_603,
            this.bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914,
            this.barButtonItem17,
            this.bsiEightSashOpenWay,
            this.bbi_EightLeaf_00_11_20_31_41_50_61_70,
            this.bbi_EightLeaf_00_11_22_33_43_52_61_70,
            this.bbi_SixLeaf_01_11_21_30_40_50_623_724_825,
            this.bsiSevenSashOpenWay,
            this.bbi_SevenLeaf_02_11_21_32_42_51_60,
            this.bbi_ThreeLeaf_01_12_22_301_402,
            this.bbi_ThreeLeaf_02_12_21_300_401,
            this.bbi_FourLeaf_00_10_21_31,
            this.bbiCreateFloatFrame,
            this.barButtonItem18,
            this.barButtonItem19,
            this.barButtonItem21,
            this.barButtonItem22,
            this.barButtonItem28,
            this.barButtonItem30,
            this.bsiScreenSashThree,
            this.barButtonItem31,
            this.barButtonItem32,
            this.barButtonItem33,
            this.barButtonItem34,
            this.barButtonItem35,
            this.barButtonItem43,
            this.barButtonItem45,
            this.barButtonItem46,
            this.barButtonItem47,
            this.bbiFenceHeight,
            this.bbiFoldScreenHandleSetting,
            this.bbiScreenFoldLeafProperty,
            this.bsiLouverSashCount,
            this.barButtonItem55,
            this.barButtonItem56,
            this.barButtonItem57,
            this.bsiLouverSashTwo,
            this.bsiLouverSashThree,
            this.bsiLouverSashFour,
            this.barButtonItem58,
            this.barButtonItem59,
            this.barButtonItem60,
            this.barButtonItem61,
            this.barButtonItem62,
            this.barButtonItem63,
            this.barButtonItem64,
            this.barButtonItem65,
            this.barButtonItem66,
            this.barButtonItem67,
            this.barButtonItem68,
            this.barButtonItem69,
            this.barButtonItem70,
            this.barButtonItem81,
            this.barButtonItem82,
            this.barButtonItem83,
            this.barButtonItem84,
            this.barButtonItem85,
            this.bbiChangeFoldLeafActiveSide,
            this.bbiChangeFoldScreenLeafActiveSide,
            this.bbiChangeFoldLouverActiveSide,
            this.bbiFoldLouverHandleSet,
            this.bbiFoldLouverProperties,
            this.barSubItem1,
            this.barEditItem2,
            this.bsi_move,
            this.bbiFoldSashHandleSet,
            this.barButtonItem87,
            this.bsiLouverSashSix,
            this.barButtonItem88,
            this.barButtonItem89,
            this.bbi_ThreeLeaf_01_10_20_321_422,
            this.bbi_ThreeLeaf_00_10_21_320_421,
            this.bbiSashSetting,
            this.bbi_ThreeLeaf_02_11_22_302,
            this.bbi_FiveLeaf_04_13_22_31_40,
            this.bbi_FiveLeaf_00_11_22_33_44,
            this.bbi_SashLockHandleSetting,
            this.bsiBottomJoinType,
            this.bbiWindowStraightH,
            this.bbiWindowStraight45,
            this.bbiDoorStraightV,
            this.bbiDoorStraightH,
            this.bbiDoorStraight45,
            this.bbiDefaultJoinType,
            this.bbi_SixLeaf_00_11_22_33_44_55,
            this.bbi_SixLeaf_05_14_23_32_41_50,
            this.bbi_EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126,
            this.bsiAuxBarSelect,
            this.bbi_EightLeaf_03_12_21_30_40_51_62_73});
            this.barManager1.MaxItemId = 608;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemGridLookUpEdit1,
            this.repositoryItemTextEdit2});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButtonItem23
            // 
            resources.ApplyResources(this.barButtonItem23, "barButtonItem23");
            this.barButtonItem23.Id = 30;
            this.barButtonItem23.Name = "barButtonItem23";
            this.barButtonItem23.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem24
            // 
            resources.ApplyResources(this.barButtonItem24, "barButtonItem24");
            this.barButtonItem24.Id = 31;
            this.barButtonItem24.Name = "barButtonItem24";
            this.barButtonItem24.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem25
            // 
            resources.ApplyResources(this.barButtonItem25, "barButtonItem25");
            this.barButtonItem25.Id = 32;
            this.barButtonItem25.Name = "barButtonItem25";
            this.barButtonItem25.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DesignRelation_ItemClick);
            // 
            // barSubItem3
            // 
            resources.ApplyResources(this.barSubItem3, "barSubItem3");
            this.barSubItem3.Id = 33;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem39),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem26),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem29),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem27),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem86),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem165),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem17)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barButtonItem39
            // 
            resources.ApplyResources(this.barButtonItem39, "barButtonItem39");
            this.barButtonItem39.Id = 300;
            this.barButtonItem39.Name = "barButtonItem39";
            this.barButtonItem39.Tag = "1";
            this.barButtonItem39.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashLeafCount_ItemClick);
            // 
            // barButtonItem26
            // 
            resources.ApplyResources(this.barButtonItem26, "barButtonItem26");
            this.barButtonItem26.Id = 34;
            this.barButtonItem26.Name = "barButtonItem26";
            this.barButtonItem26.Tag = 2;
            this.barButtonItem26.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashLeafCount_ItemClick);
            // 
            // barButtonItem29
            // 
            resources.ApplyResources(this.barButtonItem29, "barButtonItem29");
            this.barButtonItem29.Id = 37;
            this.barButtonItem29.Name = "barButtonItem29";
            this.barButtonItem29.Tag = 3;
            this.barButtonItem29.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashLeafCount_ItemClick);
            // 
            // barButtonItem27
            // 
            resources.ApplyResources(this.barButtonItem27, "barButtonItem27");
            this.barButtonItem27.Id = 35;
            this.barButtonItem27.Name = "barButtonItem27";
            this.barButtonItem27.Tag = 4;
            this.barButtonItem27.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashLeafCount_ItemClick);
            // 
            // barButtonItem20
            // 
            resources.ApplyResources(this.barButtonItem20, "barButtonItem20");
            this.barButtonItem20.Id = 275;
            this.barButtonItem20.Name = "barButtonItem20";
            this.barButtonItem20.Tag = "5";
            this.barButtonItem20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashLeafCount_ItemClick);
            // 
            // barButtonItem86
            // 
            resources.ApplyResources(this.barButtonItem86, "barButtonItem86");
            this.barButtonItem86.Id = 155;
            this.barButtonItem86.Name = "barButtonItem86";
            this.barButtonItem86.Tag = 6;
            this.barButtonItem86.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashLeafCount_ItemClick);
            // 
            // barButtonItem165
            // 
            resources.ApplyResources(this.barButtonItem165, "barButtonItem165");
            this.barButtonItem165.Id = 493;
            this.barButtonItem165.Name = "barButtonItem165";
            this.barButtonItem165.Tag = "7";
            this.barButtonItem165.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashLeafCount_ItemClick);
            // 
            // barButtonItem17
            // 
            resources.ApplyResources(this.barButtonItem17, "barButtonItem17");
            this.barButtonItem17.Id = 523;
            this.barButtonItem17.Name = "barButtonItem17";
            this.barButtonItem17.Tag = "8";
            this.barButtonItem17.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashLeafCount_ItemClick);
            // 
            // bsiTwoSashOpenWay
            // 
            resources.ApplyResources(this.bsiTwoSashOpenWay, "bsiTwoSashOpenWay");
            this.bsiTwoSashOpenWay.Id = 52;
            this.bsiTwoSashOpenWay.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem5, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem22, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_10_20)});
            this.bsiTwoSashOpenWay.Name = "bsiTwoSashOpenWay";
            this.bsiTwoSashOpenWay.OptionsMultiColumn.LargeImages = DevExpress.Utils.DefaultBoolean.True;
            // 
            // barSubItem5
            // 
            this.barSubItem5.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem5.Glyph")));
            this.barSubItem5.Id = 196;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_00_11),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_00_11_220),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_01_12_201),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_00_11_221),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_01_12_200),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_00_12_211)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // bbi_TwoLeaf_00_11
            // 
            this.bbi_TwoLeaf_00_11.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_00_11.Glyph")));
            this.bbi_TwoLeaf_00_11.Id = 59;
            this.bbi_TwoLeaf_00_11.Name = "bbi_TwoLeaf_00_11";
            this.bbi_TwoLeaf_00_11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_00_11_220
            // 
            this.bbi_TwoLeaf_00_11_220.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_00_11_220.Glyph")));
            this.bbi_TwoLeaf_00_11_220.Id = 86;
            this.bbi_TwoLeaf_00_11_220.Name = "bbi_TwoLeaf_00_11_220";
            this.bbi_TwoLeaf_00_11_220.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_01_12_201
            // 
            this.bbi_TwoLeaf_01_12_201.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_01_12_201.Glyph")));
            this.bbi_TwoLeaf_01_12_201.Id = 85;
            this.bbi_TwoLeaf_01_12_201.Name = "bbi_TwoLeaf_01_12_201";
            this.bbi_TwoLeaf_01_12_201.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_00_11_221
            // 
            this.bbi_TwoLeaf_00_11_221.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_00_11_221.Glyph")));
            this.bbi_TwoLeaf_00_11_221.Id = 198;
            this.bbi_TwoLeaf_00_11_221.Name = "bbi_TwoLeaf_00_11_221";
            this.bbi_TwoLeaf_00_11_221.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_01_12_200
            // 
            this.bbi_TwoLeaf_01_12_200.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_01_12_200.Glyph")));
            this.bbi_TwoLeaf_01_12_200.Id = 199;
            this.bbi_TwoLeaf_01_12_200.Name = "bbi_TwoLeaf_01_12_200";
            this.bbi_TwoLeaf_01_12_200.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_00_12_211
            // 
            this.bbi_TwoLeaf_00_12_211.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_00_12_211.Glyph")));
            this.bbi_TwoLeaf_00_12_211.Id = 262;
            this.bbi_TwoLeaf_00_12_211.Name = "bbi_TwoLeaf_00_12_211";
            this.bbi_TwoLeaf_00_12_211.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // barSubItem22
            // 
            this.barSubItem22.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem22.Glyph")));
            this.barSubItem22.Id = 197;
            this.barSubItem22.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_01_10, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_02_11_200),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_01_10_221),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_02_11_201),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_01_10_220),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_TwoLeaf_02_10_210)});
            this.barSubItem22.Name = "barSubItem22";
            // 
            // bbi_TwoLeaf_01_10
            // 
            this.bbi_TwoLeaf_01_10.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_01_10.Glyph")));
            this.bbi_TwoLeaf_01_10.Id = 60;
            this.bbi_TwoLeaf_01_10.Name = "bbi_TwoLeaf_01_10";
            this.bbi_TwoLeaf_01_10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_02_11_200
            // 
            this.bbi_TwoLeaf_02_11_200.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_02_11_200.Glyph")));
            this.bbi_TwoLeaf_02_11_200.Id = 83;
            this.bbi_TwoLeaf_02_11_200.Name = "bbi_TwoLeaf_02_11_200";
            this.bbi_TwoLeaf_02_11_200.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_01_10_221
            // 
            this.bbi_TwoLeaf_01_10_221.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_01_10_221.Glyph")));
            this.bbi_TwoLeaf_01_10_221.Id = 84;
            this.bbi_TwoLeaf_01_10_221.Name = "bbi_TwoLeaf_01_10_221";
            this.bbi_TwoLeaf_01_10_221.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_02_11_201
            // 
            this.bbi_TwoLeaf_02_11_201.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_02_11_201.Glyph")));
            this.bbi_TwoLeaf_02_11_201.Id = 200;
            this.bbi_TwoLeaf_02_11_201.Name = "bbi_TwoLeaf_02_11_201";
            this.bbi_TwoLeaf_02_11_201.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_01_10_220
            // 
            this.bbi_TwoLeaf_01_10_220.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_01_10_220.Glyph")));
            this.bbi_TwoLeaf_01_10_220.Id = 201;
            this.bbi_TwoLeaf_01_10_220.Name = "bbi_TwoLeaf_01_10_220";
            this.bbi_TwoLeaf_01_10_220.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_02_10_210
            // 
            this.bbi_TwoLeaf_02_10_210.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_02_10_210.Glyph")));
            this.bbi_TwoLeaf_02_10_210.Id = 263;
            this.bbi_TwoLeaf_02_10_210.Name = "bbi_TwoLeaf_02_10_210";
            this.bbi_TwoLeaf_02_10_210.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_TwoLeaf_10_20
            // 
            this.bbi_TwoLeaf_10_20.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_TwoLeaf_10_20.Glyph")));
            this.bbi_TwoLeaf_10_20.Id = 304;
            this.bbi_TwoLeaf_10_20.Name = "bbi_TwoLeaf_10_20";
            this.bbi_TwoLeaf_10_20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_00_11_21_30
            // 
            this.bbi_FourLeaf_00_11_21_30.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_00_11_21_30.Glyph")));
            this.bbi_FourLeaf_00_11_21_30.Id = 61;
            this.bbi_FourLeaf_00_11_21_30.Name = "bbi_FourLeaf_00_11_21_30";
            this.bbi_FourLeaf_00_11_21_30.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_01_10_20_31
            // 
            this.bbi_FourLeaf_01_10_20_31.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_01_10_20_31.Glyph")));
            this.bbi_FourLeaf_01_10_20_31.Id = 62;
            this.bbi_FourLeaf_01_10_20_31.Name = "bbi_FourLeaf_01_10_20_31";
            this.bbi_FourLeaf_01_10_20_31.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bsiFourSashOpenWay
            // 
            resources.ApplyResources(this.bsiFourSashOpenWay, "bsiFourSashOpenWay");
            this.bsiFourSashOpenWay.Id = 63;
            this.bsiFourSashOpenWay.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_00_11_21_30),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_01_10_20_31),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_01_12_22_31_401_502),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_01_10_20_31_421_522),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbi_FourLeaf_00_11_21_30_421_522, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbi_FourLeaf_02_11_21_32_401_502, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_02_10_20_32_411_512),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_00_12_22_30_411_512),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_02_11_21_32_400_503),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbi_FourLeaf_00_11_21_30_420_523, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_00_11_20_31),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_01_10_21_30),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_02_10_20_32_410_513),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_00_11_22_33),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_03_12_21_30),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_03_14_25_36_421_512_603),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_FourLeaf_00_10_21_31)});
            this.bsiFourSashOpenWay.Name = "bsiFourSashOpenWay";
            // 
            // bbi_FourLeaf_01_12_22_31_401_502
            // 
            this.bbi_FourLeaf_01_12_22_31_401_502.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_01_12_22_31_401_502.Glyph")));
            this.bbi_FourLeaf_01_12_22_31_401_502.Id = 81;
            this.bbi_FourLeaf_01_12_22_31_401_502.Name = "bbi_FourLeaf_01_12_22_31_401_502";
            this.bbi_FourLeaf_01_12_22_31_401_502.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_01_10_20_31_421_522
            // 
            this.bbi_FourLeaf_01_10_20_31_421_522.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_01_10_20_31_421_522.Glyph")));
            this.bbi_FourLeaf_01_10_20_31_421_522.Id = 82;
            this.bbi_FourLeaf_01_10_20_31_421_522.Name = "bbi_FourLeaf_01_10_20_31_421_522";
            this.bbi_FourLeaf_01_10_20_31_421_522.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_00_11_21_30_421_522
            // 
            this.bbi_FourLeaf_00_11_21_30_421_522.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_00_11_21_30_421_522.Glyph")));
            this.bbi_FourLeaf_00_11_21_30_421_522.Id = 211;
            this.bbi_FourLeaf_00_11_21_30_421_522.Name = "bbi_FourLeaf_00_11_21_30_421_522";
            this.bbi_FourLeaf_00_11_21_30_421_522.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_02_11_21_32_401_502
            // 
            this.bbi_FourLeaf_02_11_21_32_401_502.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_02_11_21_32_401_502.Glyph")));
            this.bbi_FourLeaf_02_11_21_32_401_502.Id = 212;
            this.bbi_FourLeaf_02_11_21_32_401_502.Name = "bbi_FourLeaf_02_11_21_32_401_502";
            this.bbi_FourLeaf_02_11_21_32_401_502.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_02_10_20_32_411_512
            // 
            this.bbi_FourLeaf_02_10_20_32_411_512.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_02_10_20_32_411_512.Glyph")));
            this.bbi_FourLeaf_02_10_20_32_411_512.Id = 299;
            this.bbi_FourLeaf_02_10_20_32_411_512.Name = "bbi_FourLeaf_02_10_20_32_411_512";
            this.bbi_FourLeaf_02_10_20_32_411_512.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_00_12_22_30_411_512
            // 
            this.bbi_FourLeaf_00_12_22_30_411_512.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_00_12_22_30_411_512.Glyph")));
            this.bbi_FourLeaf_00_12_22_30_411_512.Id = 338;
            this.bbi_FourLeaf_00_12_22_30_411_512.Name = "bbi_FourLeaf_00_12_22_30_411_512";
            this.bbi_FourLeaf_00_12_22_30_411_512.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_02_11_21_32_400_503
            // 
            this.bbi_FourLeaf_02_11_21_32_400_503.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_02_11_21_32_400_503.Glyph")));
            this.bbi_FourLeaf_02_11_21_32_400_503.Id = 342;
            this.bbi_FourLeaf_02_11_21_32_400_503.Name = "bbi_FourLeaf_02_11_21_32_400_503";
            this.bbi_FourLeaf_02_11_21_32_400_503.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_00_11_21_30_420_523
            // 
            this.bbi_FourLeaf_00_11_21_30_420_523.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_00_11_21_30_420_523.Glyph")));
            this.bbi_FourLeaf_00_11_21_30_420_523.Id = 411;
            this.bbi_FourLeaf_00_11_21_30_420_523.Name = "bbi_FourLeaf_00_11_21_30_420_523";
            this.bbi_FourLeaf_00_11_21_30_420_523.Tag = "FourLeaf_00_11_21_30_420_523";
            this.bbi_FourLeaf_00_11_21_30_420_523.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_00_11_20_31
            // 
            this.bbi_FourLeaf_00_11_20_31.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_00_11_20_31.Glyph")));
            this.bbi_FourLeaf_00_11_20_31.Id = 510;
            this.bbi_FourLeaf_00_11_20_31.Name = "bbi_FourLeaf_00_11_20_31";
            this.bbi_FourLeaf_00_11_20_31.Tag = "FourLeaf_00_11_20_31";
            this.bbi_FourLeaf_00_11_20_31.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_01_10_21_30
            // 
            this.bbi_FourLeaf_01_10_21_30.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_01_10_21_30.Glyph")));
            this.bbi_FourLeaf_01_10_21_30.Id = 511;
            this.bbi_FourLeaf_01_10_21_30.Name = "bbi_FourLeaf_01_10_21_30";
            this.bbi_FourLeaf_01_10_21_30.Tag = "FourLeaf_01_10_21_30";
            this.bbi_FourLeaf_01_10_21_30.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_02_10_20_32_410_513
            // 
            this.bbi_FourLeaf_02_10_20_32_410_513.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_02_10_20_32_410_513.Glyph")));
            this.bbi_FourLeaf_02_10_20_32_410_513.Id = 369;
            this.bbi_FourLeaf_02_10_20_32_410_513.Name = "bbi_FourLeaf_02_10_20_32_410_513";
            this.bbi_FourLeaf_02_10_20_32_410_513.Tag = "FourLeaf_02_10_20_32_410_513";
            this.bbi_FourLeaf_02_10_20_32_410_513.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_00_11_22_33
            // 
            this.bbi_FourLeaf_00_11_22_33.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_00_11_22_33.Glyph")));
            this.bbi_FourLeaf_00_11_22_33.Id = 367;
            this.bbi_FourLeaf_00_11_22_33.Name = "bbi_FourLeaf_00_11_22_33";
            this.bbi_FourLeaf_00_11_22_33.Tag = "FourLeaf_00_11_22_33";
            this.bbi_FourLeaf_00_11_22_33.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_03_12_21_30
            // 
            this.bbi_FourLeaf_03_12_21_30.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_03_12_21_30.Glyph")));
            this.bbi_FourLeaf_03_12_21_30.Id = 370;
            this.bbi_FourLeaf_03_12_21_30.Name = "bbi_FourLeaf_03_12_21_30";
            this.bbi_FourLeaf_03_12_21_30.Tag = "FourLeaf_03_12_21_30";
            this.bbi_FourLeaf_03_12_21_30.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_03_14_25_36_421_512_603
            // 
            this.bbi_FourLeaf_03_14_25_36_421_512_603.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_03_14_25_36_421_512_603.Glyph")));
            this.bbi_FourLeaf_03_14_25_36_421_512_603.Id = 521;
            this.bbi_FourLeaf_03_14_25_36_421_512_603.Name = "bbi_FourLeaf_03_14_25_36_421_512_603";
            this.bbi_FourLeaf_03_14_25_36_421_512_603.Tag = "FourLeaf_03_14_25_36_421_512_603";
            this.bbi_FourLeaf_03_14_25_36_421_512_603.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FourLeaf_00_10_21_31
            // 
            this.bbi_FourLeaf_00_10_21_31.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FourLeaf_00_10_21_31.Glyph")));
            this.bbi_FourLeaf_00_10_21_31.Id = 532;
            this.bbi_FourLeaf_00_10_21_31.Name = "bbi_FourLeaf_00_10_21_31";
            this.bbi_FourLeaf_00_10_21_31.Tag = "FourLeaf_00_10_21_31";
            this.bbi_FourLeaf_00_10_21_31.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bsiThreeSashOpenWay
            // 
            resources.ApplyResources(this.bsiThreeSashOpenWay, "bsiThreeSashOpenWay");
            this.bsiThreeSashOpenWay.Id = 65;
            this.bsiThreeSashOpenWay.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsi_threeTrack),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsi_twoTrack),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem19),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem20)});
            this.bsiThreeSashOpenWay.Name = "bsiThreeSashOpenWay";
            // 
            // bsi_threeTrack
            // 
            this.bsi_threeTrack.Glyph = ((System.Drawing.Image)(resources.GetObject("bsi_threeTrack.Glyph")));
            this.bsi_threeTrack.Id = 163;
            this.bsi_threeTrack.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_10_21),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_10_21_320),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_10_21_321),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_10_21_322),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_10_21_320_422),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_02_11_22_300_402),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_02_11_22_302)});
            this.bsi_threeTrack.Name = "bsi_threeTrack";
            // 
            // bbi_ThreeLeaf_01_10_21
            // 
            this.bbi_ThreeLeaf_01_10_21.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_10_21.Glyph")));
            this.bbi_ThreeLeaf_01_10_21.Id = 67;
            this.bbi_ThreeLeaf_01_10_21.Name = "bbi_ThreeLeaf_01_10_21";
            this.bbi_ThreeLeaf_01_10_21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
        }
        #endregion

    }
}
