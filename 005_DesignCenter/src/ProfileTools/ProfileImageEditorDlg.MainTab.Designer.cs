using System;

namespace DesignCenter.ProfileTools {
	public partial class ProfileImageEditorDlg {
		private void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileImageEditorDlg));
            ((System.ComponentModel.ISupportInitialize)(this.rt_highlevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem125)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem126)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBeadPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem127)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcimolecularsize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSmallFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBigParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProfileSpec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOverlap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFixPostionWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUseAluingotPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem128)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStripWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcUseType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCoveringWallLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem124)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGlassWidthFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGlassWidthTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGlassWidthTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWoodMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsWelding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_sourceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_optimizerable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeJoinType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLeafType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBridgeCutType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlleBartype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLookUpEdit1TreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAuxTrackParam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teGlassSlot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBigFace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSelfInsertLen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgHasBead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBigFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGlassIns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNameWh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuxTrackParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJoinType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_highSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSourceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLeafType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSelfInsert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHasBead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSquareTubeSide)).BeginInit();
            this.pageCompoment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl10)).BeginInit();
            this.layoutControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAux)).BeginInit();
            this.groupControlAux.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcComponentAux)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComponentAux)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rsluComponentAuxProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbCompnentCutAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbComponentAuxLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMain)).BeginInit();
            this.groupControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcComponentMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComponentMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluCompometMainFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComponentMainPofiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbComponentLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            this.pageSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teBarMeterWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSubProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rslueSubName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rslueSubView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbSubProfileFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbSubSurfaceColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBarMeterWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            this.pageAux.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAuxProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAuxProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rsluiAuxName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rsluiAuxNameView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbAuxProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbSurfaceColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbAuxProfileFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbCutAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbPositionForAuxProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlhle_AuxMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.pageWood.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rsluiWoodName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rsluiWoodNameView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbWoodProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbWoodCutAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlhle_woodMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            this.pageProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcProcessing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProcessing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            this.pageAddon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl8)).BeginInit();
            this.layoutControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAddons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAddons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addonrepoitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addon_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbPositionForAddon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            this.pageTrackAux.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl9)).BeginInit();
            this.layoutControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTrackAuxProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrackAuxProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rsluiTrackAuxName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rsluiTrackAuxNameView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbTrackCutAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceTrackOptimizerable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlhle_TrackAuxMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            this.pageCad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
            this.layoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl12)).BeginInit();
            this.layoutControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl21)).BeginInit();
            this.layoutControl21.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem117)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem118)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl13)).BeginInit();
            this.layoutControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl14)).BeginInit();
            this.layoutControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem84)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl15)).BeginInit();
            this.layoutControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem87)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem90)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl16)).BeginInit();
            this.layoutControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem94)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            this.xtraTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl17)).BeginInit();
            this.layoutControl17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem101)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl18)).BeginInit();
            this.layoutControl18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem106)).BeginInit();
            this.xtraTabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl19)).BeginInit();
            this.layoutControl19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem111)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            this.xtraTabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl20)).BeginInit();
            this.layoutControl20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem115)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem116)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEPBF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.Location = new System.Drawing.Point(12, 44);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(1173, 475);
            this.panelCenter.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCad,
            this.tsbImage,
            this.tsbFlibHorizontal,
            this.tsbFlipVertical,
            this.tsbRotate,
            this.toolStripButton2,
            this.toolStripButton4,
            this.toolStripButton1,
            this.tsbEdge});
            this.toolStrip1.Location = new System.Drawing.Point(12, 12);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1173, 28);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // tsbCad
            // 
            this.tsbCad.Image = global::DesignCenter.Properties.Resources.cad;
            this.tsbCad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCad.Name = "tsbCad";
            this.tsbCad.Size = new System.Drawing.Size(77, 25);
            this.tsbCad.Text = "导入CAD";
            this.tsbCad.Click += new System.EventHandler(this.tsbCadImport_Click);
            // 
            // tsbImage
            // 
            this.tsbImage.Image = ((System.Drawing.Image)(resources.GetObject("tsbImage.Image")));
            this.tsbImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImage.Name = "tsbImage";
            this.tsbImage.Size = new System.Drawing.Size(76, 25);
            this.tsbImage.Text = "导入图片";
            this.tsbImage.Click += new System.EventHandler(this.tsbImage_Click);
            // 
            // tsbFlibHorizontal
            // 
            this.tsbFlibHorizontal.Image = global::DesignCenter.Properties.Resources.flip_vertical;
            this.tsbFlibHorizontal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFlibHorizontal.Name = "tsbFlibHorizontal";
            this.tsbFlibHorizontal.Size = new System.Drawing.Size(64, 25);
            this.tsbFlibHorizontal.Text = "上下翻";
            this.tsbFlibHorizontal.Click += new System.EventHandler(this.tsbFlipHorizontal_Click);
            // 
            // tsbFlipVertical
            // 
            this.tsbFlipVertical.Image = global::DesignCenter.Properties.Resources.flip_horizontal;
            this.tsbFlipVertical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFlipVertical.Name = "tsbFlipVertical";
            this.tsbFlipVertical.Size = new System.Drawing.Size(64, 25);
            this.tsbFlipVertical.Text = "左右翻";
            this.tsbFlipVertical.Click += new System.EventHandler(this.tsbFlipVertical_Click);
            // 
            // tsbRotate
            // 
            this.tsbRotate.Image = ((System.Drawing.Image)(resources.GetObject("tsbRotate.Image")));
            this.tsbRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRotate.Name = "tsbRotate";
            this.tsbRotate.Size = new System.Drawing.Size(52, 25);
            this.tsbRotate.Text = "旋转";
            this.tsbRotate.Click += new System.EventHandler(this.tsbRotate_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::DesignCenter.Properties.Resources.center;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(76, 25);
            this.toolStripButton2.Text = "设置中心";
            this.toolStripButton2.Click += new System.EventHandler(this.DrawCenter_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = global::DesignCenter.Properties.Resources.refrence;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(76, 25);
            this.toolStripButton4.Text = "画参考线";
            this.toolStripButton4.Click += new System.EventHandler(this.DrawReferenceLine_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::DesignCenter.Properties.Resources.ruler;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(64, 25);
            this.toolStripButton1.Text = "量尺寸";
            this.toolStripButton1.Click += new System.EventHandler(this.DrawDim_Click);
            // 
            // tsbEdge
            // 
            this.tsbEdge.Image = global::DesignCenter.Properties.Resources.edge;
            this.tsbEdge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdge.Name = "tsbEdge";
            this.tsbEdge.Size = new System.Drawing.Size(76, 25);
            this.tsbEdge.Text = "检测边缘";
            this.tsbEdge.Click += new System.EventHandler(this.tsbEdge_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.pageMain;
            this.xtraTabControl1.Size = new System.Drawing.Size(1203, 560);
            this.xtraTabControl1.TabIndex = 16;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageMain,
            this.pageCompoment,
            this.pageSub,
            this.pageAux,
            this.pageWood,
            this.pageProcessing,
            this.pageAddon,
            this.pageTrackAux,
            this.pageCad});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // pageMain
            // 
            this.pageMain.Controls.Add(this.layoutControl7);
            this.pageMain.Name = "pageMain";
            this.pageMain.Size = new System.Drawing.Size(1197, 531);
            this.pageMain.Text = "主材料";
            // 
            // layoutControl7
            // 
            this.layoutControl7.Controls.Add(this.layoutControl22);
            this.layoutControl7.Controls.Add(this.txtEPBF);
            this.layoutControl7.Controls.Add(this.teSquareTubeSide);
            this.layoutControl7.Controls.Add(this.pe_highSet);
this.layoutControl7.Controls.Add(this.layoutControl11);
this.layoutControl7.Controls.Add(this.cbx_sourceType);
this.layoutControl7.Controls.Add(this.cbeLocation);
this.layoutControl7.Controls.Add(this.ce_optimizerable);
this.layoutControl7.Controls.Add(this.cbeJoinType);
this.layoutControl7.Controls.Add(this.cbeLeafType);
this.layoutControl7.Controls.Add(this.cbeBridgeCutType);
this.layoutControl7.Controls.Add(this.tlleBartype);
this.layoutControl7.Controls.Add(this.teAuxTrackParam);
this.layoutControl7.Controls.Add(this.meNote);
this.layoutControl7.Controls.Add(this.cbeTrack);
this.layoutControl7.Controls.Add(this.tbName);
this.layoutControl7.Controls.Add(this.teGlassSlot);
this.layoutControl7.Controls.Add(this.tbCode);
this.layoutControl7.Controls.Add(this.teBigFace);
this.layoutControl7.Controls.Add(this.lueName);
this.layoutControl7.Controls.Add(this.teSelfInsertLen);
this.layoutControl7.Controls.Add(this.rgHasBead);
this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
this.layoutControl7.Location = new System.Drawing.Point(0, 0);
this.layoutControl7.Name = "layoutControl7";
this.layoutControl7.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(723, 217, 366, 564);
this.layoutControl7.Root = this.layoutControlGroup7;
this.layoutControl7.Size = new System.Drawing.Size(1197, 531);
this.layoutControl7.TabIndex = 16;
this.layoutControl7.Text = "layoutControl7";
this.teSquareTubeSide.Location = new System.Drawing.Point(107, 49);
this.teSquareTubeSide.MenuManager = this.barManager2;
this.teSquareTubeSide.Name = "teSquareTubeSide";
this.teSquareTubeSide.Size = new System.Drawing.Size(354, 20);
this.teSquareTubeSide.StyleController = this.layoutControl7;
this.teSquareTubeSide.TabIndex = 48;
this.barManager2.DockControls.Add(this.barDockControl1);
this.barManager2.DockControls.Add(this.barDockControl2);
this.barManager2.DockControls.Add(this.barDockControl3);
this.barManager2.DockControls.Add(this.barDockControl4);
this.barManager2.Form = this;
this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
    this.barButtonItem1,
    this.barButtonItem2});
this.barManager2.MaxItemId = 4;
this.barDockControl1.CausesValidation = false;
this.barDockControl2.CausesValidation = false;
this.barDockControl3.CausesValidation = false;
this.barDockControl4.CausesValidation = false;
            // 
            // barDockControl1
            // 
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(1227, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 610);
            this.barDockControl2.Size = new System.Drawing.Size(1227, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 610);
            // 
            // barDockControl4
            // 
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1227, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 610);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "添加";
            this.barButtonItem1.Id = 2;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "删除";
            this.barButtonItem2.Id = 3;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // pe_highSet
            // 
            this.pe_highSet.EditValue = global::DesignCenter.Properties.Resources.highlevel_In;
            this.pe_highSet.Location = new System.Drawing.Point(10, 100);
            this.pe_highSet.MenuManager = this.barManager2;
            this.pe_highSet.Name = "pe_highSet";
            this.pe_highSet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pe_highSet.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe_highSet.Size = new System.Drawing.Size(105, 29);
            this.pe_highSet.StyleController = this.layoutControl7;
            this.pe_highSet.TabIndex = 47;
            this.pe_highSet.Click += new System.EventHandler(this.pe_highSet_Click);
            // 
            // layoutControl11
            // 
            this.layoutControl11.Controls.Add(this.teGlueVolume);
this.layoutControl11.Controls.Add(this.cbeIsWelding);
this.layoutControl11.Controls.Add(this.teWingWidth);
this.layoutControl11.Controls.Add(this.cbeWoodMaterial);
this.layoutControl11.Controls.Add(this.lc_glassWidth);
this.layoutControl11.Controls.Add(this.te_GlassWidthTo);
this.layoutControl11.Controls.Add(this.te_GlassWidthFrom);
this.layoutControl11.Controls.Add(this.teDecorativeRibPadding);
this.layoutControl11.Controls.Add(this.teAbAxis);
this.layoutControl11.Controls.Add(this.ceIsVirtual);
this.layoutControl11.Controls.Add(this.ceReverseColor);
this.layoutControl11.Controls.Add(this.teRemainFloor);
this.layoutControl11.Controls.Add(this.teRemainCeiling);
this.layoutControl11.Controls.Add(this.cbeBeadLocation);
this.layoutControl11.Controls.Add(this.teCoatingLength);
this.layoutControl11.Controls.Add(this.beUseType);
this.layoutControl11.Controls.Add(this.ceUseAluingot);
this.layoutControl11.Controls.Add(this.cbeSurfaceColor);
this.layoutControl11.Controls.Add(this.teimolecularsize);
this.layoutControl11.Controls.Add(this.teSmallFace);
this.layoutControl11.Controls.Add(this.teBigFaceParam);
this.layoutControl11.Controls.Add(this.teCost);
this.layoutControl11.Controls.Add(this.teStripWidth);
this.layoutControl11.Controls.Add(this.teCoverWallLength);
this.layoutControl11.Controls.Add(this.teFitPositionWidth);
this.layoutControl11.Controls.Add(this.teRemnant);
this.layoutControl11.Controls.Add(this.tePrice);
this.layoutControl11.Controls.Add(this.teLineWeight);
this.layoutControl11.Controls.Add(this.teProfileSpec);
this.layoutControl11.Controls.Add(this.teOverlap);
this.layoutControl11.Location = new System.Drawing.Point(12, 131);
this.layoutControl11.Name = "layoutControl11";
this.layoutControl11.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(902, 177, 250, 504);
this.layoutControl11.Root = this.rt_highlevel;
this.layoutControl11.Size = new System.Drawing.Size(1174, 197);
this.layoutControl11.TabIndex = 46;
this.layoutControl11.Text = "layoutControl11";
this.teGlueVolume.EditValue = 0.0D;
this.teGlueVolume.Location = new System.Drawing.Point(127, 146);
this.teGlueVolume.MenuManager = this.barManager2;
this.teGlueVolume.Name = "teGlueVolume";
this.teGlueVolume.Properties.Mask.EditMask = "######0.000";
this.teGlueVolume.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
this.teGlueVolume.Size = new System.Drawing.Size(278, 20);
this.teGlueVolume.StyleController = this.layoutControl11;
this.teGlueVolume.TabIndex = 55;
this.cbeIsWelding.Location = new System.Drawing.Point(943, 170);
this.cbeIsWelding.MenuManager = this.barManager2;
this.cbeIsWelding.Name = "cbeIsWelding";
this.cbeIsWelding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.cbeIsWelding.Size = new System.Drawing.Size(229, 20);
this.cbeIsWelding.StyleController = this.layoutControl11;
this.cbeIsWelding.TabIndex = 54;
this.teWingWidth.Location = new System.Drawing.Point(852, 146);
this.teWingWidth.MenuManager = this.barManager2;
this.teWingWidth.Name = "teWingWidth";
this.teWingWidth.Size = new System.Drawing.Size(95, 20);
this.teWingWidth.StyleController = this.layoutControl11;
this.teWingWidth.TabIndex = 53;
this.cbeWoodMaterial.Location = new System.Drawing.Point(852, 50);
this.cbeWoodMaterial.MenuManager = this.barManager2;
this.cbeWoodMaterial.Name = "cbeWoodMaterial";
this.cbeWoodMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.cbeWoodMaterial.Size = new System.Drawing.Size(320, 20);
this.cbeWoodMaterial.StyleController = this.layoutControl11;
this.cbeWoodMaterial.TabIndex = 52;
this.lc_glassWidth.Location = new System.Drawing.Point(347, 2);
this.lc_glassWidth.Name = "lc_glassWidth";
this.lc_glassWidth.Size = new System.Drawing.Size(4, 14);
this.lc_glassWidth.StyleController = this.layoutControl11;
this.lc_glassWidth.TabIndex = 51;
this.lc_glassWidth.Text = "-";
this.te_GlassWidthTo.Location = new System.Drawing.Point(355, 2);
this.te_GlassWidthTo.MenuManager = this.barManager2;
this.te_GlassWidthTo.Name = "te_GlassWidthTo";
this.te_GlassWidthTo.Properties.Mask.EditMask = "n";
this.te_GlassWidthTo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
this.te_GlassWidthTo.Size = new System.Drawing.Size(50, 20);
this.te_GlassWidthTo.StyleController = this.layoutControl11;
this.te_GlassWidthTo.TabIndex = 50;
this.te_GlassWidthFrom.Location = new System.Drawing.Point(296, 2);
this.te_GlassWidthFrom.MenuManager = this.barManager2;
this.te_GlassWidthFrom.Name = "te_GlassWidthFrom";
this.te_GlassWidthFrom.Properties.Mask.EditMask = "n";
this.te_GlassWidthFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
this.te_GlassWidthFrom.Size = new System.Drawing.Size(47, 20);
this.te_GlassWidthFrom.StyleController = this.layoutControl11;
this.te_GlassWidthFrom.TabIndex = 49;
this.teDecorativeRibPadding.Location = new System.Drawing.Point(534, 146);
this.teDecorativeRibPadding.MenuManager = this.barManager2;
this.teDecorativeRibPadding.Name = "teDecorativeRibPadding";
this.teDecorativeRibPadding.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		}
	}
}
