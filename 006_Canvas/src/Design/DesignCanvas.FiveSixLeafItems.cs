/*
 * Sets up DevExpress menu items with resources, Ids, names, Tags and click handlers.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;



using DevExpress.XtraBars;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Canvas.Design {
    public partial class DesignCanvas : CanvasCtrl {
        /// <summary>
        /// Many items share one click handler and differ only in their Tag.
        /// </summary>
        private void InitializeComponentPart4() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Canvas.Design.DesignCanvas));
            #region 窗尺寸设定
            #region 横框
            barButtonItem130.Name = "barButtonItem130";
            //
            // bbiHookSetting
            //
            resources.ApplyResources(bbiHookSetting, "bbiHookSetting");
            bbiHookSetting.Id = 237;
            bbiHookSetting.Name = "bbiHookSetting";
            bbiHookSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiHookSetting_ItemClick);
            //
            // barButtonItem132
            //
            resources.ApplyResources(barButtonItem132, "barButtonItem132");
            barButtonItem132.Id = 239;
            barButtonItem132.Name = "barButtonItem132";
            barButtonItem132.Tag = "0";

            barButtonItem132.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ScreenLeafHorizontalBarCountSetting_ItemClick);
            //
            // barButtonItem133
            //
            resources.ApplyResources(barButtonItem133, "barButtonItem133");
            barButtonItem133.Id = 240;
            barButtonItem133.Name = "barButtonItem133";
            barButtonItem133.Tag = "1";

            barButtonItem133.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ScreenLeafHorizontalBarCountSetting_ItemClick);
            //
            // barButtonItem134
            //
            resources.ApplyResources(barButtonItem134, "barButtonItem134");
            barButtonItem134.Id = 241;
            barButtonItem134.Name = "barButtonItem134";
            barButtonItem134.Tag = "2";

            barButtonItem134.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ScreenLeafHorizontalBarCountSetting_ItemClick);
            #endregion
            #region 竖框
            //
            // bbiSquareBarConf
            //
            resources.ApplyResources(bbiSquareBarConf, "bbiSquareBarConf");
            bbiSquareBarConf.Id = 242;
            bbiSquareBarConf.Name = "bbiSquareBarConf";

            bbiSquareBarConf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiSquareBarConf_ItemClick);

            //
            // bsiSquareBarJoinType
            //
            resources.ApplyResources(bsiSquareBarJoinType, "bsiSquareBarJoinType");
            bsiSquareBarJoinType.Id = 250;
            bsiSquareBarJoinType.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem135),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem136),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem137),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem138)});
            bsiSquareBarJoinType.Name = "bsiSquareBarJoinType";
            //
            // barButtonItem135
            //
            resources.ApplyResources(barButtonItem135, "barButtonItem135");
            barButtonItem135.Id = 251;
            barButtonItem135.Name = "barButtonItem135";
            barButtonItem135.Tag = "Straight45";

            barButtonItem135.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(SquareBarJoinType_ItemClick);
            //
            // barButtonItem136
            //
            resources.ApplyResources(barButtonItem136, "barButtonItem136");
            barButtonItem136.Id = 252;
            barButtonItem136.Name = "barButtonItem136";
            barButtonItem136.Tag = "StraightV";

            barButtonItem136.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(SquareBarJoinType_ItemClick);
            //
            // barButtonItem137
            //
            resources.ApplyResources(barButtonItem137, "barButtonItem137");
            barButtonItem137.Id = 253;
            barButtonItem137.Name = "barButtonItem137";
            barButtonItem137.Tag = "StraightH";

            barButtonItem137.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(SquareBarJoinType_ItemClick);
            //
            // barButtonItem138
            //
            resources.ApplyResources(barButtonItem138, "barButtonItem138");
            barButtonItem138.Id = 254;
            barButtonItem138.Name = "barButtonItem138";
            barButtonItem138.Tag = "StraightV45";

            barButtonItem138.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(SquareBarJoinType_ItemClick);
            #endregion
            #endregion
            #region 五分中挺
            resources.ApplyResources(bsiFiveSashOpenWay, "bsiFiveSashOpenWay");
            bsiFiveSashOpenWay.Id = 270;

            var barPersistInfo = bsiFiveSashOpenWay.LinksPersistInfo;
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_01_11_20_30_41_522_623));
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_01_10_20_31_41_521_622));
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_01_11_22_32_41_502_603));
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_01_12_22_31_41_501_602));
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_01_11_20_30_41));
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_01_10_20_31_41));
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_01_11_22_32_41));
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_01_12_22_31_41));
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_02_11_20_30_41));
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_04_13_22_31_40));
            barPersistInfo.Add(new LinkPersistInfo(bbi_FiveLeaf_00_11_22_33_44));

            bsiFiveSashOpenWay.Name = "bsiFiveSashOpenWay";

            this.bbi_FiveLeaf_01_11_20_30_41_522_623.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_01_11_20_30_41_522_623.Glyph")));
            this.bbi_FiveLeaf_01_11_20_30_41_522_623.Id = 272;
            this.bbi_FiveLeaf_01_11_20_30_41_522_623.Name = "bbi_FiveLeaf_01_11_20_30_41_522_623";
            this.bbi_FiveLeaf_01_11_20_30_41_522_623.Tag = "FiveLeaf_01_11_20_30_41_522_623";
            this.bbi_FiveLeaf_01_11_20_30_41_522_623.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FiveLeaf_01_10_20_31_41_521_622
            // 
            this.bbi_FiveLeaf_01_10_20_31_41_521_622.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_01_10_20_31_41_521_622.Glyph")));
            this.bbi_FiveLeaf_01_10_20_31_41_521_622.Id = 273;
            this.bbi_FiveLeaf_01_10_20_31_41_521_622.Name = "bbi_FiveLeaf_01_10_20_31_41_521_622";
            this.bbi_FiveLeaf_01_10_20_31_41_521_622.Tag = "FiveLeaf_01_10_20_31_41_521_622";
            this.bbi_FiveLeaf_01_10_20_31_41_521_622.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FiveLeaf_01_11_22_32_41_502_603
            // 
            this.bbi_FiveLeaf_01_11_22_32_41_502_603.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_01_11_22_32_41_502_603.Glyph")));
            this.bbi_FiveLeaf_01_11_22_32_41_502_603.Id = 402;
            this.bbi_FiveLeaf_01_11_22_32_41_502_603.Name = "bbi_FiveLeaf_01_11_22_32_41_502_603";
            this.bbi_FiveLeaf_01_11_22_32_41_502_603.Tag = "FiveLeaf_01_11_22_32_41_502_603";
            this.bbi_FiveLeaf_01_11_22_32_41_502_603.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FiveLeaf_01_12_22_31_41_501_602
            // 
            this.bbi_FiveLeaf_01_12_22_31_41_501_602.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_01_12_22_31_41_501_602.Glyph")));
            this.bbi_FiveLeaf_01_12_22_31_41_501_602.Id = 403;
            this.bbi_FiveLeaf_01_12_22_31_41_501_602.Name = "bbi_FiveLeaf_01_12_22_31_41_501_602";
            this.bbi_FiveLeaf_01_12_22_31_41_501_602.Tag = "FiveLeaf_01_12_22_31_41_501_602";
            this.bbi_FiveLeaf_01_12_22_31_41_501_602.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FiveLeaf_01_11_20_30_41
            // 
            this.bbi_FiveLeaf_01_11_20_30_41.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_01_11_20_30_41.Glyph")));
            this.bbi_FiveLeaf_01_11_20_30_41.Id = 500;
            this.bbi_FiveLeaf_01_11_20_30_41.Name = "bbi_FiveLeaf_01_11_20_30_41";
            this.bbi_FiveLeaf_01_11_20_30_41.Tag = "FiveLeaf_01_11_20_30_41";
            this.bbi_FiveLeaf_01_11_20_30_41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FiveLeaf_01_10_20_31_41
            // 
            this.bbi_FiveLeaf_01_10_20_31_41.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_01_10_20_31_41.Glyph")));
            this.bbi_FiveLeaf_01_10_20_31_41.Id = 501;
            this.bbi_FiveLeaf_01_10_20_31_41.Name = "bbi_FiveLeaf_01_10_20_31_41";
            this.bbi_FiveLeaf_01_10_20_31_41.Tag = "FiveLeaf_01_10_20_31_41";
            this.bbi_FiveLeaf_01_10_20_31_41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FiveLeaf_01_11_22_32_41
            // 
            this.bbi_FiveLeaf_01_11_22_32_41.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_01_11_22_32_41.Glyph")));
            this.bbi_FiveLeaf_01_11_22_32_41.Id = 502;
            this.bbi_FiveLeaf_01_11_22_32_41.Name = "bbi_FiveLeaf_01_11_22_32_41";
            this.bbi_FiveLeaf_01_11_22_32_41.Tag = "FiveLeaf_01_11_22_32_41";
            this.bbi_FiveLeaf_01_11_22_32_41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FiveLeaf_01_12_22_31_41
            // 
            this.bbi_FiveLeaf_01_12_22_31_41.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_01_12_22_31_41.Glyph")));
            this.bbi_FiveLeaf_01_12_22_31_41.Id = 503;
            this.bbi_FiveLeaf_01_12_22_31_41.Name = "bbi_FiveLeaf_01_12_22_31_41";
            this.bbi_FiveLeaf_01_12_22_31_41.Tag = "FiveLeaf_01_12_22_31_41";
            this.bbi_FiveLeaf_01_12_22_31_41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FiveLeaf_02_11_20_30_41
            // 
            this.bbi_FiveLeaf_02_11_20_30_41.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_02_11_20_30_41.Glyph")));
            this.bbi_FiveLeaf_02_11_20_30_41.Id = 514;
            this.bbi_FiveLeaf_02_11_20_30_41.Name = "bbi_FiveLeaf_02_11_20_30_41";
            this.bbi_FiveLeaf_02_11_20_30_41.Tag = "FiveLeaf_02_11_20_30_41";
            this.bbi_FiveLeaf_02_11_20_30_41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FiveLeaf_04_13_22_31_40
            // 
            this.bbi_FiveLeaf_04_13_22_31_40.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_04_13_22_31_40.Glyph")));
            this.bbi_FiveLeaf_04_13_22_31_40.Id = 593;
            this.bbi_FiveLeaf_04_13_22_31_40.Name = "bbi_FiveLeaf_04_13_22_31_40";
            this.bbi_FiveLeaf_04_13_22_31_40.Tag = "FiveLeaf_04_13_22_31_40";
            this.bbi_FiveLeaf_04_13_22_31_40.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_FiveLeaf_00_11_22_33_44
            // 
            this.bbi_FiveLeaf_00_11_22_33_44.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_FiveLeaf_00_11_22_33_44.Glyph")));
            this.bbi_FiveLeaf_00_11_22_33_44.Id = 594;
            this.bbi_FiveLeaf_00_11_22_33_44.Name = "bbi_FiveLeaf_00_11_22_33_44";
            this.bbi_FiveLeaf_00_11_22_33_44.Tag = "FiveLeaf_00_11_22_33_44";
            this.bbi_FiveLeaf_00_11_22_33_44.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            #endregion
            #region 六分中挺
            //bsiSixSashOpenWay
            #region 
            bsiSixSashOpenWay.Caption = resources.GetString("bsiSixSashOpenWay.Caption");
            resources.ApplyResources(bsiSixSashOpenWay, "bsiSixSashOpenWay");
            bsiSixSashOpenWay.Id = 271;
            var barPersistInfo2 = bsiSixSashOpenWay.LinksPersistInfo;
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_01_11_20_30_41_51_622_723));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_00_11_22_32_41_50));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_00_11_23_33_41_50_622_723));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_01_10_21_31_40_51));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_01_11_22_32_41_51_602_703));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_00_11_21_30_40_51_620_723_824));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_02_11_21_32_42_51_600_703_804));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_01_10_20_31_41_50_621_722_825));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_01_12_22_31_41_52_601_702_805));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_01_10_21_31_40_51_621_724));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_00_11_22_32_41_50_602_703));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_02_11_20_30_41_52_622_723)); 
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_02_11_20_30_41_52));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_01_10_20_31_41_50));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_02_11_21_32_42_51_601_702_805));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934));
            barPersistInfo2.Add(new LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbi_SixLeaf_01_11_20_30_41_51, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_00_11_21_31_41_50));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_00_11_20_30_41_50));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_00_11_22_32_41_50_612_713, true));
            barPersistInfo2.Add(new LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbi_SixLeaf_00_10_21_31_40_50, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_01_11_21_30_40_50_623_724_825));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_00_11_22_33_44_55));
            barPersistInfo2.Add(new LinkPersistInfo(bbi_SixLeaf_05_14_23_32_41_50));


            bsiSixSashOpenWay.Name = "bsiSixSashOpenWay";
            // 
            // bbi_SixLeaf_01_11_20_30_41_51_622_723
            // 
            this.bbi_SixLeaf_01_11_20_30_41_51_622_723.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_01_11_20_30_41_51_622_723.Glyph")));
            this.bbi_SixLeaf_01_11_20_30_41_51_622_723.Id = 274;
            this.bbi_SixLeaf_01_11_20_30_41_51_622_723.Name = "bbi_SixLeaf_01_11_20_30_41_51_622_723";
            this.bbi_SixLeaf_01_11_20_30_41_51_622_723.Tag = "SixLeaf_01_11_20_30_41_51_622_723";
            this.bbi_SixLeaf_01_11_20_30_41_51_622_723.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_00_11_22_32_41_50
            // 
            this.bbi_SixLeaf_00_11_22_32_41_50.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_00_11_22_32_41_50.Glyph")));
            this.bbi_SixLeaf_00_11_22_32_41_50.Id = 276;
            this.bbi_SixLeaf_00_11_22_32_41_50.Name = "bbi_SixLeaf_00_11_22_32_41_50";
            this.bbi_SixLeaf_00_11_22_32_41_50.Tag = "SixLeaf_00_11_22_32_41_50";
            this.bbi_SixLeaf_00_11_22_32_41_50.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_00_11_23_33_41_50_622_723
            // 
            this.bbi_SixLeaf_00_11_23_33_41_50_622_723.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_00_11_23_33_41_50_622_723.Glyph")));
            this.bbi_SixLeaf_00_11_23_33_41_50_622_723.Id = 277;
            this.bbi_SixLeaf_00_11_23_33_41_50_622_723.Name = "bbi_SixLeaf_00_11_23_33_41_50_622_723";
            this.bbi_SixLeaf_00_11_23_33_41_50_622_723.Tag = "SixLeaf_00_11_23_33_41_50_622_723";
            this.bbi_SixLeaf_00_11_23_33_41_50_622_723.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_01_10_21_31_40_51
            // 
            this.bbi_SixLeaf_01_10_21_31_40_51.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_01_10_21_31_40_51.Glyph")));
            this.bbi_SixLeaf_01_10_21_31_40_51.Id = 366;
            this.bbi_SixLeaf_01_10_21_31_40_51.Name = "bbi_SixLeaf_01_10_21_31_40_51";
            this.bbi_SixLeaf_01_10_21_31_40_51.Tag = "SixLeaf_01_10_21_31_40_51";
            this.bbi_SixLeaf_01_10_21_31_40_51.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_01_11_22_32_41_51_602_703
            // 
            this.bbi_SixLeaf_01_11_22_32_41_51_602_703.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_01_11_22_32_41_51_602_703.Glyph")));
            this.bbi_SixLeaf_01_11_22_32_41_51_602_703.Id = 405;
            this.bbi_SixLeaf_01_11_22_32_41_51_602_703.Name = "bbi_SixLeaf_01_11_22_32_41_51_602_703";
            this.bbi_SixLeaf_01_11_22_32_41_51_602_703.Tag = "SixLeaf_01_11_22_32_41_51_602_703";
            this.bbi_SixLeaf_01_11_22_32_41_51_602_703.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_00_11_21_30_40_51_620_723_824
            // 
            this.bbi_SixLeaf_00_11_21_30_40_51_620_723_824.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_00_11_21_30_40_51_620_723_824.Glyph")));
            this.bbi_SixLeaf_00_11_21_30_40_51_620_723_824.Id = 407;
            this.bbi_SixLeaf_00_11_21_30_40_51_620_723_824.Name = "bbi_SixLeaf_00_11_21_30_40_51_620_723_824";
            this.bbi_SixLeaf_00_11_21_30_40_51_620_723_824.Tag = "SixLeaf_00_11_21_30_40_51_620_723_824";
            this.bbi_SixLeaf_00_11_21_30_40_51_620_723_824.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_02_11_21_32_42_51_600_703_804
            // 
            this.bbi_SixLeaf_02_11_21_32_42_51_600_703_804.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_02_11_21_32_42_51_600_703_804.Glyph")));
            this.bbi_SixLeaf_02_11_21_32_42_51_600_703_804.Id = 408;
            this.bbi_SixLeaf_02_11_21_32_42_51_600_703_804.Name = "bbi_SixLeaf_02_11_21_32_42_51_600_703_804";
            this.bbi_SixLeaf_02_11_21_32_42_51_600_703_804.Tag = "SixLeaf_02_11_21_32_42_51_600_703_804";
            this.bbi_SixLeaf_02_11_21_32_42_51_600_703_804.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_01_10_20_31_41_50_621_722_825
            // 
            this.bbi_SixLeaf_01_10_20_31_41_50_621_722_825.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_01_10_20_31_41_50_621_722_825.Glyph")));
            this.bbi_SixLeaf_01_10_20_31_41_50_621_722_825.Id = 409;
            this.bbi_SixLeaf_01_10_20_31_41_50_621_722_825.Name = "bbi_SixLeaf_01_10_20_31_41_50_621_722_825";
            this.bbi_SixLeaf_01_10_20_31_41_50_621_722_825.Tag = "SixLeaf_01_10_20_31_41_50_621_722_825";
            this.bbi_SixLeaf_01_10_20_31_41_50_621_722_825.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_01_12_22_31_41_52_601_702_805
            // 
            this.bbi_SixLeaf_01_12_22_31_41_52_601_702_805.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_01_12_22_31_41_52_601_702_805.Glyph")));
            this.bbi_SixLeaf_01_12_22_31_41_52_601_702_805.Id = 410;
            this.bbi_SixLeaf_01_12_22_31_41_52_601_702_805.Name = "bbi_SixLeaf_01_12_22_31_41_52_601_702_805";
            this.bbi_SixLeaf_01_12_22_31_41_52_601_702_805.Tag = "SixLeaf_01_12_22_31_41_52_601_702_805";
            this.bbi_SixLeaf_01_12_22_31_41_52_601_702_805.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_01_10_21_31_40_51_621_724
            // 
            this.bbi_SixLeaf_01_10_21_31_40_51_621_724.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_01_10_21_31_40_51_621_724.Glyph")));
            this.bbi_SixLeaf_01_10_21_31_40_51_621_724.Id = 413;
            this.bbi_SixLeaf_01_10_21_31_40_51_621_724.Name = "bbi_SixLeaf_01_10_21_31_40_51_621_724";
            this.bbi_SixLeaf_01_10_21_31_40_51_621_724.Tag = "SixLeaf_01_10_21_31_40_51_621_724";
            this.bbi_SixLeaf_01_10_21_31_40_51_621_724.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_00_11_22_32_41_50_602_703
            // 
            this.bbi_SixLeaf_00_11_22_32_41_50_602_703.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_00_11_22_32_41_50_602_703.Glyph")));
            this.bbi_SixLeaf_00_11_22_32_41_50_602_703.Id = 434;
            this.bbi_SixLeaf_00_11_22_32_41_50_602_703.Name = "bbi_SixLeaf_00_11_22_32_41_50_602_703";
            this.bbi_SixLeaf_00_11_22_32_41_50_602_703.Tag = "SixLeaf_00_11_22_32_41_50_602_703";
            this.bbi_SixLeaf_00_11_22_32_41_50_602_703.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_02_11_20_30_41_52_622_723
            // 
            this.bbi_SixLeaf_02_11_20_30_41_52_622_723.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_02_11_20_30_41_52_622_723.Glyph")));
            this.bbi_SixLeaf_02_11_20_30_41_52_622_723.Id = 435;
            this.bbi_SixLeaf_02_11_20_30_41_52_622_723.Name = "bbi_SixLeaf_02_11_20_30_41_52_622_723";
            this.bbi_SixLeaf_02_11_20_30_41_52_622_723.Tag = "SixLeaf_02_11_20_30_41_52_622_723";
            this.bbi_SixLeaf_02_11_20_30_41_52_622_723.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_02_11_20_30_41_52
            // 
            this.bbi_SixLeaf_02_11_20_30_41_52.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_02_11_20_30_41_52.Glyph")));
            this.bbi_SixLeaf_02_11_20_30_41_52.Id = 482;
            this.bbi_SixLeaf_02_11_20_30_41_52.Name = "bbi_SixLeaf_02_11_20_30_41_52";
            this.bbi_SixLeaf_02_11_20_30_41_52.Tag = "SixLeaf_02_11_20_30_41_52";
            this.bbi_SixLeaf_02_11_20_30_41_52.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_01_10_20_31_41_50
            // 
            this.bbi_SixLeaf_01_10_20_31_41_50.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_01_10_20_31_41_50.Glyph")));
            this.bbi_SixLeaf_01_10_20_31_41_50.Id = 483;
            this.bbi_SixLeaf_01_10_20_31_41_50.Name = "bbi_SixLeaf_01_10_20_31_41_50";
            this.bbi_SixLeaf_01_10_20_31_41_50.Tag = "SixLeaf_01_10_20_31_41_50";
            this.bbi_SixLeaf_01_10_20_31_41_50.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_02_11_21_32_42_51_601_702_805
            // 
            this.bbi_SixLeaf_02_11_21_32_42_51_601_702_805.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_02_11_21_32_42_51_601_702_805.Glyph")));
            this.bbi_SixLeaf_02_11_21_32_42_51_601_702_805.Id = 484;
            this.bbi_SixLeaf_02_11_21_32_42_51_601_702_805.Name = "bbi_SixLeaf_02_11_21_32_42_51_601_702_805";
            this.bbi_SixLeaf_02_11_21_32_42_51_601_702_805.Tag = "SixLeaf_02_11_21_32_42_51_601_702_805";
            this.bbi_SixLeaf_02_11_21_32_42_51_601_702_805.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934
            // 
            this.bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934.Glyph")));
            this.bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934.Id = 495;
            this.bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934.Name = "bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934";
            this.bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934.Tag = "SixLeaf_02_11_20_30_41_52_631_742_843_934";
            this.bbi_SixLeaf_02_11_20_30_41_52_631_742_843_934.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_01_11_20_30_41_51
            // 
            this.bbi_SixLeaf_01_11_20_30_41_51.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_01_11_20_30_41_51.Glyph")));
            this.bbi_SixLeaf_01_11_20_30_41_51.Id = 497;
            this.bbi_SixLeaf_01_11_20_30_41_51.Name = "bbi_SixLeaf_01_11_20_30_41_51";
            this.bbi_SixLeaf_01_11_20_30_41_51.Tag = "SixLeaf_01_11_20_30_41_51";
            this.bbi_SixLeaf_01_11_20_30_41_51.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_00_11_21_31_41_50
            // 
            this.bbi_SixLeaf_00_11_21_31_41_50.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_00_11_21_31_41_50.Glyph")));
            this.bbi_SixLeaf_00_11_21_31_41_50.Id = 498;
            this.bbi_SixLeaf_00_11_21_31_41_50.Name = "bbi_SixLeaf_00_11_21_31_41_50";
            this.bbi_SixLeaf_00_11_21_31_41_50.Tag = "SixLeaf_00_11_21_31_41_50";
            this.bbi_SixLeaf_00_11_21_31_41_50.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_00_11_20_30_41_50
            // 
            this.bbi_SixLeaf_00_11_20_30_41_50.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_00_11_20_30_41_50.Glyph")));
            this.bbi_SixLeaf_00_11_20_30_41_50.Id = 499;
            this.bbi_SixLeaf_00_11_20_30_41_50.Name = "bbi_SixLeaf_00_11_20_30_41_50";
            this.bbi_SixLeaf_00_11_20_30_41_50.Tag = "SixLeaf_00_11_20_30_41_50";
            this.bbi_SixLeaf_00_11_20_30_41_50.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_00_11_22_32_41_50_612_713
            // 
            this.bbi_SixLeaf_00_11_22_32_41_50_612_713.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_00_11_22_32_41_50_612_713.Glyph")));
            this.bbi_SixLeaf_00_11_22_32_41_50_612_713.Id = 507;
            this.bbi_SixLeaf_00_11_22_32_41_50_612_713.Name = "bbi_SixLeaf_00_11_22_32_41_50_612_713";
            this.bbi_SixLeaf_00_11_22_32_41_50_612_713.Tag = "SixLeaf_00_11_22_32_41_50_612_713";
            this.bbi_SixLeaf_00_11_22_32_41_50_612_713.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_00_10_21_31_40_50
            // 
            this.bbi_SixLeaf_00_10_21_31_40_50.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_00_10_21_31_40_50.Glyph")));
            this.bbi_SixLeaf_00_10_21_31_40_50.Id = 509;
            this.bbi_SixLeaf_00_10_21_31_40_50.Name = "bbi_SixLeaf_00_10_21_31_40_50";
            this.bbi_SixLeaf_00_10_21_31_40_50.Tag = "SixLeaf_00_10_21_31_40_50";
            this.bbi_SixLeaf_00_10_21_31_40_50.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914
            // 
            this.bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914.Glyph")));
            this.bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914.Id = 522;
            this.bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914.Name = "bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914";
            this.bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914.Tag = "SixLeaf_02_13_24_34_43_52_611_702_803_914";
            this.bbi_SixLeaf_02_13_24_34_43_52_611_702_803_914.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_01_11_21_30_40_50_623_724_825
            // 
            this.bbi_SixLeaf_01_11_21_30_40_50_623_724_825.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_01_11_21_30_40_50_623_724_825.Glyph")));
            this.bbi_SixLeaf_01_11_21_30_40_50_623_724_825.Id = 527;
            this.bbi_SixLeaf_01_11_21_30_40_50_623_724_825.Name = "bbi_SixLeaf_01_11_21_30_40_50_623_724_825";
            this.bbi_SixLeaf_01_11_21_30_40_50_623_724_825.Tag = "SixLeaf_01_11_21_30_40_50_623_724_825";
            this.bbi_SixLeaf_01_11_21_30_40_50_623_724_825.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_00_11_22_33_44_55
            // 
            this.bbi_SixLeaf_00_11_22_33_44_55.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_00_11_22_33_44_55.Glyph")));
            this.bbi_SixLeaf_00_11_22_33_44_55.Id = 602;
            this.bbi_SixLeaf_00_11_22_33_44_55.Name = "bbi_SixLeaf_00_11_22_33_44_55";
            this.bbi_SixLeaf_00_11_22_33_44_55.Tag = "SixLeaf_00_11_22_33_44_55";
            this.bbi_SixLeaf_00_11_22_33_44_55.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            // 
            // bbi_SixLeaf_05_14_23_32_41_50
            // 
            this.bbi_SixLeaf_05_14_23_32_41_50.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_SixLeaf_05_14_23_32_41_50.Glyph")));
            this.bbi_SixLeaf_05_14_23_32_41_50.Id = 603;
            this.bbi_SixLeaf_05_14_23_32_41_50.Name = "bbi_SixLeaf_05_14_23_32_41_50";
            this.bbi_SixLeaf_05_14_23_32_41_50.Tag = "SixLeaf_05_14_23_32_41_50";
            this.bbi_SixLeaf_05_14_23_32_41_50.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            #endregion
            #endregion
            #region 单中挺
            // 
            // bbiSashEqualize
            //
            resources.ApplyResources(bbiSashEqualize, "bbiSashEqualize");
            this.bbiSashEqualize.Id = 290;
            this.bbiSashEqualize.Name = "bbiSashEqualize";

            this.bbiSashEqualize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSashEqualize_ItemClick);
            // 
            // barSubItem24
            //
            resources.ApplyResources(barSubItem24, "barSubItem24");
            this.barSubItem24.Id = 292;
            this.barSubItem24.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem36),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem38),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem108)});
            this.barSubItem24.Name = "barSubItem24";
            // 
            // barButtonItem36
            //
            resources.ApplyResources(barButtonItem36, "barButtonItem36");
            this.barButtonItem36.Id = 294;
            this.barButtonItem36.Name = "barButtonItem36";
            this.barButtonItem36.Tag = "outter";

            this.barButtonItem36.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DoubleLeafOpenWaySet);
            // 
            // barButtonItem38
            //
            resources.ApplyResources(barButtonItem38, "barButtonItem38");
            this.barButtonItem38.Id = 295;
            this.barButtonItem38.Name = "barButtonItem38";
            this.barButtonItem38.Tag = "inner";

            this.barButtonItem38.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DoubleLeafOpenWaySet);
            // 
            // barButtonItem108
            //
            resources.ApplyResources(barButtonItem108, "barButtonItem108");
            this.barButtonItem108.Id = 437;
            this.barButtonItem108.Name = "barButtonItem108";
            this.barButtonItem108.Tag = "lock";

            this.barButtonItem108.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DoubleLeafOpenWaySet);
            // 
            // bbiOpenInner
            //
            resources.ApplyResources(bbiOpenInner, "bbiOpenInner");
            this.bbiOpenInner.Id = 293;
            this.bbiOpenInner.Name = "bbiOpenInner";
            #endregion
            #region 开启方向选择
            resources.ApplyResources(bsiOneSashOpenWay, "bsiOneSashOpenWay");
            bsiOneSashOpenWay.Id = 301;
            bsiOneSashOpenWay.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_OneLeaf_00),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_OneLeaf_10)});
            bsiOneSashOpenWay.Name = "bsiOneSashOpenWay";

            this.bbi_OneLeaf_00.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_OneLeaf_00.Glyph")));
            this.bbi_OneLeaf_00.Id = 302;
            this.bbi_OneLeaf_00.Name = "bbi_OneLeaf_00";
            this.bbi_OneLeaf_00.Tag = "OneLeaf_00";

            this.bbi_OneLeaf_00.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);

            this.bbi_OneLeaf_10.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_OneLeaf_10.Glyph")));
            this.bbi_OneLeaf_10.Id = 303;
            this.bbi_OneLeaf_10.Name = "bbi_OneLeaf_10";
            this.bbi_OneLeaf_10.Tag = "OneLeaf_10";

            this.bbi_OneLeaf_10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);
            #endregion
            #region 无挺（分格玻璃）

            // 
            // barButtonItem44            
            resources.ApplyResources(this.barButtonItem44, "barButtonItem44");
            this.barButtonItem44.Id = 305;
            this.barButtonItem44.Name = "barButtonItem44";
            // 
            // bciNoneContainer
            // 
            resources.ApplyResources(this.bciNoneContainer, "bciNoneContainer");
            this.bciNoneContainer.Id = 308;
            this.bciNoneContainer.Name = "bciNoneContainer";
            this.bciNoneContainer.Tag = "None";

            this.bciNoneContainer.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciContainerType_CheckedChanged);

            // 
            // bbiDivGlassGroup
            // 
            resources.ApplyResources(this.bbiDivGlassGroup, "bbiDivGlassGroup");
            this.bbiDivGlassGroup.Id = 310;
            this.bbiDivGlassGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDivGlass), 
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDivGlassRatio),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDivGlassAuto),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDivBySash)});
            this.bbiDivGlassGroup.Name = "bbiDivGlassGroup";

            // 
            // bbiDivGlassRatio
            // 
            resources.ApplyResources(this.bbiDivGlassRatio, "bbiDivGlassRatio");
            this.bbiDivGlassRatio.Id = 311;
            this.bbiDivGlassRatio.Name = "bbiDivGlassRatio";

            this.bbiDivGlassRatio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDivGlassRatio_ItemClick);

            // 
            // bbiDivGlassAuto
            // 
            resources.ApplyResources(this.bbiDivGlassAuto, "bbiDivGlassAuto");
            this.bbiDivGlassAuto.Id = 406;
            this.bbiDivGlassAuto.Name = "bbiDivGlassAuto";

            this.bbiDivGlassAuto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDivGlassAuto_ItemClick);

            // 
            // bbiDivBySash
            // 
            resources.ApplyResources(this.bbiDivBySash, "bbiDivBySash");
            this.bbiDivBySash.Id = 504;
            this.bbiDivBySash.Name = "bbiDivBySash";

            this.bbiDivBySash.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDivBySash_ItemClick);
            #endregion

            // 
            // barButtonItem48
            // 
            resources.ApplyResources(barButtonItem48, "barButtonItem48");
            barButtonItem48.Id = 312;
            barButtonItem48.Name = "barButtonItem48";
            barButtonItem48.Visibility = BarItemVisibility.Never;

            barButtonItem48.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);

            //
            // barButtonItem49                                                                                                               
            // 
            resources.ApplyResources(barButtonItem49, "barButtonItem49");
            barButtonItem49.Id = 313;
            barButtonItem49.Name = "barButtonItem49";
            barButtonItem49.Visibility = BarItemVisibility.Never;

            barButtonItem49.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWayItem_ItemClick);          

            // barSubItem26
            // 
            resources.ApplyResources(barSubItem26, "barSubItem26");
            barSubItem26.Id = 315;
            barSubItem26.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem72),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem73)});
            barSubItem26.Name = "barSubItem26";
            // 
            // barButtonItem72
            // 
            resources.ApplyResources(barButtonItem72, "barButtonItem72");
            barButtonItem72.Id = 316;
            barButtonItem72.Name = "barButtonItem72";
            barButtonItem72.Tag = "2";

            barButtonItem72.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VScreenSashLeafCount_ItemClick);
            // 
            // barButtonItem73
            // 
            resources.ApplyResources(barButtonItem73, "barButtonItem73");
            barButtonItem73.Id = 317;
            barButtonItem73.Name = "barButtonItem73";
            barButtonItem73.Tag = "3";

            barButtonItem73.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VScreenSashLeafCount_ItemClick);
            // 
            // bbiHandleShape
            // 
            resources.ApplyResources(bbiHandleShape, "bbiHandleShape");
            bbiHandleShape.Id = 318;
            bbiHandleShape.Name = "bbiHandleShape";

            bbiHandleShape.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiHandleShape_ItemClick);
            #region 子窗口菜单    barMdiChildrenListItem1            
            // 
            // barMdiChildrenListItem1
            // 

            resources.ApplyResources(barMdiChildrenListItem1, "barMdiChildrenListItem1");
            barMdiChildrenListItem1.Id = 319;
            barMdiChildrenListItem1.Name = "barMdiChildrenListItem1";
            #endregion
            // 
            // barCheckItem5
            // 

            resources.ApplyResources(barCheckItem5, "barCheckItem5");
            barCheckItem5.Id = 328;
            barCheckItem5.Name = "barCheckItem5";

            // 
            // bbiChangeSizeGlass
            // 

            resources.ApplyResources(bbiChangeSizeGlass, "bbiChangeSizeGlass");
            bbiChangeSizeGlass.Id = 330;
            bbiChangeSizeGlass.Name = "bbiChangeSizeGlass";

            bbiChangeSizeGlass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiChangeSizeGlass_ItemClick);

            // 辅框         bbiAuxFrame
            resources.ApplyResources(this.bbiAuxFrame, "bbiAuxFrame");
            this.bbiAuxFrame.Id = 339;
            this.bbiAuxFrame.Name = "bbiAuxFrame";

            this.bbiAuxFrame.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAuxFrame_ItemClick);

            //bbi_alignment                        

            resources.ApplyResources(bbi_alignment, "bbi_alignment");
            bbi_alignment.Id = 340;
            bbi_alignment.Name = "bbi_alignment";
            bbi_alignment.Visibility = BarItemVisibility.Never;

            bbi_alignment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbi_alignment_ItemClick);

            resources.ApplyResources(bbiEditWallContainer, "bbiEditWallContainer");
            bbiEditWallContainer.Id = 341;
            bbiEditWallContainer.Name = "bbiEditWallContainer";

            bbiEditWallContainer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiEditWallContainer_ItemClick);

            resources.ApplyResources(bbiFoldHandleSet, "bbiFoldHandleSet");
            bbiFoldHandleSet.Id = 353;
            bbiFoldHandleSet.Name = "bbiFoldHandleSet";

            bbiFoldHandleSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiFoldHandleSet_ItemClick);

            resources.ApplyResources(barSubItem90, "barSubItem90");
            barSubItem90.Id = 354;
            barSubItem90.Name = "barSubItem90";

            resources.ApplyResources(barButtonItem90, "barButtonItem90");
            barButtonItem90.Id = 355;
            barButtonItem90.Name = "barButtonItem90";

            this.barSubItem31.Id = 494;
            this.barSubItem31.Name = "barSubItem31";
            this.bbi_00_12_22_30_411_512.Glyph = ((System.Drawing.Image)(resources.GetObject("bbi_00_12_22_30_411_512.Glyph")));
            this.bbi_00_12_22_30_411_512.Id = 368;
            this.bbi_00_12_22_30_411_512.Name = "bbi_00_12_22_30_411_512";
            this.bbi_00_12_22_30_411_512.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SashOpenWay_ItemClick);

            resources.ApplyResources(barSubItem32, "barSubItem32");
            barSubItem32.Id = 379;
            barSubItem32.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem6, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem7, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem8, true)
            });

            barSubItem32.Name = "barSubItem32";

            barSubItem32.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bci_BeadInstallMode_Default_ItemClick);

            resources.ApplyResources(barCheckItem6, "barCheckItem6");
            barCheckItem6.GroupIndex = 11;
            barCheckItem6.Id = 380;
            barCheckItem6.Name = "barCheckItem6";
            barCheckItem6.Tag = "0";

            barCheckItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bci_BeadInstallMode_Default_ItemClick);

            resources.ApplyResources(barCheckItem7, "barCheckItem7");
            barCheckItem7.GroupIndex = 11;
            barCheckItem7.Id = 381;
            barCheckItem7.Name = "barCheckItem7";
            barCheckItem7.Tag = "1";

            barCheckItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bci_BeadInstallMode_Default_ItemClick);

            resources.ApplyResources(barCheckItem8, "barCheckItem8");
            barCheckItem8.GroupIndex = 11;
            barCheckItem8.Id = 383;
            barCheckItem8.Name = "barCheckItem8";
            barCheckItem8.Tag = "2";

            barCheckItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bci_BeadInstallMode_Default_ItemClick);

            resources.ApplyResources(barButtonItem94, "barButtonItem94");
            barButtonItem94.Id = 382;
            barButtonItem94.Name = "barButtonItem94";
            barButtonItem94.Tag = "2";


            //barSubItem34
            //

            resources.ApplyResources(barSubItem34, "barSubItem34");
            barSubItem34.Id = 389;
            barSubItem34.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem13, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem14, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem15, true)
            });
            barSubItem34.Name = "barSubItem34";

            resources.ApplyResources(barCheckItem13, "barCheckItem13");
            barCheckItem13.GroupIndex = 13;
            barCheckItem13.Id = 390;
            barCheckItem13.Name = "barCheckItem13";
            barCheckItem13.Tag = "0";

            barCheckItem13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bci_BeadInstallMode_Default_ItemClick);

            resources.ApplyResources(barCheckItem14, "barCheckItem14");
            barCheckItem14.GroupIndex = 13;
            barCheckItem14.Id = 391;
            barCheckItem14.Name = "barCheckItem14";
            barCheckItem14.Tag = "1";

            barCheckItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bci_BeadInstallMode_Default_ItemClick);

            resources.ApplyResources(barCheckItem15, "barCheckItem15");
            barCheckItem15.Id = 392;
            barCheckItem15.Name = "barCheckItem15";
            barCheckItem15.Tag = "2";

            barCheckItem15.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bci_BeadInstallMode_Default_ItemClick);

            resources.ApplyResources(barSubItem35, "barSubItem35");
            barSubItem35.Id = 393;
            barSubItem35.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem16, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem17, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem18, true)
            });
            barSubItem35.Name = "barSubItem35";

            resources.ApplyResources(barCheckItem16, "barCheckItem16");
            barCheckItem16.GroupIndex = 14;
            barCheckItem16.Id = 394;
            barCheckItem16.Name = "barCheckItem16";
        }
    }
}
