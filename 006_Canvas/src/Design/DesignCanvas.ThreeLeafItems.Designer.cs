using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Windows.Forms.Layout;
namespace Canvas.Design
{
    public partial class DesignCanvas : CanvasCtrl
    {
        #region 组件设计器生成的代码

        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignCanvas));
            this.bbi_ThreeLeaf_01_10_21_320.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_10_21_320.Glyph")));
            this.bbi_ThreeLeaf_01_10_21_320.Id = 152;
            this.bbi_ThreeLeaf_01_10_21_320.Name = "bbi_ThreeLeaf_01_10_21_320";
            this.bbi_ThreeLeaf_01_10_21_320.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);

            this.bbi_ThreeLeaf_01_10_21_321.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_10_21_321.Glyph")));
            this.bbi_ThreeLeaf_01_10_21_321.Id = 135;
            this.bbi_ThreeLeaf_01_10_21_321.Name = "bbi_ThreeLeaf_01_10_21_321";
            this.bbi_ThreeLeaf_01_10_21_321.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);

            this.bbi_ThreeLeaf_01_10_21_322.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_10_21_322.Glyph")));
            this.bbi_ThreeLeaf_01_10_21_322.Id = 154;
            this.bbi_ThreeLeaf_01_10_21_322.Name = "bbi_ThreeLeaf_01_10_21_322";
            this.bbi_ThreeLeaf_01_10_21_322.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_10_21_320_422.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_10_21_320_422.Glyph")));
            this.bbi_ThreeLeaf_01_10_21_320_422.Id = 190;
            this.bbi_ThreeLeaf_01_10_21_320_422.Name = "bbi_ThreeLeaf_01_10_21_320_422";
            this.bbi_ThreeLeaf_01_10_21_320_422.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_02_11_22_300_402.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_02_11_22_300_402.Glyph")));
            this.bbi_ThreeLeaf_02_11_22_300_402.Id = 160;
            this.bbi_ThreeLeaf_02_11_22_300_402.Name = "bbi_ThreeLeaf_02_11_22_300_402";
            this.bbi_ThreeLeaf_02_11_22_300_402.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_02_11_22_302.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_02_11_22_302.Glyph")));
            this.bbi_ThreeLeaf_02_11_22_302.Id = 592;
            this.bbi_ThreeLeaf_02_11_22_302.Name = "bbi_ThreeLeaf_02_11_22_302";
            this.bbi_ThreeLeaf_02_11_22_302.Tag = "ThreeLeaf_02_11_22_302";
            this.bbi_ThreeLeaf_02_11_22_302.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bsi_twoTrack.Glyph = ((System.Drawing.Image)(resources.GetObject("bsi_twoTrack.Glyph")));
            this.bsi_twoTrack.Id = 162;
            this.bsi_twoTrack.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_20),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_12_21_300),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_12_21_301),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_12_21_302),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbi_ThreeLeaf_00_11_20_320_422, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_20_320),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_20_322)});
            this.bsi_twoTrack.Name = "bsi_twoTrack";
            this.bbi_ThreeLeaf_00_11_20.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_20.Glyph")));
            this.bbi_ThreeLeaf_00_11_20.Id = 66;
            this.bbi_ThreeLeaf_00_11_20.Name = "bbi_ThreeLeaf_00_11_20";
            this.bbi_ThreeLeaf_00_11_20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_12_21_300.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_12_21_300.Glyph")));
            this.bbi_ThreeLeaf_01_12_21_300.Id = 151;
            this.bbi_ThreeLeaf_01_12_21_300.Name = "bbi_ThreeLeaf_01_12_21_300";
            this.bbi_ThreeLeaf_01_12_21_300.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_12_21_301.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_12_21_301.Glyph")));
            this.bbi_ThreeLeaf_01_12_21_301.Id = 134;
            this.bbi_ThreeLeaf_01_12_21_301.Name = "bbi_ThreeLeaf_01_12_21_301";
            this.bbi_ThreeLeaf_01_12_21_301.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_12_21_302.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_12_21_302.Glyph")));
            this.bbi_ThreeLeaf_01_12_21_302.Id = 153;
            this.bbi_ThreeLeaf_01_12_21_302.Name = "bbi_ThreeLeaf_01_12_21_302";
            this.bbi_ThreeLeaf_01_12_21_302.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_20_320_422.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_20_320_422.Glyph")));
            this.bbi_ThreeLeaf_00_11_20_320_422.Id = 189;
            this.bbi_ThreeLeaf_00_11_20_320_422.Name = "bbi_ThreeLeaf_00_11_20_320_422";
            this.bbi_ThreeLeaf_00_11_20_320_422.Tag = "ThreeLeaf_00_11_20_320_422";
            this.bbi_ThreeLeaf_00_11_20_320_422.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_20_320.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_20_320.Glyph")));
            this.bbi_ThreeLeaf_00_11_20_320.Id = 264;
            this.bbi_ThreeLeaf_00_11_20_320.Name = "bbi_ThreeLeaf_00_11_20_320";
            this.bbi_ThreeLeaf_00_11_20_320.Tag = "ThreeLeaf_00_11_20_320";
            this.bbi_ThreeLeaf_00_11_20_320.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_20_322.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_20_322.Glyph")));
            this.bbi_ThreeLeaf_00_11_20_322.Id = 236;
            this.bbi_ThreeLeaf_00_11_20_322.Name = "bbi_ThreeLeaf_00_11_20_322";
            this.bbi_ThreeLeaf_00_11_20_322.Tag = "ThreeLeaf_00_11_20_322";
            this.bbi_ThreeLeaf_00_11_20_322.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.barSubItem19.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem19.Glyph")));
            this.barSubItem19.Id = 164;
            this.barSubItem19.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_02_11_20),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_02_11_20_300),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_02_11_20_322),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_02_11_20_300_422),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_22),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_22_320),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_22_302),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_22_302_420, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_12_23_301_402),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_22_340_431),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_02_11_20_331_442),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_03_12_21_300_401),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbi_ThreeLeaf_00_11_22_330_431, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_02_13_24_311_402),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_04_13_22_300_411)});
            this.barSubItem19.Name = "barSubItem19";
            this.bbi_ThreeLeaf_02_11_20.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_02_11_20.Glyph")));
            this.bbi_ThreeLeaf_02_11_20.Id = 181;
            this.bbi_ThreeLeaf_02_11_20.Name = "bbi_ThreeLeaf_02_11_20";
            this.bbi_ThreeLeaf_02_11_20.Tag = "ThreeLeaf_02_11_20";
            this.bbi_ThreeLeaf_02_11_20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_02_11_20_300.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_02_11_20_300.Glyph")));
            this.bbi_ThreeLeaf_02_11_20_300.Id = 158;
            this.bbi_ThreeLeaf_02_11_20_300.Name = "bbi_ThreeLeaf_02_11_20_300";
            this.bbi_ThreeLeaf_02_11_20_300.Tag = "ThreeLeaf_02_11_20_300";
            this.bbi_ThreeLeaf_02_11_20_300.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_02_11_20_322.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_02_11_20_322.Glyph")));
            this.bbi_ThreeLeaf_02_11_20_322.Id = 159;
            this.bbi_ThreeLeaf_02_11_20_322.Name = "bbi_ThreeLeaf_02_11_20_322";
            this.bbi_ThreeLeaf_02_11_20_322.Tag = "ThreeLeaf_02_11_20_322";
            this.bbi_ThreeLeaf_02_11_20_322.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_02_11_20_300_422.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_02_11_20_300_422.Glyph")));
            this.bbi_ThreeLeaf_02_11_20_300_422.Id = 363;
            this.bbi_ThreeLeaf_02_11_20_300_422.Name = "bbi_ThreeLeaf_02_11_20_300_422";
            this.bbi_ThreeLeaf_02_11_20_300_422.Tag = "ThreeLeaf_02_11_20_300_422";
            this.bbi_ThreeLeaf_02_11_20_300_422.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_22.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_22.Glyph")));
            this.bbi_ThreeLeaf_00_11_22.Id = 182;
            this.bbi_ThreeLeaf_00_11_22.Name = "bbi_ThreeLeaf_00_11_22";
            this.bbi_ThreeLeaf_00_11_22.Tag = "ThreeLeaf_00_11_22";
            this.bbi_ThreeLeaf_00_11_22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_22_320.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_22_320.Glyph")));
            this.bbi_ThreeLeaf_00_11_22_320.Id = 157;
            this.bbi_ThreeLeaf_00_11_22_320.Name = "bbi_ThreeLeaf_00_11_22_320";
            this.bbi_ThreeLeaf_00_11_22_320.Tag = "ThreeLeaf_00_11_22_320";
            this.bbi_ThreeLeaf_00_11_22_320.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_22_302.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_22_302.Glyph")));
            this.bbi_ThreeLeaf_00_11_22_302.Id = 156;
            this.bbi_ThreeLeaf_00_11_22_302.Name = "bbi_ThreeLeaf_00_11_22_302";
            this.bbi_ThreeLeaf_00_11_22_302.Tag = "ThreeLeaf_00_11_22_302";
            this.bbi_ThreeLeaf_00_11_22_302.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_22_302_420.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_22_302_420.Glyph")));
            this.bbi_ThreeLeaf_00_11_22_302_420.Id = 360;
            this.bbi_ThreeLeaf_00_11_22_302_420.Name = "bbi_ThreeLeaf_00_11_22_302_420";
            this.bbi_ThreeLeaf_00_11_22_302_420.Tag = "ThreeLeaf_00_11_22_302_420";
            this.bbi_ThreeLeaf_00_11_22_302_420.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_12_23_301_402.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_12_23_301_402.Glyph")));
            this.bbi_ThreeLeaf_01_12_23_301_402.Id = 362;
            this.bbi_ThreeLeaf_01_12_23_301_402.Name = "bbi_ThreeLeaf_01_12_23_301_402";
            this.bbi_ThreeLeaf_01_12_23_301_402.Tag = "ThreeLeaf_01_12_23_301_402";
            this.bbi_ThreeLeaf_01_12_23_301_402.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_22_340_431.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_22_340_431.Glyph")));
            this.bbi_ThreeLeaf_00_11_22_340_431.Id = 361;
            this.bbi_ThreeLeaf_00_11_22_340_431.Name = "bbi_ThreeLeaf_00_11_22_340_431";
            this.bbi_ThreeLeaf_00_11_22_340_431.Tag = "ThreeLeaf_00_11_22_340_431";
            this.bbi_ThreeLeaf_00_11_22_340_431.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_02_11_20_331_442.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_02_11_20_331_442.Glyph")));
            this.bbi_ThreeLeaf_02_11_20_331_442.Id = 364;
            this.bbi_ThreeLeaf_02_11_20_331_442.Name = "bbi_ThreeLeaf_02_11_20_331_442";
            this.bbi_ThreeLeaf_02_11_20_331_442.Tag = "ThreeLeaf_02_11_20_331_442";
            this.bbi_ThreeLeaf_02_11_20_331_442.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_03_12_21_300_401.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_03_12_21_300_401.Glyph")));
            this.bbi_ThreeLeaf_03_12_21_300_401.Id = 365;
            this.bbi_ThreeLeaf_03_12_21_300_401.Name = "bbi_ThreeLeaf_03_12_21_300_401";
            this.bbi_ThreeLeaf_03_12_21_300_401.Tag = "ThreeLeaf_03_12_21_300_401";
            this.bbi_ThreeLeaf_03_12_21_300_401.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_22_330_431.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_22_330_431.Glyph")));
            this.bbi_ThreeLeaf_00_11_22_330_431.Id = 496;
            this.bbi_ThreeLeaf_00_11_22_330_431.Name = "bbi_ThreeLeaf_00_11_22_330_431";
            this.bbi_ThreeLeaf_00_11_22_330_431.Tag = "ThreeLeaf_00_11_22_330_431";
            this.bbi_ThreeLeaf_00_11_22_330_431.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_02_13_24_311_402.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_02_13_24_311_402.Glyph")));
            this.bbi_ThreeLeaf_02_13_24_311_402.Id = 519;
            this.bbi_ThreeLeaf_02_13_24_311_402.Name = "bbi_ThreeLeaf_02_13_24_311_402";
            this.bbi_ThreeLeaf_02_13_24_311_402.Tag = "ThreeLeaf_02_13_24_311_402";
            this.bbi_ThreeLeaf_02_13_24_311_402.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_04_13_22_300_411.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_04_13_22_300_411.Glyph")));
            this.bbi_ThreeLeaf_04_13_22_300_411.Id = 520;
            this.bbi_ThreeLeaf_04_13_22_300_411.Name = "bbi_ThreeLeaf_04_13_22_300_411";
            this.bbi_ThreeLeaf_04_13_22_300_411.Tag = "ThreeLeaf_04_13_22_300_411";
            this.bbi_ThreeLeaf_04_13_22_300_411.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.barSubItem20.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem20.Glyph")));
            this.barSubItem20.Id = 165;
            this.barSubItem20.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_11_20),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_10_21),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_21),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbi_ThreeLeaf_01_10_20, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_11_20_322),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_11_22_302),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_21_320),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_02_11_21_300, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_11_21_301_402),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_11_20_300_401),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_01_12_22_301_402),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_02_12_21_300_401),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbi_ThreeLeaf_01_10_20_321_422, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ThreeLeaf_00_10_21_320_421)});
            this.barSubItem20.Name = "barSubItem20";
            this.bbi_ThreeLeaf_01_11_20.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_11_20.Glyph")));
            this.bbi_ThreeLeaf_01_11_20.Id = 183;
            this.bbi_ThreeLeaf_01_11_20.Name = "bbi_ThreeLeaf_01_11_20";
            this.bbi_ThreeLeaf_01_11_20.Tag = "ThreeLeaf_01_11_20";
            this.bbi_ThreeLeaf_01_11_20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_10_21.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_10_21.Glyph")));
            this.bbi_ThreeLeaf_00_10_21.Id = 184;
            this.bbi_ThreeLeaf_00_10_21.Name = "bbi_ThreeLeaf_00_10_21";
            this.bbi_ThreeLeaf_00_10_21.Tag = "ThreeLeaf_00_10_21";
            this.bbi_ThreeLeaf_00_10_21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_21.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_21.Glyph")));
            this.bbi_ThreeLeaf_00_11_21.Id = 185;
            this.bbi_ThreeLeaf_00_11_21.Name = "bbi_ThreeLeaf_00_11_21";
            this.bbi_ThreeLeaf_00_11_21.Tag = "ThreeLeaf_00_11_21";
            this.bbi_ThreeLeaf_00_11_21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_10_20.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_10_20.Glyph")));
            this.bbi_ThreeLeaf_01_10_20.Id = 186;
            this.bbi_ThreeLeaf_01_10_20.Name = "bbi_ThreeLeaf_01_10_20";
            this.bbi_ThreeLeaf_01_10_20.Tag = "ThreeLeaf_01_10_20";
            this.bbi_ThreeLeaf_01_10_20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_11_20_322.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_11_20_322.Glyph")));
            this.bbi_ThreeLeaf_01_11_20_322.Id = 166;
            this.bbi_ThreeLeaf_01_11_20_322.Name = "bbi_ThreeLeaf_01_11_20_322";
            this.bbi_ThreeLeaf_01_11_20_322.Tag = "ThreeLeaf_01_11_20_322";
            this.bbi_ThreeLeaf_01_11_20_322.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_11_22_302.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_11_22_302.Glyph")));
            this.bbi_ThreeLeaf_01_11_22_302.Id = 167;
            this.bbi_ThreeLeaf_01_11_22_302.Name = "bbi_ThreeLeaf_01_11_22_302";
            this.bbi_ThreeLeaf_01_11_22_302.Tag = "ThreeLeaf_01_11_22_302";
            this.bbi_ThreeLeaf_01_11_22_302.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_21_320.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_21_320.Glyph")));
            this.bbi_ThreeLeaf_00_11_21_320.Id = 168;
            this.bbi_ThreeLeaf_00_11_21_320.Name = "bbi_ThreeLeaf_00_11_21_320";
            this.bbi_ThreeLeaf_00_11_21_320.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_02_11_21_300.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_02_11_21_300.Glyph")));
            this.bbi_ThreeLeaf_02_11_21_300.Id = 169;
            this.bbi_ThreeLeaf_02_11_21_300.Name = "bbi_ThreeLeaf_02_11_21_300";
            this.bbi_ThreeLeaf_02_11_21_300.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_11_21_301_402.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_11_21_301_402.Glyph")));
            this.bbi_ThreeLeaf_00_11_21_301_402.Id = 517;
            this.bbi_ThreeLeaf_00_11_21_301_402.Name = "bbi_ThreeLeaf_00_11_21_301_402";
            this.bbi_ThreeLeaf_00_11_21_301_402.Tag = "ThreeLeaf_00_11_21_301_402";
            this.bbi_ThreeLeaf_00_11_21_301_402.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_11_20_300_401.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_11_20_300_401.Glyph")));
            this.bbi_ThreeLeaf_01_11_20_300_401.Id = 518;
            this.bbi_ThreeLeaf_01_11_20_300_401.Name = "bbi_ThreeLeaf_01_11_20_300_401";
            this.bbi_ThreeLeaf_01_11_20_300_401.Tag = "ThreeLeaf_01_11_20_300_401";
            this.bbi_ThreeLeaf_01_11_20_300_401.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_12_22_301_402.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_12_22_301_402.Glyph")));
            this.bbi_ThreeLeaf_01_12_22_301_402.Id = 530;
            this.bbi_ThreeLeaf_01_12_22_301_402.Name = "bbi_ThreeLeaf_01_12_22_301_402";
            this.bbi_ThreeLeaf_01_12_22_301_402.Tag = "ThreeLeaf_01_12_22_301_402";
            this.bbi_ThreeLeaf_01_12_22_301_402.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_02_12_21_300_401.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_02_12_21_300_401.Glyph")));
            this.bbi_ThreeLeaf_02_12_21_300_401.Id = 531;
            this.bbi_ThreeLeaf_02_12_21_300_401.Name = "bbi_ThreeLeaf_02_12_21_300_401";
            this.bbi_ThreeLeaf_02_12_21_300_401.Tag = "ThreeLeaf_02_12_21_300_401";
            this.bbi_ThreeLeaf_02_12_21_300_401.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_01_10_20_321_422.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_01_10_20_321_422.Glyph")));
            this.bbi_ThreeLeaf_01_10_20_321_422.Id = 589;
            this.bbi_ThreeLeaf_01_10_20_321_422.Name = "bbi_ThreeLeaf_01_10_20_321_422";
            this.bbi_ThreeLeaf_01_10_20_321_422.Tag = "ThreeLeaf_01_10_20_321_422";
            this.bbi_ThreeLeaf_01_10_20_321_422.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            this.bbi_ThreeLeaf_00_10_21_320_421.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_ThreeLeaf_00_10_21_320_421.Glyph")));
            this.bbi_ThreeLeaf_00_10_21_320_421.Id = 590;
            this.bbi_ThreeLeaf_00_10_21_320_421.Name = "bbi_ThreeLeaf_00_10_21_320_421";
            this.bbi_ThreeLeaf_00_10_21_320_421.Tag = "ThreeLeaf_00_10_21_320_421";
            this.bbi_ThreeLeaf_00_10_21_320_421.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            resources.ApplyResources(this.bsiArcSplit, "bsiArcSplit");
            this.bsiArcSplit.Id = 70;
            this.bsiArcSplit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem37),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem40),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem87),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem42)});
            this.bsiArcSplit.Name = "bsiArcSplit";
            this.bsiArcSplit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            resources.ApplyResources(this.barButtonItem37, "barButtonItem37");
            this.barButtonItem37.Id = 71;
            this.barButtonItem37.Name = "barButtonItem37";
            this.barButtonItem37.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ArcSplit_ItemClick);
            resources.ApplyResources(this.barButtonItem40, "barButtonItem40");
            this.barButtonItem40.Id = 72;
            this.barButtonItem40.Name = "barButtonItem40";
            this.barButtonItem40.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ArcSplit_ItemClick);
            resources.ApplyResources(this.barButtonItem87, "barButtonItem87");
            this.barButtonItem87.Id = 585;
            this.barButtonItem87.Name = "barButtonItem87";
            this.barButtonItem87.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ArcSplit_ItemClick);
            resources.ApplyResources(this.barButtonItem42, "barButtonItem42");
            this.barButtonItem42.Id = 74;
            this.barButtonItem42.Name = "barButtonItem42";
            this.barButtonItem42.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ArcSplit_ItemClick);
            resources.ApplyResources(this.barButtonItem41, "barButtonItem41");
            this.barButtonItem41.Id = 73;
            this.barButtonItem41.Name = "barButtonItem41";
            this.barButtonItem41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ArcSplit_ItemClick);
            resources.ApplyResources(this.bciHasInnerArc, "bciHasInnerArc");
            this.bciHasInnerArc.Id = 75;
            this.bciHasInnerArc.Name = "bciHasInnerArc";
            this.bciHasInnerArc.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bciHasInnerArc.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciHasInnerArc_CheckedChanged);
            resources.ApplyResources(this.bciCenterAlign, "bciCenterAlign");
            this.bciCenterAlign.Id = 78;
            this.bciCenterAlign.Name = "bciCenterAlign";
            this.bciCenterAlign.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciPositionAlign_CheckedChanged);
            resources.ApplyResources(this.barToggleSwitchItem1, "barToggleSwitchItem1");
            this.barToggleSwitchItem1.Id = 89;
            this.barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            resources.ApplyResources(this.bciLeftAlign, "bciLeftAlign");
            this.bciLeftAlign.Id = 90;
            this.bciLeftAlign.Name = "bciLeftAlign";
            this.bciLeftAlign.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciPositionAlign_CheckedChanged);
            resources.ApplyResources(this.bciRightAlign, "bciRightAlign");
            this.bciRightAlign.Id = 91;
            this.bciRightAlign.Name = "bciRightAlign";
            this.bciRightAlign.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciPositionAlign_CheckedChanged);
            resources.ApplyResources(this.barSubItem6, "barSubItem6");
            this.barSubItem6.Id = 92;
            this.barSubItem6.Name = "barSubItem6";
            resources.ApplyResources(this.barSubItem7, "barSubItem7");
            this.barSubItem7.Id = 93;
            this.barSubItem7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem51),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem52),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem53),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem54)});
            this.barSubItem7.Name = "barSubItem7";
            resources.ApplyResources(this.barButtonItem51, "barButtonItem51");
            this.barButtonItem51.Id = 97;
            this.barButtonItem51.Name = "barButtonItem51";
            this.barButtonItem51.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClosedBarJoinType_ItemClick);
            resources.ApplyResources(this.barButtonItem52, "barButtonItem52");
            this.barButtonItem52.Id = 98;
            this.barButtonItem52.Name = "barButtonItem52";
            this.barButtonItem52.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClosedBarJoinType_ItemClick);
            resources.ApplyResources(this.barButtonItem53, "barButtonItem53");
            this.barButtonItem53.Id = 99;
            this.barButtonItem53.Name = "barButtonItem53";
            this.barButtonItem53.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClosedBarJoinType_ItemClick);
            resources.ApplyResources(this.barButtonItem54, "barButtonItem54");
            this.barButtonItem54.Id = 100;
            this.barButtonItem54.Name = "barButtonItem54";
            this.barButtonItem54.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClosedBarJoinType_ItemClick);
            this.barCheckItem1.BindableChecked = true;
            resources.ApplyResources(this.barCheckItem1, "barCheckItem1");
            this.barCheckItem1.Checked = true;
            this.barCheckItem1.Id = 94;
            this.barCheckItem1.Name = "barCheckItem1";
            this.barCheckItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bciHasBead_CheckedChanged);
            resources.ApplyResources(this.barCheckItem2, "barCheckItem2");
            this.barCheckItem2.Id = 95;
            this.barCheckItem2.Name = "barCheckItem2";
            this.barCheckItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bciHasShutter_CheckedChanged);
            resources.ApplyResources(this.barButtonItem50, "barButtonItem50");
            this.barButtonItem50.Id = 96;
            this.barButtonItem50.Name = "barButtonItem50";
            resources.ApplyResources(this.bbiDivGlass, "bbiDivGlass");
            this.bbiDivGlass.Id = 119;
            this.bbiDivGlass.Name = "bbiDivGlass";
            this.bbiDivGlass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDivGlass_ItemClick);
            resources.ApplyResources(this.barButtonItem71, "barButtonItem71");
            this.barButtonItem71.Id = 122;
            this.barButtonItem71.Name = "barButtonItem71";
            this.barButtonItem71.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiChangeSize_ItemClick);
            resources.ApplyResources(this.bciTopAlign, "bciTopAlign");
            this.bciTopAlign.Id = 123;
            this.bciTopAlign.Name = "bciTopAlign";
            this.bciTopAlign.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciPositionAlign_CheckedChanged);
            resources.ApplyResources(this.bciBottomAlign, "bciBottomAlign");
            this.bciBottomAlign.Id = 124;
            this.bciBottomAlign.Name = "bciBottomAlign";
            this.bciBottomAlign.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciPositionAlign_CheckedChanged);        
           
            resources.ApplyResources(this.barCheckItem3, "barCheckItem3");
            this.barCheckItem3.Id = 137;
            this.barCheckItem3.Name = "barCheckItem3";

            resources.ApplyResources(this.barSubItem21, "barSubItem21");
            this.barSubItem21.Id = 171;
            this.barSubItem21.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiHandleHor),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiHandVert)});
            this.barSubItem21.Name = "barSubItem21";
            this.bsiHandleHor.Id = 176;
            this.bsiHandleHor.Name = "bsiHandleHor";
            this.bsiHandVert.Id = 177;
            this.bsiHandVert.Name = "bsiHandVert";
            resources.ApplyResources(this.barButtonItem96, "barButtonItem96");
            this.barButtonItem96.Id = 175;
            this.barButtonItem96.Name = "barButtonItem96";
            this.barButtonItem96.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiHandleSet_ItemClick);
            resources.ApplyResources(this.bbiSashRatio, "bbiSashRatio");
            this.bbiSashRatio.Id = 178;
            this.bbiSashRatio.Name = "bbiSashRatio";
            this.bbiSashRatio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSashRatio_ItemClick);
            resources.ApplyResources(this.bciLinkableArc, "bciLinkableArc");
            this.bciLinkableArc.Id = 187;
            this.bciLinkableArc.Name = "bciLinkableArc";
            this.bciLinkableArc.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciLinkableArc_CheckedChanged);
            resources.ApplyResources(this.bciBilateralSeal, "bciBilateralSeal");
            this.bciBilateralSeal.Id = 188;
            this.bciBilateralSeal.Name = "bciBilateralSeal";
            this.bciBilateralSeal.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciBilateralSeal_CheckedChanged);

            resources.ApplyResources(this.bbiFoldLeafProperties, "bbiFoldLeafProperties");
            this.bbiFoldLeafProperties.Id = 191;
            this.bbiFoldLeafProperties.Name = "bbiFoldLeafProperties";
            this.bbiFoldLeafProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFoldLeafProperties_ItemClick);
            resources.ApplyResources(this.barCheckItem4, "barCheckItem4");
            this.barCheckItem4.Id = 203;
            this.barCheckItem4.Name = "barCheckItem4";
            resources.ApplyResources(this.bciHideBar, "bciHideBar");
            this.bciHideBar.Id = 206;
            this.bciHideBar.Name = "bciHideBar";
            resources.ApplyResources(this.bbiShowAllBars, "bbiShowAllBars");
            this.bbiShowAllBars.Id = 207;
            this.bbiShowAllBars.Name = "bbiShowAllBars";
            resources.ApplyResources(this.barToggleSwitchItem2, "barToggleSwitchItem2");
            this.barToggleSwitchItem2.Id = 209;
            this.barToggleSwitchItem2.Name = "barToggleSwitchItem2";
            resources.ApplyResources(this.bbiScreenSashRatio, "bbiScreenSashRatio");
            this.bbiScreenSashRatio.Id = 213;
            this.bbiScreenSashRatio.Name = "bbiScreenSashRatio";
            this.bbiScreenSashRatio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiScreenSashRatio_ItemClick);
            resources.ApplyResources(this.bsiScreenSashCount, "bsiScreenSashCount");
            this.bsiScreenSashCount.Id = 215;
            this.bsiScreenSashCount.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem125),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem47),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem126)});
            this.bsiScreenSashCount.Name = "bsiScreenSashCount";
            resources.ApplyResources(this.barButtonItem125, "barButtonItem125");
            this.barButtonItem125.Id = 228;
            this.barButtonItem125.Name = "barButtonItem125";
            this.barButtonItem125.Tag = 2;
            this.barButtonItem125.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashLeafCount_ItemClick);
            resources.ApplyResources(this.barButtonItem47, "barButtonItem47");
            this.barButtonItem47.Id = 549;
            this.barButtonItem47.Name = "barButtonItem47";
            this.barButtonItem47.Tag = 3;
            this.barButtonItem47.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashLeafCount_ItemClick);
            resources.ApplyResources(this.barButtonItem126, "barButtonItem126");
            this.barButtonItem126.Id = 229;
            this.barButtonItem126.Name = "barButtonItem126";
            this.barButtonItem126.Tag = 4;
            this.barButtonItem126.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashLeafCount_ItemClick);
            resources.ApplyResources(this.bsiScreenSashTwo, "bsiScreenSashTwo");
            this.bsiScreenSashTwo.Id = 216;
            this.bsiScreenSashTwo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem117, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem127)});
            this.bsiScreenSashTwo.Name = "bsiScreenSashTwo";
            this.barButtonItem117.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem117.Glyph")));
            this.barButtonItem117.Id = 230;
            this.barButtonItem117.Name = "barButtonItem117";
            this.barButtonItem117.Tag = "TwoScreenLeaf_00_11";
            this.barButtonItem117.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            this.barButtonItem127.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem127.Glyph")));
            this.barButtonItem127.Id = 231;
            this.barButtonItem127.Name = "barButtonItem127";
            this.barButtonItem127.Tag = "TwoScreenLeaf_01_10";
            this.barButtonItem127.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            resources.ApplyResources(this.bsiScreenSashFour, "bsiScreenSashFour");
            this.bsiScreenSashFour.Id = 217;
            this.bsiScreenSashFour.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem128, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem129),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem21),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem22),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem28),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem30),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem18),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem19)});
            this.bsiScreenSashFour.Name = "bsiScreenSashFour";
            this.barButtonItem128.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem128.Glyph")));
            this.barButtonItem128.Id = 232;
            this.barButtonItem128.Name = "barButtonItem128";
            this.barButtonItem128.Tag = "FourScreenLeaf_00_11_21_30";
            this.barButtonItem128.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            this.barButtonItem129.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem129.Glyph")));
            this.barButtonItem129.Id = 233;
            this.barButtonItem129.Name = "barButtonItem129";
            this.barButtonItem129.Tag = "FourScreenLeaf_01_10_20_31";
            this.barButtonItem129.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            this.barButtonItem21.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem21.Glyph")));
            this.barButtonItem21.Id = 536;
            this.barButtonItem21.Name = "barButtonItem21";
            this.barButtonItem21.Tag = "FourScreenLeaf_00_10_21_31";
            this.barButtonItem21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            this.barButtonItem22.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem22.Glyph")));
            this.barButtonItem22.Id = 537;
            this.barButtonItem22.Name = "barButtonItem22";
            this.barButtonItem22.Tag = "FourScreenLeaf_01_11_20_30";
            this.barButtonItem22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            this.barButtonItem28.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem28.Glyph")));
            this.barButtonItem28.Id = 538;
            this.barButtonItem28.Name = "barButtonItem28";
            this.barButtonItem28.Tag = "FourScreenLeaf_00_11_20_31";
            this.barButtonItem28.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            this.barButtonItem30.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem30.Glyph")));
            this.barButtonItem30.Id = 539;
            this.barButtonItem30.Name = "barButtonItem30";
            this.barButtonItem30.Tag = "FourScreenLeaf_01_10_21_30";
            this.barButtonItem30.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            this.barButtonItem18.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem18.Glyph")));
            this.barButtonItem18.Id = 534;
            this.barButtonItem18.Name = "barButtonItem18";
            this.barButtonItem18.Tag = "FourScreenLeaf_03_12_21_30";
            this.barButtonItem18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);
            this.barButtonItem19.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem19.Glyph")));
            this.barButtonItem19.Id = 535;
            this.barButtonItem19.Name = "barButtonItem19";
            this.barButtonItem19.Tag = "FourScreenLeaf_00_11_22_33";
            this.barButtonItem19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScreenSashOpenWay_ItemClick);            
            resources.ApplyResources(this.barButtonItem130, "barButtonItem130");
            this.barButtonItem130.Id = 234;      
        }
        #endregion
    }
}
