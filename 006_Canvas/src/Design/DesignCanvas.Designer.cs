namespace Canvas.Design
{
    using DevExpress.XtraBars;
    using System.ComponentModel;

    partial class DesignCanvas
    {
        protected void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Canvas.Design.DesignCanvas));
            this.pmLeafMenu = new DevExpress.XtraBars.PopupMenu();
            this.bsiLeafStandardSizes = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.bsiOutOpen = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiInOpen = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiFixLeaf = new DevExpress.XtraBars.BarButtonItem();
            this.bciHasOuterFrame = new DevExpress.XtraBars.BarCheckItem();
            this.bbi_LeafLockSetting = new DevExpress.XtraBars.BarButtonItem();
            this.bciOutFrameWithAntiTheft = new DevExpress.XtraBars.BarCheckItem();
            this.bciGlassHasFlip = new DevExpress.XtraBars.BarCheckItem();
            this.bciHasDoorBottom = new DevExpress.XtraBars.BarCheckItem();
            this.bbiChangeSize = new DevExpress.XtraBars.BarButtonItem();
            this.bbiHandleSet = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDivLeaf = new DevExpress.XtraBars.BarButtonItem();
            this.bciInnerLeafSetting = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem18 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem74 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem75 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem76 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem77 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem17 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem78 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem79 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem80 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem39 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem40 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem143 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem144 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem145 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem146 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem147 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem148 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem149 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem150 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem41 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem151 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem152 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem153 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem154 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem155 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem156 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem157 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem158 = new DevExpress.XtraBars.BarButtonItem();
            this.bciInnerLeafHasBead = new DevExpress.XtraBars.BarCheckItem();
            this.bbiGridDesign = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStripFlipSet = new DevExpress.XtraBars.BarButtonItem();
            this.mniGlassMakeHole = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem39 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem26 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem29 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem27 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem86 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem165 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiTwoSashOpenWay = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.bbi_TwoLeaf_00_11 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_00_11_220 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_01_12_201 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_00_11_221 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_01_12_200 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_00_12_211 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem22 = new DevExpress.XtraBars.BarSubItem();
            this.bbi_TwoLeaf_01_10 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_02_11_200 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_01_10_221 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_02_11_201 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_01_10_220 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_02_10_210 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_TwoLeaf_10_20 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_00_11_21_30 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_01_10_20_31 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiFourSashOpenWay = new DevExpress.XtraBars.BarSubItem();
            this.bbi_FourLeaf_01_12_22_31_401_502 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_01_10_20_31_421_522 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_00_11_21_30_421_522 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_02_11_21_32_401_502 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_02_10_20_32_411_512 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_00_12_22_30_411_512 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_02_11_21_32_400_503 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_00_11_21_30_420_523 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_00_11_20_31 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_01_10_21_30 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_02_10_20_32_410_513 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_00_11_22_33 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_03_12_21_30 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_03_14_25_36_421_512_603 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FourLeaf_00_10_21_31 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiThreeSashOpenWay = new DevExpress.XtraBars.BarSubItem();
            this.bsi_threeTrack = new DevExpress.XtraBars.BarSubItem();
            this.bbi_ThreeLeaf_01_10_21 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_10_21_320 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_10_21_321 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_10_21_322 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_10_21_320_422 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_02_11_22_300_402 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_02_11_22_302 = new DevExpress.XtraBars.BarButtonItem();
            this.bsi_twoTrack = new DevExpress.XtraBars.BarSubItem();
            this.bbi_ThreeLeaf_00_11_20 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_12_21_300 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_12_21_301 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_12_21_302 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_20_320_422 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_20_320 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_20_322 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem19 = new DevExpress.XtraBars.BarSubItem();
            this.bbi_ThreeLeaf_02_11_20 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_02_11_20_300 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_02_11_20_322 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_02_11_20_300_422 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_22 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_22_320 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_22_302 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_22_302_420 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_12_23_301_402 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_22_340_431 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_02_11_20_331_442 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_03_12_21_300_401 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_22_330_431 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_02_13_24_311_402 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_04_13_22_300_411 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem20 = new DevExpress.XtraBars.BarSubItem();
            this.bbi_ThreeLeaf_01_11_20 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_10_21 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_21 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_10_20 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_11_20_322 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_11_22_302 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_21_320 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_02_11_21_300 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_11_21_301_402 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_11_20_300_401 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_12_22_301_402 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_02_12_21_300_401 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_01_10_20_321_422 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ThreeLeaf_00_10_21_320_421 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiArcSplit = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem37 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem40 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem87 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem42 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem41 = new DevExpress.XtraBars.BarButtonItem();
            this.bciHasInnerArc = new DevExpress.XtraBars.BarCheckItem();
            this.bciCenterAlign = new DevExpress.XtraBars.BarCheckItem();
            this.barToggleSwitchItem1 = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.bciLeftAlign = new DevExpress.XtraBars.BarCheckItem();
            this.bciRightAlign = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem51 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem52 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem53 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem54 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem50 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDivGlass = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem71 = new DevExpress.XtraBars.BarButtonItem();
            this.bciTopAlign = new DevExpress.XtraBars.BarCheckItem();
            this.bciBottomAlign = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem21 = new DevExpress.XtraBars.BarSubItem();
            this.bsiHandleHor = new DevExpress.XtraBars.BarButtonItem();
            this.bsiHandVert = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem96 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSashRatio = new DevExpress.XtraBars.BarButtonItem();
            this.bciLinkableArc = new DevExpress.XtraBars.BarCheckItem();
            this.bciBilateralSeal = new DevExpress.XtraBars.BarCheckItem();
            this.bbiFoldLeafProperties = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem4 = new DevExpress.XtraBars.BarCheckItem();
            this.bciHideBar = new DevExpress.XtraBars.BarCheckItem();
            this.bbiShowAllBars = new DevExpress.XtraBars.BarButtonItem();
            this.barToggleSwitchItem2 = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.bbiScreenSashRatio = new DevExpress.XtraBars.BarButtonItem();
            this.bsiScreenSashCount = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem125 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem47 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem126 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiScreenSashTwo = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem117 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem127 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiScreenSashFour = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem128 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem129 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem28 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem30 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem130 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiHookSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem132 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem133 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem134 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSquareBarConf = new DevExpress.XtraBars.BarButtonItem();
            this.bsiSquareBarJoinType = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem135 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem136 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem137 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem138 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiFiveSashOpenWay = new DevExpress.XtraBars.BarSubItem();
            this.bbi_FiveLeaf_01_11_20_30_41_522_623 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FiveLeaf_01_10_20_31_41_521_622 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FiveLeaf_01_11_22_32_41_502_603 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FiveLeaf_01_12_22_31_41_501_602 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FiveLeaf_01_11_20_30_41 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FiveLeaf_01_10_20_31_41 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FiveLeaf_01_11_22_32_41 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FiveLeaf_01_12_22_31_41 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FiveLeaf_02_11_20_30_41 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FiveLeaf_04_13_22_31_40 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_FiveLeaf_00_11_22_33_44 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiSixSashOpenWay = new DevExpress.XtraBars.BarSubItem();
            this.bbi_SixLeaf_01_11_20_30_41_51_622_723 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_00_11_22_32_41_50 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_00_11_23_33_41_50_622_723 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_01_10_21_31_40_51 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_01_11_22_32_41_51_602_703 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_00_11_21_30_40_51_620_723_824 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_02_11_21_32_42_51_600_703_804 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_01_10_20_31_41_50_621_722_825 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_01_12_22_31_41_52_601_702_805 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_01_10_21_31_40_51_621_724 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_00_11_22_32_41_50_602_703 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_02_11_20_30_41_52_622_723 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_02_11_20_30_41_52 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_01_10_20_31_41_50 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_02_11_21_32_42_51_601_702_805 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_01_11_20_30_41_51 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_00_11_21_31_41_50 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_00_11_20_30_41_50 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_00_11_22_32_41_50_612_713 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_00_10_21_31_40_50 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_01_11_21_30_40_50_623_724_825 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_00_11_22_33_44_55 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_05_14_23_32_41_50 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSashEqualize = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem24 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem36 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem38 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem108 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenInner = new DevExpress.XtraBars.BarCheckItem();
            this.bsiOneSashOpenWay = new DevExpress.XtraBars.BarSubItem();
            this.bbi_OneLeaf_00 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_OneLeaf_10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem44 = new DevExpress.XtraBars.BarButtonItem();
            this.bciNoneContainer = new DevExpress.XtraBars.BarCheckItem();
            this.bbiDivGlassGroup = new DevExpress.XtraBars.BarSubItem();
            this.bbiDivGlassRatio = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDivGlassAuto = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDivBySash = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem48 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem49 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem26 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem72 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem73 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiHandleShape = new DevExpress.XtraBars.BarButtonItem();
            this.barMdiChildrenListItem1 = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.barCheckItem5 = new DevExpress.XtraBars.BarCheckItem();
            this.bbiChangeSizeGlass = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAuxFrame = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_alignment = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEditWallContainer = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFoldHandleSet = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem90 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem90 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem31 = new DevExpress.XtraBars.BarSubItem();
            this.bbi_00_12_22_30_411_512 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem32 = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItem6 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem7 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem8 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem94 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem34 = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItem13 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem14 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem15 = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem35 = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItem16 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem17 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem18 = new DevExpress.XtraBars.BarCheckItem();
            this.bbiSeparator = new DevExpress.XtraBars.BarButtonItem();
            this.btiSingleDoor = new DevExpress.XtraBars.BarButtonItem();
            this.bciSingleDoor = new DevExpress.XtraBars.BarCheckItem();
            this.bbiGridDoubleLeaf = new DevExpress.XtraBars.BarButtonItem();
            this.bbiGridSash = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFenceCount = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.bbiCanOpenFence = new DevExpress.XtraBars.BarCheckItem();
            this.bbiSquareBarSelect = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bbiFenceHasFrame = new DevExpress.XtraBars.BarButtonItem();
            this.bciFenceHasFrame = new DevExpress.XtraBars.BarCheckItem();
            this.bbi_ToGroundHeight = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSashLockAndHandle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem111 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem38 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem112 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem113 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem114 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem115 = new DevExpress.XtraBars.BarButtonItem();
            this.StripFlipSet = new DevExpress.XtraBars.BarButtonItem();
            this.bbidlStripFilpSet = new DevExpress.XtraBars.BarButtonItem();
            this.bbisashStripFlipSet = new DevExpress.XtraBars.BarButtonItem();
            this.menuItemSquare = new DevExpress.XtraBars.BarSubItem();
            this.bbiHasGlassFlip = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem142 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem159 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem160 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_doubleLeafLockSetting = new DevExpress.XtraBars.BarButtonItem();
            this.menuCoupleProfiles = new DevExpress.XtraBars.BarSubItem();
            this.bciBilateralSealBottom = new DevExpress.XtraBars.BarCheckItem();
            this.bbi_SixLeaf_00_11_21_30_40_51_620_723_724 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SixLeaf_01_10_20_31_41_50_621_722_725 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiStandardDoubleLeafSizes = new DevExpress.XtraBars.BarSubItem();
            this.bsiEightSashOpenWay = new DevExpress.XtraBars.BarSubItem();
            this.bbi_EightLeaf_00_11_20_31_41_50_61_70 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_EightLeaf_00_11_22_33_43_52_61_70 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiSevenSashOpenWay = new DevExpress.XtraBars.BarSubItem();
            this.bbi_SevenLeaf_02_11_21_32_42_51_60 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCreateFloatFrame = new DevExpress.XtraBars.BarButtonItem();
            this.bsiScreenSashThree = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem31 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem32 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem43 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem33 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem45 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem46 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem34 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem35 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFenceHeight = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFoldScreenHandleSetting = new DevExpress.XtraBars.BarButtonItem();
            this.bbiScreenFoldLeafProperty = new DevExpress.XtraBars.BarButtonItem();
            this.bsiLouverSashCount = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem55 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem56 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem57 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem89 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiLouverSashTwo = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem58 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem59 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiLouverSashThree = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem60 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem61 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem62 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem63 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem64 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem65 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem66 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem67 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiLouverSashFour = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem68 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem69 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem70 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem81 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem82 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem83 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem84 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem85 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiChangeFoldLeafActiveSide = new DevExpress.XtraBars.BarButtonItem();
            this.bbiChangeFoldScreenLeafActiveSide = new DevExpress.XtraBars.BarButtonItem();
            this.bbiChangeFoldLouverActiveSide = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFoldLouverHandleSet = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFoldLouverProperties = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.bsi_move = new DevExpress.XtraBars.BarSubItem();
            this.bbiFoldSashHandleSet = new DevExpress.XtraBars.BarButtonItem();
            this.bsiLouverSashSix = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem88 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSashSetting = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_SashLockHandleSetting = new DevExpress.XtraBars.BarButtonItem();
            this.bsiBottomJoinType = new DevExpress.XtraBars.BarSubItem();
            this.bbiDefaultJoinType = new DevExpress.XtraBars.BarButtonItem();
            this.bbiWindowStraightH = new DevExpress.XtraBars.BarButtonItem();
            this.bbiWindowStraight45 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDoorStraightV = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDoorStraightH = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDoorStraight45 = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiAuxBarSelect = new DevExpress.XtraBars.BarSubItem();
            this.bciSingleDoorSet = new DevExpress.XtraBars.BarButtonItem();
            this.pmWallContainerMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmGlassMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmSashMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmFrameMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmMullionMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmDoubleLeafMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmFoldLeafMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmScreenSashMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmCoupleMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmVScreenSashMenu = new DevExpress.XtraBars.PopupMenu();
            this.popupFenceMenu = new DevExpress.XtraBars.PopupMenu();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection();
            this.imageCollection3 = new DevExpress.Utils.ImageCollection();
            this.pmFoldScreenLeafMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmLouverSashMenu = new DevExpress.XtraBars.PopupMenu();
            this.pmFoldLouverMenu = new DevExpress.XtraBars.PopupMenu();
            this.popSquareBarMenu = new DevExpress.XtraBars.PopupMenu();
            this.bbi_EightLeaf_03_12_21_30_40_51_62_73 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.pmLeafMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmWallContainerMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGlassMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSashMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFrameMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMullionMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDoubleLeafMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFoldLeafMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmScreenSashMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmCoupleMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmVScreenSashMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFenceMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFoldScreenLeafMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLouverSashMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFoldLouverMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSquareBarMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pmLeafMenu
            // 
            this.pmLeafMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiLeafStandardSizes),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barSubItem2, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciHasOuterFrame),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_LeafLockSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciOutFrameWithAntiTheft),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciGlassHasFlip),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciHasDoorBottom),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiChangeSize),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiHandleSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDivLeaf),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciInnerLeafSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiGridDesign),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiStripFlipSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.mniGlassMakeHole)});
            this.pmLeafMenu.Manager = this.barManager1;
            this.pmLeafMenu.Name = "pmLeafMenu";
            // 
            // bsiLeafStandardSizes
            // 
            resources.ApplyResources(this.bsiLeafStandardSizes, "bsiLeafStandardSizes");
            this.bsiLeafStandardSizes.Id = 508;
            this.bsiLeafStandardSizes.Name = "bsiLeafStandardSizes";
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 32;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiOutOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiInOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiFixLeaf)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // bsiOutOpen
            // 
            resources.ApplyResources(this.bsiOutOpen, "bsiOutOpen");
            this.bsiOutOpen.Id = 42;
            this.bsiOutOpen.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem13),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem14)});
            this.bsiOutOpen.Name = "bsiOutOpen";
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.ImageIndex = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 8;
            this.barButtonItem2.ImageIndex = 0;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem5
            // 
            resources.ApplyResources(this.barButtonItem5, "barButtonItem5");
            this.barButtonItem5.Id = 11;
            this.barButtonItem5.ImageIndex = 4;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem6
            // 
            resources.ApplyResources(this.barButtonItem6, "barButtonItem6");
            this.barButtonItem6.Id = 12;
            this.barButtonItem6.ImageIndex = 5;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem9
            // 
            resources.ApplyResources(this.barButtonItem9, "barButtonItem9");
            this.barButtonItem9.Id = 15;
            this.barButtonItem9.ImageIndex = 9;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem10
            // 
            resources.ApplyResources(this.barButtonItem10, "barButtonItem10");
            this.barButtonItem10.Id = 16;
            this.barButtonItem10.ImageIndex = 8;
            this.barButtonItem10.Name = "barButtonItem10";
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem13
            // 
            resources.ApplyResources(this.barButtonItem13, "barButtonItem13");
            this.barButtonItem13.Id = 19;
            this.barButtonItem13.ImageIndex = 13;
            this.barButtonItem13.Name = "barButtonItem13";
            this.barButtonItem13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem14
            // 
            resources.ApplyResources(this.barButtonItem14, "barButtonItem14");
            this.barButtonItem14.Id = 20;
            this.barButtonItem14.ImageIndex = 12;
            this.barButtonItem14.Name = "barButtonItem14";
            this.barButtonItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // bsiInOpen
            // 
            resources.ApplyResources(this.bsiInOpen, "bsiInOpen");
            this.bsiInOpen.Id = 41;
            this.bsiInOpen.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem12),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem15),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem16)});
            this.bsiInOpen.Name = "bsiInOpen";
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 9;
            this.barButtonItem3.ImageIndex = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem4
            // 
            resources.ApplyResources(this.barButtonItem4, "barButtonItem4");
            this.barButtonItem4.Id = 10;
            this.barButtonItem4.ImageIndex = 2;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem7
            // 
            resources.ApplyResources(this.barButtonItem7, "barButtonItem7");
            this.barButtonItem7.Id = 13;
            this.barButtonItem7.ImageIndex = 6;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem8
            // 
            resources.ApplyResources(this.barButtonItem8, "barButtonItem8");
            this.barButtonItem8.Id = 14;
            this.barButtonItem8.ImageIndex = 7;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem11
            // 
            resources.ApplyResources(this.barButtonItem11, "barButtonItem11");
            this.barButtonItem11.Id = 17;
            this.barButtonItem11.ImageIndex = 11;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem12
            // 
            resources.ApplyResources(this.barButtonItem12, "barButtonItem12");
            this.barButtonItem12.Id = 18;
            this.barButtonItem12.ImageIndex = 10;
            this.barButtonItem12.Name = "barButtonItem12";
            this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem15
            // 
            resources.ApplyResources(this.barButtonItem15, "barButtonItem15");
            this.barButtonItem15.Id = 21;
            this.barButtonItem15.ImageIndex = 15;
            this.barButtonItem15.Name = "barButtonItem15";
            this.barButtonItem15.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // barButtonItem16
            // 
            resources.ApplyResources(this.barButtonItem16, "barButtonItem16");
            this.barButtonItem16.Id = 22;
            this.barButtonItem16.ImageIndex = 14;
            this.barButtonItem16.Name = "barButtonItem16";
            this.barButtonItem16.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // bsiFixLeaf
            // 
            resources.ApplyResources(this.bsiFixLeaf, "bsiFixLeaf");
            this.bsiFixLeaf.Id = 298;
            this.bsiFixLeaf.Name = "bsiFixLeaf";
            this.bsiFixLeaf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);
            // 
            // bciHasOuterFrame
            // 
            resources.ApplyResources(this.bciHasOuterFrame, "bciHasOuterFrame");
            this.bciHasOuterFrame.Id = 88;
            this.bciHasOuterFrame.Name = "bciHasOuterFrame";
            this.bciHasOuterFrame.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciHasOuterFrame_CheckedChanged);
            // 
            // bbi_LeafLockSetting
            // 
            resources.ApplyResources(this.bbi_LeafLockSetting, "bbi_LeafLockSetting");
            this.bbi_LeafLockSetting.Id = 492;
            this.bbi_LeafLockSetting.Name = "bbi_LeafLockSetting";
            this.bbi_LeafLockSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_LeafLockSetting_ItemClick);
            // 
            // bciOutFrameWithAntiTheft
            // 
            resources.ApplyResources(this.bciOutFrameWithAntiTheft, "bciOutFrameWithAntiTheft");
            this.bciOutFrameWithAntiTheft.Id = 291;
            this.bciOutFrameWithAntiTheft.Name = "bciOutFrameWithAntiTheft";
            this.bciOutFrameWithAntiTheft.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciOutFrameWithAntiTheft_CheckedChanged);
            // 
            // bciGlassHasFlip
            // 
            resources.ApplyResources(this.bciGlassHasFlip, "bciGlassHasFlip");
            this.bciGlassHasFlip.Id = 461;
            this.bciGlassHasFlip.Name = "bciGlassHasFlip";
            this.bciGlassHasFlip.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciGlassHasFlip_CheckedChanged);
            // 
            // bciHasDoorBottom
            // 
            resources.ApplyResources(this.bciHasDoorBottom, "bciHasDoorBottom");
            this.bciHasDoorBottom.Id = 180;
            this.bciHasDoorBottom.Name = "bciHasDoorBottom";
            this.bciHasDoorBottom.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciHasDoorBottom_CheckedChanged);
            // 
            // bbiChangeSize
            // 
            resources.ApplyResources(this.bbiChangeSize, "bbiChangeSize");
            this.bbiChangeSize.Id = 121;
            this.bbiChangeSize.Name = "bbiChangeSize";
            this.bbiChangeSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiChangeSize_ItemClick);
            // 
            // bbiHandleSet
            // 
            resources.ApplyResources(this.bbiHandleSet, "bbiHandleSet");
            this.bbiHandleSet.Id = 174;
            this.bbiHandleSet.Name = "bbiHandleSet";
            this.bbiHandleSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiHandleSet_ItemClick);
            // 
            // bbiDivLeaf
            // 
            resources.ApplyResources(this.bbiDivLeaf, "bbiDivLeaf");
            this.bbiDivLeaf.Id = 150;
            this.bbiDivLeaf.Name = "bbiDivLeaf";
            this.bbiDivLeaf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDivLeaf_ItemClick);
            // 
            // bciInnerLeafSetting
            // 
            resources.ApplyResources(this.bciInnerLeafSetting, "bciInnerLeafSetting");
            this.bciInnerLeafSetting.Id = 136;
            this.bciInnerLeafSetting.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem18),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem17),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem39),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciInnerLeafHasBead)});
            this.bciInnerLeafSetting.Name = "bciInnerLeafSetting";
            // 
            // barSubItem18
            // 
            resources.ApplyResources(this.barSubItem18, "barSubItem18");
            this.barSubItem18.Id = 138;
            this.barSubItem18.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem74),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem75),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem76),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem77)});
            this.barSubItem18.Name = "barSubItem18";
            // 
            // barButtonItem74
            // 
            resources.ApplyResources(this.barButtonItem74, "barButtonItem74");
            this.barButtonItem74.Id = 140;
            this.barButtonItem74.Name = "barButtonItem74";
            this.barButtonItem74.Tag = "Straight45";
            this.barButtonItem74.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InnerLeafJoinType_ItemClick);
            // 
            // barButtonItem75
            // 
            resources.ApplyResources(this.barButtonItem75, "barButtonItem75");
            this.barButtonItem75.Id = 141;
            this.barButtonItem75.Name = "barButtonItem75";
            this.barButtonItem75.Tag = "StraightV";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
