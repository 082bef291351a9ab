namespace DesignCenter.ProfileTools
{
    partial class ProfileImageEditorDlg
    {
        private void InitializeComponentPart4()
        {
            ((System.Windows.Forms.Control)teAuxTrackParam).TabIndex = 21;
            ((System.Windows.Forms.Control)teAuxTrackParam).DoubleClick += new System.EventHandler(teAuxTrackParam_DoubleClick);
            // 
            // meNote
            // 
            ((System.Windows.Forms.Control)meNote).Location = new System.Drawing.Point(107, 343);
            ((System.Windows.Forms.Control)meNote).Name = "meNote";
            meNote.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            ((System.Windows.Forms.Control)meNote).Size = new System.Drawing.Size(1039, 170);
            ((DevExpress.XtraEditors.BaseControl)meNote).StyleController = (DevExpress.XtraEditors.IStyleController)layoutControl7;
            ((System.Windows.Forms.Control)meNote).TabIndex = 15;
            // 
            // cbeTrack
            // 
            ((DevExpress.XtraEditors.BaseEdit)cbeTrack).EditValue = "2";
            ((System.Windows.Forms.Control)cbeTrack).Location = new System.Drawing.Point(837, 1);
            ((DevExpress.XtraEditors.BaseEdit)cbeTrack).MenuManager = barManager1;
            ((System.Windows.Forms.Control)cbeTrack).Name = "cbeTrack";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)cbeTrack.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbeTrack.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)cbeTrack.Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            ((System.Windows.Forms.Control)cbeTrack).Size = new System.Drawing.Size(56, 20);
            ((DevExpress.XtraEditors.BaseControl)cbeTrack).StyleController = (DevExpress.XtraEditors.IStyleController)layoutControl7;
            ((System.Windows.Forms.Control)cbeTrack).TabIndex = 4;
            // 
            // tbName
            // 
            tbName.Location = new System.Drawing.Point(397, -23);
            tbName.Name = "tbName";
            tbName.Size = new System.Drawing.Size(58, 20);
            tbName.TabIndex = 2;
            // 
            // teGlassSlot
            // 
            ((System.Windows.Forms.Control)teGlassSlot).Location = new System.Drawing.Point(553, 25);
            ((System.Windows.Forms.Control)teGlassSlot).Name = "teGlassSlot";
            teGlassSlot.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            ((System.Windows.Forms.Control)teGlassSlot).Size = new System.Drawing.Size(224, 20);
            ((DevExpress.XtraEditors.BaseControl)teGlassSlot).StyleController = (DevExpress.XtraEditors.IStyleController)layoutControl7;
            ((System.Windows.Forms.Control)teGlassSlot).TabIndex = 16;
            // 
            // tbCode
            // 
            tbCode.Location = new System.Drawing.Point(554, -23);
            tbCode.Name = "tbCode";
            tbCode.Size = new System.Drawing.Size(224, 20);
            tbCode.TabIndex = 3;
            // 
            // teBigFace
            // 
            ((System.Windows.Forms.Control)teBigFace).Location = new System.Drawing.Point(107, 25);
            ((System.Windows.Forms.Control)teBigFace).Name = "teBigFace";
            teBigFace.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            ((System.Windows.Forms.Control)teBigFace).Size = new System.Drawing.Size(347, 20);
            ((DevExpress.XtraEditors.BaseControl)teBigFace).StyleController = (DevExpress.XtraEditors.IStyleController)layoutControl7;
            ((System.Windows.Forms.Control)teBigFace).TabIndex = 13;
            // 
            // lueName
            // 
            ((System.Windows.Forms.Control)lueName).Location = new System.Drawing.Point(107, -23);
            ((DevExpress.XtraEditors.BaseEdit)lueName).MenuManager = barManager1;
            ((System.Windows.Forms.Control)lueName).Name = "lueName";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)lueName.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)lueName.Properties).NullText = "[请选择型材]";
            ((DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEditBase)lueName.Properties).View = searchLookUpEdit1View;
            ((System.Windows.Forms.Control)lueName).Size = new System.Drawing.Size(191, 20);
            ((DevExpress.XtraEditors.BaseControl)lueName).StyleController = (DevExpress.XtraEditors.IStyleController)layoutControl7;
            ((System.Windows.Forms.Control)lueName).TabIndex = 33;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumn26,
            gridColumn33,
            gcolumnMeterWeight});
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            ((DevExpress.XtraGrid.Views.Base.BaseView)searchLookUpEdit1View).Name = "searchLookUpEdit1View";
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsFind)searchLookUpEdit1View.OptionsFind).FindNullPrompt = "输入关键字搜索";
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsFind)searchLookUpEdit1View.OptionsFind).ShowClearButton = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsFind)searchLookUpEdit1View.OptionsFind).ShowCloseButton = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsFind)searchLookUpEdit1View.OptionsFind).ShowFindButton = false;
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn26
            // 
            gridColumn26.Caption = "名称";
            gridColumn26.FieldName = "name";
            gridColumn26.Name = "gridColumn26";
            gridColumn26.Visible = true;
            gridColumn26.VisibleIndex = 0;
            // 
            // gridColumn33
            // 
            gridColumn33.Caption = "编号";
            gridColumn33.FieldName = "bom_code";
            gridColumn33.Name = "gridColumn33";
            gridColumn33.Visible = true;
            gridColumn33.VisibleIndex = 1;
            // 
            // gcolumnMeterWeight
            // 
            gcolumnMeterWeight.Caption = "米重";
            gcolumnMeterWeight.FieldName = "meter_weight";
            gcolumnMeterWeight.Name = "gcolumnMeterWeight";
            gcolumnMeterWeight.Visible = true;
            gcolumnMeterWeight.VisibleIndex = 2;
            // 
            // teSelfInsertLen
            // 
            ((System.Windows.Forms.Control)teSelfInsertLen).Location = new System.Drawing.Point(876, 25);
            ((System.Windows.Forms.Control)teSelfInsertLen).Name = "teSelfInsertLen";
            teSelfInsertLen.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            ((System.Windows.Forms.Control)teSelfInsertLen).Size = new System.Drawing.Size(310, 20);
            ((DevExpress.XtraEditors.BaseControl)teSelfInsertLen).StyleController = (DevExpress.XtraEditors.IStyleController)layoutControl7;
            ((System.Windows.Forms.Control)teSelfInsertLen).TabIndex = 18;
            // 
            // rgHasBead
            // 
            ((DevExpress.XtraEditors.BaseEdit)rgHasBead).EditValue = true;
            ((System.Windows.Forms.Control)rgHasBead).Location = new System.Drawing.Point(560, 49);
            ((DevExpress.XtraEditors.BaseEdit)rgHasBead).MenuManager = barManager2;
            ((System.Windows.Forms.Control)rgHasBead).Name = "rgHasBead";
            rgHasBead.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "是"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "否")});
            ((System.Windows.Forms.Control)rgHasBead).Size = new System.Drawing.Size(219, 25);
            ((DevExpress.XtraEditors.BaseControl)rgHasBead).StyleController = (DevExpress.XtraEditors.IStyleController)layoutControl7;
            ((System.Windows.Forms.Control)rgHasBead).TabIndex = 29;
            rgHasBead.SelectedIndexChanged += new System.EventHandler(rgHasBead_SelectedIndexChanged);
            // 
            // layoutControlGroup7
            // 
            ((DevExpress.XtraLayout.LayoutGroup)layoutControlGroup7).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            ((DevExpress.XtraLayout.LayoutGroup)layoutControlGroup7).GroupBordersVisible = false;
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)layoutControlGroup7.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            lciBigFace,
            layoutControlItem11,
            lciName,
            layoutControlItem4,
            lciGlassIns,
            lcType,
            layoutControlItem9,
            lciNameWh,
            lciTrack,
            lciAuxTrackParam,
            lciLocation,
            layoutControlItem10,
            lciJoinType,
            layoutControlItem1,
            lc_highSetting,
            emptySpaceItem17,
            lciSourceType,
            lciLeafType,
            lciSelfInsert,
            lciHasBead,
            lciSquareTubeSide,
            layoutControlItem62,
            layoutControlItem63});
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup7).Location = new System.Drawing.Point(0, -35);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup7).Name = "Root";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup7).Size = new System.Drawing.Size(1198, 525);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup7).TextVisible = false;
            // 
            // lciBigFace
            // 
            lciBigFace.Control = teBigFace;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciBigFace).Location = new System.Drawing.Point(0, 48);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciBigFace).Name = "lciBigFace";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciBigFace).Size = new System.Drawing.Size(446, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciBigFace).Text = "计算面(mm)";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciBigFace).TextSize = new System.Drawing.Size(92, 14);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = tbCode;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem11).Location = new System.Drawing.Point(447, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem11).MaxSize = new System.Drawing.Size(323, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem11).MinSize = new System.Drawing.Size(323, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem11).Name = "layoutControlItem11";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem11).Size = new System.Drawing.Size(323, 24);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem11).Text = "代号";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem11).TextSize = new System.Drawing.Size(92, 14);
            // 
            // lciName
            // 
            lciName.Control = tbName;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciName).Location = new System.Drawing.Point(290, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciName).Name = "lciName";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciName).Size = new System.Drawing.Size(157, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciName).Text = "名称";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciName).TextSize = new System.Drawing.Size(92, 14);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciName).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = meNote;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Location = new System.Drawing.Point(0, 331);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).MaxSize = new System.Drawing.Size(1138, 174);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).MinSize = new System.Drawing.Size(1138, 174);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Name = "layoutControlItem4";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Size = new System.Drawing.Size(1178, 174);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Text = "备注";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).TextSize = new System.Drawing.Size(92, 14);
            // 
            // lciGlassIns
            // 
            lciGlassIns.Control = teGlassSlot;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciGlassIns).Location = new System.Drawing.Point(446, 48);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciGlassIns).MaxSize = new System.Drawing.Size(323, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciGlassIns).MinSize = new System.Drawing.Size(100, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciGlassIns).Name = "lciGlassIns";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciGlassIns).Size = new System.Drawing.Size(323, 24);
            lciGlassIns.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciGlassIns).Text = "玻璃插入量(mm)";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciGlassIns).TextSize = new System.Drawing.Size(92, 14);
            // 
            // lcType
            // 
            lcType.Control = tlleBartype;
            ((DevExpress.XtraLayout.BaseLayoutItem)lcType).Location = new System.Drawing.Point(0, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lcType).MaxSize = new System.Drawing.Size(407, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lcType).MinSize = new System.Drawing.Size(407, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lcType).Name = "lcType";
            ((DevExpress.XtraLayout.BaseLayoutItem)lcType).Size = new System.Drawing.Size(407, 24);
            lcType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lcType).Text = "种类";
            ((DevExpress.XtraLayout.BaseLayoutItem)lcType).TextSize = new System.Drawing.Size(92, 14);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = cbeBridgeCutType;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem9).CustomizationFormText = "材料类型";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem9).Location = new System.Drawing.Point(770, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem9).MaxSize = new System.Drawing.Size(262, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem9).MinSize = new System.Drawing.Size(262, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem9).Name = "layoutControlItem9";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem9).Size = new System.Drawing.Size(262, 24);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem9).Text = "材料类型";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem9).TextSize = new System.Drawing.Size(92, 14);
            // 
            // lciNameWh
            // 
            lciNameWh.Control = lueName;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciNameWh).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciNameWh).Name = "lciNameWh";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciNameWh).Size = new System.Drawing.Size(290, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciNameWh).Text = "名称";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciNameWh).TextSize = new System.Drawing.Size(92, 14);
            // 
            // lciTrack
            // 
            lciTrack.Control = cbeTrack;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciTrack).Location = new System.Drawing.Point(730, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciTrack).MaxSize = new System.Drawing.Size(155, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciTrack).MinSize = new System.Drawing.Size(155, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciTrack).Name = "lciTrack";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciTrack).Size = new System.Drawing.Size(155, 24);
            lciTrack.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciTrack).Text = "轨道数量";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciTrack).TextSize = new System.Drawing.Size(92, 14);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciTrack).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciAuxTrackParam
            // 
            lciAuxTrackParam.Control = teAuxTrackParam;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciAuxTrackParam).Location = new System.Drawing.Point(885, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciAuxTrackParam).MaxSize = new System.Drawing.Size(155, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciAuxTrackParam).MinSize = new System.Drawing.Size(155, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciAuxTrackParam).Name = "lciAuxTrackParam";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciAuxTrackParam).Size = new System.Drawing.Size(155, 24);
            lciAuxTrackParam.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciAuxTrackParam).Text = "辅料轨道参数";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciAuxTrackParam).TextSize = new System.Drawing.Size(92, 14);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciAuxTrackParam).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciLocation
            // 
            lciLocation.Control = cbeLocation;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLocation).Location = new System.Drawing.Point(1040, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLocation).MaxSize = new System.Drawing.Size(114, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLocation).MinSize = new System.Drawing.Size(114, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLocation).Name = "lciLocation";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLocation).Size = new System.Drawing.Size(138, 24);
            lciLocation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLocation).Text = "位置";
            lciLocation.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLocation).TextSize = new System.Drawing.Size(35, 14);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLocation).TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = ce_optimizerable;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem10).Location = new System.Drawing.Point(1032, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem10).MaxSize = new System.Drawing.Size(146, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem10).MinSize = new System.Drawing.Size(146, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem10).Name = "layoutControlItem10";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem10).Size = new System.Drawing.Size(146, 24);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem10).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem10).TextVisible = false;
            // 
            // lciJoinType
            // 
            lciJoinType.Control = cbeJoinType;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciJoinType).Location = new System.Drawing.Point(771, 72);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciJoinType).MaxSize = new System.Drawing.Size(407, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciJoinType).MinSize = new System.Drawing.Size(407, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciJoinType).Name = "lciJoinType";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciJoinType).Size = new System.Drawing.Size(407, 29);
            lciJoinType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciJoinType).Text = "连接方式";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciJoinType).TextSize = new System.Drawing.Size(92, 14);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = layoutControl11;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Location = new System.Drawing.Point(0, 154);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Name = "layoutControlItem1";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Size = new System.Drawing.Size(1178, 201);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).TextVisible = false;
            // 
            // lc_highSetting
            // 
            lc_highSetting.Control = pe_highSet;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_highSetting).Location = new System.Drawing.Point(0, 125);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_highSetting).MaxSize = new System.Drawing.Size(105, 29);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_highSetting).MinSize = new System.Drawing.Size(105, 29);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_highSetting).Name = "lc_highSetting";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_highSetting).Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_highSetting).Size = new System.Drawing.Size(105, 29);
            lc_highSetting.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_highSetting).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_highSetting).TextVisible = false;
            // 
            // emptySpaceItem17
            // 
            ((DevExpress.XtraLayout.LayoutControlItem)emptySpaceItem17).AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem17).Location = new System.Drawing.Point(105, 125);
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem17).Name = "emptySpaceItem17";
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem17).Size = new System.Drawing.Size(1073, 29);
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem17).TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciSourceType
            // 
            lciSourceType.Control = cbx_sourceType;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSourceType).Location = new System.Drawing.Point(407, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSourceType).MaxSize = new System.Drawing.Size(155, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSourceType).MinSize = new System.Drawing.Size(155, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSourceType).Name = "lciSourceType";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSourceType).Size = new System.Drawing.Size(155, 24);
            lciSourceType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSourceType).Text = "活动位&&固定位：";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSourceType).TextSize = new System.Drawing.Size(92, 14);
            // 
            // lciLeafType
            // 
            lciLeafType.Control = cbeLeafType;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLeafType).Location = new System.Drawing.Point(562, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLeafType).MaxSize = new System.Drawing.Size(168, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLeafType).MinSize = new System.Drawing.Size(168, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLeafType).Name = "lciLeafType";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLeafType).Size = new System.Drawing.Size(168, 24);
            lciLeafType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLeafType).Text = "扇料类型";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciLeafType).TextSize = new System.Drawing.Size(92, 14);
            // 
            // lciSelfInsert
            // 
            lciSelfInsert.Control = teSelfInsertLen;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSelfInsert).CustomizationFormText = "自插入量(mm)";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSelfInsert).Location = new System.Drawing.Point(769, 48);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSelfInsert).MaxSize = new System.Drawing.Size(409, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSelfInsert).MinSize = new System.Drawing.Size(409, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSelfInsert).Name = "lciSelfInsert";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSelfInsert).Size = new System.Drawing.Size(409, 24);
            lciSelfInsert.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSelfInsert).Text = "自插入量(mm)";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSelfInsert).TextSize = new System.Drawing.Size(92, 14);
            // 
            // lciHasBead
            // 
            lciHasBead.Control = rgHasBead;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciHasBead).CustomizationFormText = "是否带压线";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciHasBead).Location = new System.Drawing.Point(453, 72);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciHasBead).MaxSize = new System.Drawing.Size(318, 29);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciHasBead).MinSize = new System.Drawing.Size(318, 29);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciHasBead).Name = "lciHasBead";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciHasBead).Size = new System.Drawing.Size(318, 29);
            lciHasBead.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciHasBead).Text = "是否带压线";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciHasBead).TextSize = new System.Drawing.Size(92, 14);
            // 
            // lciSquareTubeSide
            // 
            lciSquareTubeSide.Control = teSquareTubeSide;
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSquareTubeSide).Location = new System.Drawing.Point(0, 72);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSquareTubeSide).Name = "lciSquareTubeSide";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSquareTubeSide).Size = new System.Drawing.Size(453, 29);
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSquareTubeSide).Text = "方管侧面";
            ((DevExpress.XtraLayout.BaseLayoutItem)lciSquareTubeSide).TextSize = new System.Drawing.Size(92, 14);
            // 
            // pageCompoment
            // 
            ((System.Windows.Forms.Control)pageCompoment).Controls.Add(layoutControl10);
            ((System.Windows.Forms.Control)pageCompoment).Name = "pageCompoment";
            pageCompoment.PageVisible = false;
            pageCompoment.Size = new System.Drawing.Size(1197, 531);
            ((System.Windows.Forms.Control)pageCompoment).Text = "组合料明细";
            // 
            // layoutControl10
            // 
            ((System.Windows.Forms.Control)layoutControl10).Controls.Add(groupControlAux);
            ((System.Windows.Forms.Control)layoutControl10).Controls.Add(groupControlMain);
            ((System.Windows.Forms.Control)layoutControl10).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)layoutControl10).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)layoutControl10).Name = "layoutControl10";
            layoutControl10.Root = layoutControlGroup10;
            ((System.Windows.Forms.Control)layoutControl10).Size = new System.Drawing.Size(1197, 531);
            ((System.Windows.Forms.Control)layoutControl10).TabIndex = 0;
            ((System.Windows.Forms.Control)layoutControl10).Text = "layoutControl10";
            // 
            // groupControlAux
            // 
            groupControlAux.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupControlAux.AppearanceCaption.Options.UseFont = true;
            ((System.Windows.Forms.Control)groupControlAux).Controls.Add(gcComponentAux);
            groupControlAux.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("增加", null, -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", true, -1, true, null, true, false, true, null, "add", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("删除", null, -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", true, -1, true, null, true, false, true, null, "del", -1)});
            groupControlAux.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            ((System.Windows.Forms.Control)groupControlAux).Location = new System.Drawing.Point(12, 152);
            ((System.Windows.Forms.Control)groupControlAux).Name = "groupControlAux";
            ((System.Windows.Forms.Control)groupControlAux).Size = new System.Drawing.Size(1173, 367);
            ((System.Windows.Forms.Control)groupControlAux).TabIndex = 5;
            ((System.Windows.Forms.Control)groupControlAux).Text = "拼料";
            groupControlAux.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(groupControlAux_CustomButtonClick);
            // 
            // gcComponentAux
            // 
            ((System.Windows.Forms.Control)gcComponentAux).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)gcComponentAux).Location = new System.Drawing.Point(2, 27);
            gcComponentAux.MainView = gvComponentAux;
            ((DevExpress.XtraEditors.Container.EditorContainer)gcComponentAux).MenuManager = barManager1;
            ((System.Windows.Forms.Control)gcComponentAux).Name = "gcComponentAux";
            ((DevExpress.XtraEditors.Container.EditorContainer)gcComponentAux).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemComboBox12,
            ricbCompnentCutAngle,
            rsluComponentAuxProfiles,
            ricbComponentAuxLocation});
            ((System.Windows.Forms.Control)gcComponentAux).Size = new System.Drawing.Size(1169, 338);
            ((System.Windows.Forms.Control)gcComponentAux).TabIndex = 5;
            ((DevExpress.XtraEditors.Container.EditorContainer)gcComponentAux).ToolTipController = toolTipController1;
            gcComponentAux.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gvComponentAux});
            // 
            // gvComponentAux
            // 
            gvComponentAux.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            gvComponentAux.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.Transparent;
            gvComponentAux.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            gvComponentAux.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
            gvComponentAux.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            gvComponentAux.Appearance.FocusedRow.Options.UseBackColor = true;
            gvComponentAux.Appearance.FocusedRow.Options.UseBorderColor = true;
            gvComponentAux.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gvComponentAux.Appearance.HeaderPanel.Options.UseFont = true;
            gvComponentAux.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGreen;
            gvComponentAux.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.LightGreen;
            gvComponentAux.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            gvComponentAux.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gvComponentAux.AppearancePrint.HeaderPanel.Options.UseFont = true;
            gvComponentAux.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumn60,
            gridColumn61,
            gridColumn63,
            gridColumn64,
            gridColumn65,
            gridColumn66,
            gridColumn67,
            gridColumn68,
            gridColumn69,
            gridColumn71,
            gridColumn72,
            gridColumn73,
            gridColumn79});
            gvComponentAux.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            ((DevExpress.XtraGrid.Views.Base.BaseView)gvComponentAux).GridControl = gcComponentAux;
            ((DevExpress.XtraGrid.Views.Base.BaseView)gvComponentAux).Name = "gvComponentAux";
            gvComponentAux.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            gvComponentAux.OptionsCustomization.AllowFilter = false;
            gvComponentAux.OptionsCustomization.AllowSort = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection)gvComponentAux.OptionsSelection).MultiSelect = true;
            gvComponentAux.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            gvComponentAux.OptionsView.EnableAppearanceEvenRow = true;
            gvComponentAux.OptionsView.ShowDetailButtons = false;
            gvComponentAux.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn60
            // 
            gridColumn60.Caption = "名称";
            gridColumn60.ColumnEdit = rsluComponentAuxProfiles;
            gridColumn60.FieldName = "linked_profile_id";
            gridColumn60.Name = "gridColumn60";
            gridColumn60.Visible = true;
            gridColumn60.VisibleIndex = 1;
            gridColumn60.Width = 95;
            // 
            // rsluComponentAuxProfiles
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)rsluComponentAuxProfiles).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)rsluComponentAuxProfiles).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)rsluComponentAuxProfiles).DisplayMember = "name";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)rsluComponentAuxProfiles).Name = "rsluComponentAuxProfiles";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)rsluComponentAuxProfiles).NullText = "[请选择拼料]";
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)rsluComponentAuxProfiles).ValueMember = "id";
            ((DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEditBase)rsluComponentAuxProfiles).View = repositoryItemSearchLookUpEdit2View;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)rsluComponentAuxProfiles).EditValueChanged += new System.EventHandler(rsluComponentAuxProfiles_EditValueChanged);
            // 
            // repositoryItemSearchLookUpEdit2View
            // 
            repositoryItemSearchLookUpEdit2View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumn75,
            gridColumn76,
            gridColumn77});
            repositoryItemSearchLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            ((DevExpress.XtraGrid.Views.Base.BaseView)repositoryItemSearchLookUpEdit2View).Name = "repositoryItemSearchLookUpEdit2View";
            repositoryItemSearchLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            repositoryItemSearchLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn75
            // 
            gridColumn75.Caption = "名称";
            gridColumn75.FieldName = "name";
            gridColumn75.Name = "gridColumn75";
            gridColumn75.Visible = true;
            gridColumn75.VisibleIndex = 0;
            // 
            // gridColumn76
            // 
            gridColumn76.Caption = "代号";
            gridColumn76.FieldName = "code";
            gridColumn76.Name = "gridColumn76";
            gridColumn76.Visible = true;
            gridColumn76.VisibleIndex = 1;
            // 
            // gridColumn77
            // 
            gridColumn77.Caption = "类型";
            gridColumn77.FieldName = "profile_type";
            gridColumn77.Name = "gridColumn77";
            gridColumn77.Visible = true;
            gridColumn77.VisibleIndex = 2;
            // 
            // gridColumn61
            // 
            gridColumn61.Caption = "名称";
            gridColumn61.FieldName = "name";
            gridColumn61.ImageAlignment = System.Drawing.StringAlignment.Far;
            gridColumn61.Name = "gridColumn61";
            gridColumn61.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            gridColumn61.Width = 81;
            // 
            // gridColumn63
            // 
            gridColumn63.Caption = "代号";
            gridColumn63.FieldName = "code";
            gridColumn63.Name = "gridColumn63";
            gridColumn63.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            gridColumn63.OptionsColumn.ReadOnly = true;
            gridColumn63.Visible = true;
            gridColumn63.VisibleIndex = 2;
            gridColumn63.Width = 71;
            // 
            // gridColumn64
            // 
            gridColumn64.Caption = "材料类型";
            gridColumn64.FieldName = "ProfileType";
            gridColumn64.Name = "gridColumn64";
            gridColumn64.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn64.OptionsColumn.ReadOnly = true;
            gridColumn64.Visible = true;
            gridColumn64.VisibleIndex = 3;
            gridColumn64.Width = 72;
            // 
            // gridColumn65
            // 
            gridColumn65.Caption = "表面处理";
            gridColumn65.ColumnEdit = ricbCompnentCutAngle;
            gridColumn65.FieldName = "SurfaceColor";
            gridColumn65.Name = "gridColumn65";
            gridColumn65.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn65.Width = 90;
            // 
            // ricbCompnentCutAngle
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)ricbCompnentCutAngle).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)ricbCompnentCutAngle).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)ricbCompnentCutAngle).Name = "ricbCompnentCutAngle";
            // 
            // gridColumn66
            // 
            gridColumn66.Caption = "位置";
            gridColumn66.ColumnEdit = repositoryItemComboBox12;
            gridColumn66.FieldName = "FaceType";
            gridColumn66.Name = "gridColumn66";
            gridColumn66.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn66.Width = 45;
            // 
            // repositoryItemComboBox12
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItemComboBox12).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)repositoryItemComboBox12).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItemComboBox12).Name = "repositoryItemComboBox12";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)repositoryItemComboBox12).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColumn67
            // 
            gridColumn67.Caption = "切角";
            gridColumn67.ColumnEdit = ricbCompnentCutAngle;
            gridColumn67.FieldName = "cut_angle";
            gridColumn67.Name = "gridColumn67";
            gridColumn67.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn67.Visible = true;
            gridColumn67.VisibleIndex = 6;
            gridColumn67.Width = 55;
            // 
            // gridColumn68
            // 
            gridColumn68.Caption = "米重";
            gridColumn68.FieldName = "meter_weight";
            gridColumn68.Name = "gridColumn68";
            gridColumn68.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn68.Width = 39;
            // 
            // gridColumn69
            // 
            gridColumn69.Caption = "成本(元/kg)";
            gridColumn69.FieldName = "cost";
            gridColumn69.Name = "gridColumn69";
            gridColumn69.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn69.Width = 90;
            // 
            // gridColumn71
            // 
            gridColumn71.Caption = "数量";
            gridColumn71.FieldName = "count";
            gridColumn71.Name = "gridColumn71";
            gridColumn71.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn71.Visible = true;
            gridColumn71.VisibleIndex = 4;
            gridColumn71.Width = 55;
            // 
            // gridColumn72
            // 
            gridColumn72.Caption = "计算公式";
            gridColumn72.FieldName = "calc_formula";
            gridColumn72.ImageAlignment = System.Drawing.StringAlignment.Far;
            gridColumn72.Name = "gridColumn72";
            gridColumn72.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn72.ToolTip = "可以使用的引用变量：内空，主料";
            gridColumn72.Visible = true;
            gridColumn72.VisibleIndex = 5;
            gridColumn72.Width = 100;
            // 
            // gridColumn73
            // 
            gridColumn73.Caption = "有效条件";
            gridColumn73.FieldName = "enable_condition";
            gridColumn73.ImageAlignment = System.Drawing.StringAlignment.Far;
            gridColumn73.Name = "gridColumn73";
            gridColumn73.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn73.Visible = true;
            gridColumn73.VisibleIndex = 8;
            gridColumn73.Width = 300;
            // 
            // gridColumn79
            // 
            gridColumn79.Caption = "拼装位置";
            gridColumn79.ColumnEdit = ricbComponentAuxLocation;
            gridColumn79.FieldName = "ComponentProfileLocation";
            gridColumn79.Name = "gridColumn79";
            gridColumn79.Visible = true;
            gridColumn79.VisibleIndex = 7;
            // 
            // ricbComponentAuxLocation
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)ricbComponentAuxLocation).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)ricbComponentAuxLocation).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ricbComponentAuxLocation.Items.AddRange(new object[] {
            "内",
            "外"});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)ricbComponentAuxLocation).Name = "ricbComponentAuxLocation";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)ricbComponentAuxLocation).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // groupControlMain
            // 
            groupControlMain.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupControlMain.AppearanceCaption.Options.UseFont = true;
            groupControlMain.CaptionLocation = DevExpress.Utils.Locations.Left;
            ((System.Windows.Forms.Control)groupControlMain).Controls.Add(gcComponentMain);
            groupControlMain.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("增加", null, -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", true, -1, true, null, true, false, true, null, "add", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("删除", null, -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", true, -1, true, null, true, false, true, null, "del", -1)});
            groupControlMain.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            ((System.Windows.Forms.Control)groupControlMain).Location = new System.Drawing.Point(12, 12);
            ((System.Windows.Forms.Control)groupControlMain).Name = "groupControlMain";
            ((System.Windows.Forms.Control)groupControlMain).Size = new System.Drawing.Size(1173, 136);
            ((System.Windows.Forms.Control)groupControlMain).TabIndex = 4;
            ((System.Windows.Forms.Control)groupControlMain).Text = "主料";
            groupControlMain.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(groupControlMain_CustomButtonClick);
            // 
            // gcComponentMain
            // 
            ((System.Windows.Forms.Control)gcComponentMain).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)gcComponentMain).Location = new System.Drawing.Point(2, 27);
            gcComponentMain.MainView = gvComponentMain;
            ((DevExpress.XtraEditors.Container.EditorContainer)gcComponentMain).MenuManager = barManager1;
            ((System.Windows.Forms.Control)gcComponentMain).Name = "gcComponentMain";
            ((DevExpress.XtraEditors.Container.EditorContainer)gcComponentMain).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemComboBox5,
            repositoryItemComboBox9,
            sluCompometMainFile,
            ricbComponentLocation});
            ((System.Windows.Forms.Control)gcComponentMain).Size = new System.Drawing.Size(1169, 107);
            ((System.Windows.Forms.Control)gcComponentMain).TabIndex = 5;
            ((DevExpress.XtraEditors.Container.EditorContainer)gcComponentMain).ToolTipController = toolTipController1;
            gcComponentMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gvComponentMain});
            // 
            // gvComponentMain
            // 
            gvComponentMain.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            gvComponentMain.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.Transparent;
            gvComponentMain.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            gvComponentMain.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
            gvComponentMain.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            gvComponentMain.Appearance.FocusedRow.Options.UseBackColor = true;
            gvComponentMain.Appearance.FocusedRow.Options.UseBorderColor = true;
            gvComponentMain.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gvComponentMain.Appearance.HeaderPanel.Options.UseFont = true;
            gvComponentMain.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGreen;
            gvComponentMain.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.LightGreen;
            gvComponentMain.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            gvComponentMain.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gvComponentMain.AppearancePrint.HeaderPanel.Options.UseFont = true;
            gvComponentMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumn46,
            gridColumn57,
            gridColumn58,
            gridColumn59,
            gridColumn62,
            gridColumn78});
            gvComponentMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            ((DevExpress.XtraGrid.Views.Base.BaseView)gvComponentMain).GridControl = gcComponentMain;
            ((DevExpress.XtraGrid.Views.Base.BaseView)gvComponentMain).Name = "gvComponentMain";
            gvComponentMain.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            gvComponentMain.OptionsCustomization.AllowFilter = false;
            gvComponentMain.OptionsCustomization.AllowSort = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection)gvComponentMain.OptionsSelection).MultiSelect = true;
            gvComponentMain.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            gvComponentMain.OptionsView.EnableAppearanceEvenRow = true;
            gvComponentMain.OptionsView.ShowDetailButtons = false;
            gvComponentMain.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn46
            // 
            gridColumn46.Caption = "名称";
            gridColumn46.ColumnEdit = sluCompometMainFile;
            gridColumn46.FieldName = "linked_profile_id";
            gridColumn46.Name = "gridColumn46";
            gridColumn46.Visible = true;
            gridColumn46.VisibleIndex = 1;
            gridColumn46.Width = 95;
            // 
            // sluCompometMainFile
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)sluCompometMainFile).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)sluCompometMainFile).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)sluCompometMainFile).DisplayMember = "name";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)sluCompometMainFile).HideSelection = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)sluCompometMainFile).Name = "sluCompometMainFile";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)sluCompometMainFile).NullText = "[请选择组合料的主料]";
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)sluCompometMainFile).ValueMember = "id";
            ((DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEditBase)sluCompometMainFile).View = gvComponentMainPofiles;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)sluCompometMainFile).EditValueChanged += new System.EventHandler(sluCompometMainFile_EditValueChanged);
            // 
            // gvComponentMainPofiles
            // 
            gvComponentMainPofiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumn70,
            gridColumn74});
            gvComponentMainPofiles.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            ((DevExpress.XtraGrid.Views.Base.BaseView)gvComponentMainPofiles).Name = "gvComponentMainPofiles";
            gvComponentMainPofiles.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvComponentMainPofiles.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn70
            // 
            gridColumn70.Caption = "名称";
            gridColumn70.FieldName = "name";
            gridColumn70.Name = "gridColumn70";
            gridColumn70.Visible = true;
            gridColumn70.VisibleIndex = 1;
            // 
            // gridColumn74
            // 
            gridColumn74.Caption = "代号";
            gridColumn74.FieldName = "code";
            gridColumn74.Name = "gridColumn74";
            gridColumn74.Visible = true;
            gridColumn74.VisibleIndex = 0;
            // 
            // gridColumn57
            // 
            gridColumn57.Caption = "名称";
            gridColumn57.FieldName = "name";
            gridColumn57.ImageAlignment = System.Drawing.StringAlignment.Far;
            gridColumn57.Name = "gridColumn57";
            gridColumn57.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            gridColumn57.Width = 81;
            // 
            // gridColumn58
            // 
            gridColumn58.Caption = "代号";
            gridColumn58.FieldName = "code";
            gridColumn58.Name = "gridColumn58";
            gridColumn58.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            gridColumn58.OptionsColumn.ReadOnly = true;
            gridColumn58.Visible = true;
            gridColumn58.VisibleIndex = 2;
            gridColumn58.Width = 71;
            // 
            // gridColumn59
            // 
            gridColumn59.Caption = "材料类型";
            gridColumn59.FieldName = "BridgeCutType";
            gridColumn59.Name = "gridColumn59";
            gridColumn59.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn59.OptionsColumn.ReadOnly = true;
            gridColumn59.Visible = true;
            gridColumn59.VisibleIndex = 3;
            gridColumn59.Width = 72;
            // 
            // gridColumn62
            // 
            gridColumn62.Caption = "切角";
            gridColumn62.ColumnEdit = repositoryItemComboBox9;
            gridColumn62.FieldName = "cut_angle";
            gridColumn62.Name = "gridColumn62";
            gridColumn62.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumn62.Width = 55;
            // 
            // repositoryItemComboBox9
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItemComboBox9).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)repositoryItemComboBox9).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItemComboBox9).Name = "repositoryItemComboBox9";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)repositoryItemComboBox9).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColumn78
            // 
            gridColumn78.Caption = "拼装位置";
            gridColumn78.ColumnEdit = ricbComponentLocation;
            gridColumn78.FieldName = "ComponentProfileLocation";
            gridColumn78.Name = "gridColumn78";
            gridColumn78.Visible = true;
            gridColumn78.VisibleIndex = 4;
            // 
            // ricbComponentLocation
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)ricbComponentLocation).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)ricbComponentLocation).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ricbComponentLocation.Items.AddRange(new object[] {
            "内",
            "外"});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)ricbComponentLocation).Name = "ricbComponentLocation";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)ricbComponentLocation).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemComboBox5
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItemComboBox5).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)repositoryItemComboBox5).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItemComboBox5).Name = "repositoryItemComboBox5";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)repositoryItemComboBox5).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // layoutControlGroup10
            // 
            ((DevExpress.XtraLayout.LayoutGroup)layoutControlGroup10).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            ((DevExpress.XtraLayout.LayoutGroup)layoutControlGroup10).GroupBordersVisible = false;
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)layoutControlGroup10.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem48,
            layoutControlItem49});
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup10).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup10).Name = "layoutControlGroup10";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup10).Size = new System.Drawing.Size(1197, 531);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup10).TextVisible = false;
            // 
            // layoutControlItem48
            // 
            layoutControlItem48.Control = groupControlMain;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem48).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem48).Name = "layoutControlItem48";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem48).Size = new System.Drawing.Size(1177, 140);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem48).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem48).TextVisible = false;
            // 
            // layoutControlItem49
            // 
            layoutControlItem49.Control = groupControlAux;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem49).Location = new System.Drawing.Point(0, 140);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem49).Name = "layoutControlItem49";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem49).Size = new System.Drawing.Size(1177, 371);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem49).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem49).TextVisible = false;
            // 
            // pageSub
            // 
            ((System.Windows.Forms.Control)pageSub).Controls.Add(layoutControl1);
            ((System.Windows.Forms.Control)pageSub).Name = "pageSub";
            pageSub.PageVisible = false;
            pageSub.Size = new System.Drawing.Size(1197, 531);
            ((System.Windows.Forms.Control)pageSub).Text = "子材料";
            // 
            // layoutControl1
            // 
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add(btn_itempaste);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add(btn_itemcopy);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add(teBarMeterWeight);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add(sbSubAdd);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add(sbSubDel);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add(gcSubProfile);
            ((System.Windows.Forms.Control)layoutControl1).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)layoutControl1).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)layoutControl1).Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(304, 159, 775, 478);
            layoutControl1.Root = layoutControlGroup1;
            ((System.Windows.Forms.Control)layoutControl1).Size = new System.Drawing.Size(1197, 531);
            ((System.Windows.Forms.Control)layoutControl1).TabIndex = 0;
            ((System.Windows.Forms.Control)layoutControl1).Text = "layoutControl1";
            // 
            // btn_itempaste
            // 
            ((System.Windows.Forms.Control)btn_itempaste).Location = new System.Drawing.Point(325, 497);
        }
    }
}
