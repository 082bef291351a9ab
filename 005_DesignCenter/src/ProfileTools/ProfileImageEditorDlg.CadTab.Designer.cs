namespace DesignCenter.ProfileTools
{
    partial class ProfileImageEditorDlg
    {
        private void InitializeComponentPart7()
        {
            this.ricbTrackCutAngle.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn48
            // 
            this.gridColumn48.Caption = "米重";
            this.gridColumn48.FieldName = "meter_weight";
            this.gridColumn48.Name = "gridColumn48";
            this.gridColumn48.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn48.Width = 39;
            // 
            // gridColumn49
            // 
            this.gridColumn49.Caption = "成本(元/kg)";
            this.gridColumn49.FieldName = "cost";
            this.gridColumn49.Name = "gridColumn49";
            this.gridColumn49.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn49.Width = 90;
            // 
            // gridColumn50
            // 
            this.gridColumn50.Caption = "玻璃插入量";
            this.gridColumn50.FieldName = "glass_insert";
            this.gridColumn50.Name = "gridColumn50";
            this.gridColumn50.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn50.Width = 90;
            // 
            // gridColumn51
            // 
            this.gridColumn51.Caption = "数量";
            this.gridColumn51.FieldName = "count";
            this.gridColumn51.Name = "gridColumn51";
            this.gridColumn51.OptionsColumn.AllowEdit = false;
            this.gridColumn51.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn51.OptionsColumn.ReadOnly = true;
            this.gridColumn51.Visible = true;
            this.gridColumn51.VisibleIndex = 5;
            this.gridColumn51.Width = 44;
            // 
            // gridColumn52
            // 
            this.gridColumn52.Caption = "计算公式";
            this.gridColumn52.FieldName = "calc_formula";
            this.gridColumn52.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn52.Name = "gridColumn52";
            this.gridColumn52.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn52.ToolTip = "可以使用的引用变量：内空，主料，辅料轨道参数，竖锁条数量";
            this.gridColumn52.Visible = true;
            this.gridColumn52.VisibleIndex = 6;
            this.gridColumn52.Width = 163;
            // 
            // gridColumn53
            // 
            this.gridColumn53.Caption = "有效条件";
            this.gridColumn53.FieldName = "others";
            this.gridColumn53.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn53.Name = "gridColumn53";
            this.gridColumn53.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn53.ToolTip = "可以引用所有辅料公式的条件，额外增加：推拉扇靠锁=是   轨道编号=1";
            this.gridColumn53.Visible = true;
            this.gridColumn53.VisibleIndex = 7;
            this.gridColumn53.Width = 387;
            // 
            // gridColumn54
            // 
            this.gridColumn54.Caption = "参与优化";
            this.gridColumn54.ColumnEdit = this.riceTrackOptimizerable;
            this.gridColumn54.FieldName = "optimizerable";
            this.gridColumn54.Name = "gridColumn54";
            this.gridColumn54.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn54.Width = 57;
            // 
            // riceTrackOptimizerable
            // 
            this.riceTrackOptimizerable.AutoHeight = false;
            this.riceTrackOptimizerable.Name = "riceTrackOptimizerable";
            // 
            // gridColumn55
            // 
            this.gridColumn55.Caption = "截面图";
            this.gridColumn55.ColumnEdit = this.repositoryItemHyperLinkEdit3;
            this.gridColumn55.FieldName = "content";
            this.gridColumn55.Name = "gridColumn55";
            this.gridColumn55.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn55.Tag = "profile_cad";
            this.gridColumn55.Width = 51;
            // 
            // repositoryItemHyperLinkEdit3
            // 
            this.repositoryItemHyperLinkEdit3.AutoHeight = false;
            this.repositoryItemHyperLinkEdit3.Name = "repositoryItemHyperLinkEdit3";
            // 
            // gridColumn56
            // 
            this.gridColumn56.Caption = "更多";
            this.gridColumn56.ColumnEdit = this.rlhle_TrackAuxMore;
            this.gridColumn56.FieldName = "more";
            this.gridColumn56.Name = "gridColumn56";
            this.gridColumn56.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn56.Visible = true;
            this.gridColumn56.VisibleIndex = 8;
            this.gridColumn56.Width = 57;
            // 
            // rlhle_TrackAuxMore
            // 
            this.rlhle_TrackAuxMore.AutoHeight = false;
            this.rlhle_TrackAuxMore.Caption = "更多";
            this.rlhle_TrackAuxMore.Name = "rlhle_TrackAuxMore";
            this.rlhle_TrackAuxMore.Click += new System.EventHandler(this.rihle_trackAuxMore_Click);
            // 
            // repositoryItemSearchLookUpEdit1
            // 
            this.repositoryItemSearchLookUpEdit1.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSearchLookUpEdit1.Name = "repositoryItemSearchLookUpEdit1";
            this.repositoryItemSearchLookUpEdit1.NullText = "[请选择]";
            this.repositoryItemSearchLookUpEdit1.ShowClearButton = false;
            this.repositoryItemSearchLookUpEdit1.View = this.gridView2;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup9.GroupBordersVisible = false;
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItem44,
            this.layoutControlItem43,
            this.layoutControlItem42,
            this.layoutControlItem41,
            this.emptySpaceItem8});
            this.layoutControlGroup9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup9.Name = "Root";
            this.layoutControlGroup9.Size = new System.Drawing.Size(1197, 531);
            this.layoutControlGroup9.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.gcTrackAuxProfile;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(1177, 485);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.sbAddTrackAux;
            this.layoutControlItem44.Location = new System.Drawing.Point(0, 485);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(95, 26);
            this.layoutControlItem44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem44.TextVisible = false;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.sbDelTrackAux;
            this.layoutControlItem43.Location = new System.Drawing.Point(95, 485);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(95, 26);
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem43.TextVisible = false;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.sbCopyTrackAux;
            this.layoutControlItem42.Location = new System.Drawing.Point(190, 485);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem42.TextVisible = false;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.sbPasteTrackAux;
            this.layoutControlItem41.Location = new System.Drawing.Point(290, 485);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(104, 26);
            this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem41.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(394, 485);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(783, 26);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pageCad
            // 
            this.pageCad.Controls.Add(this.layoutControl2);
            this.pageCad.Name = "pageCad";
            this.pageCad.Size = new System.Drawing.Size(1197, 531);
            this.pageCad.Text = "CAD截面图";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.toolStrip1);
            this.layoutControl2.Controls.Add(this.panelCenter);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(801, 237, 250, 350);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(1197, 531);
            this.layoutControl2.TabIndex = 2;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem24,
            this.layoutControlItem25});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1197, 531);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.toolStrip1;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(104, 32);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(1177, 32);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            this.layoutControlItem24.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.panelCenter;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(1177, 479);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddAux),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelAux)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // layoutControl6
            // 
            this.layoutControl6.Controls.Add(this.sbCancel);
            this.layoutControl6.Controls.Add(this.sbOK);
            this.layoutControl6.Controls.Add(this.xtraTabControl1);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Location = new System.Drawing.Point(0, 0);
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(624, 247, 426, 549);
            this.layoutControl6.Root = this.layoutControlGroup6;
            this.layoutControl6.Size = new System.Drawing.Size(1227, 610);
            this.layoutControl6.TabIndex = 21;
            this.layoutControl6.Text = "layoutControl6";
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(1104, 576);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(111, 22);
            this.sbCancel.StyleController = this.layoutControl6;
            this.sbCancel.TabIndex = 18;
            this.sbCancel.Text = "取消";
            // 
            // sbOK
            // 
            this.sbOK.Location = new System.Drawing.Point(986, 576);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new System.Drawing.Size(114, 22);
            this.sbOK.StyleController = this.layoutControl6;
            this.sbOK.TabIndex = 17;
            this.sbOK.Text = "保存";
            this.sbOK.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.emptySpaceItem1});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Size = new System.Drawing.Size(1227, 610);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.xtraTabControl1;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(1207, 564);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.sbOK;
            this.layoutControlItem22.Location = new System.Drawing.Point(974, 564);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(118, 26);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.sbCancel;
            this.layoutControlItem23.Location = new System.Drawing.Point(1092, 564);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(115, 26);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 564);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(974, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(407, 144);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(10, 48);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControl12
            // 
            this.layoutControl12.Controls.Add(this.simpleButton1);
            this.layoutControl12.Controls.Add(this.simpleButton2);
            this.layoutControl12.Controls.Add(this.xtraTabControl2);
            this.layoutControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl12.Location = new System.Drawing.Point(0, 0);
            this.layoutControl12.Name = "layoutControl12";
            this.layoutControl12.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(624, 247, 426, 549);
            this.layoutControl12.Root = this.layoutControlGroup22;
            this.layoutControl12.Size = new System.Drawing.Size(1187, 566);
            this.layoutControl12.TabIndex = 21;
            this.layoutControl12.Text = "layoutControl6";
            // 
            // simpleButton1
            // 
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton1.Location = new System.Drawing.Point(1068, 532);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(107, 22);
            this.simpleButton1.StyleController = this.layoutControl12;
            this.simpleButton1.TabIndex = 18;
            this.simpleButton1.Text = "取消";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(954, 532);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(110, 22);
            this.simpleButton2.StyleController = this.layoutControl12;
            this.simpleButton2.TabIndex = 17;
            this.simpleButton2.Text = "保存";
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage9;
            this.xtraTabControl2.Size = new System.Drawing.Size(1163, 516);
            this.xtraTabControl2.TabIndex = 16;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage7,
            this.xtraTabPage8,
            this.xtraTabPage9});
            // 
            // xtraTabPage9
            // 
            this.xtraTabPage9.Controls.Add(this.layoutControl21);
            this.xtraTabPage9.Name = "xtraTabPage9";
            this.xtraTabPage9.Size = new System.Drawing.Size(1157, 487);
            this.xtraTabPage9.Text = "CAD截面图";
            // 
            // layoutControl21
            // 
            this.layoutControl21.Controls.Add(this.toolStrip2);
            this.layoutControl21.Controls.Add(this.panel1);
            this.layoutControl21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl21.Location = new System.Drawing.Point(0, 0);
            this.layoutControl21.Name = "layoutControl21";
            this.layoutControl21.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(801, 237, 250, 350);
            this.layoutControl21.Root = this.layoutControlGroup21;
            this.layoutControl21.Size = new System.Drawing.Size(1157, 487);
            this.layoutControl21.TabIndex = 2;
            this.layoutControl21.Text = "layoutControl2";
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripButton10,
            this.toolStripButton11,
            this.toolStripButton12});
            this.toolStrip2.Location = new System.Drawing.Point(12, 12);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1133, 28);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(61, 25);
            this.toolStripButton3.Text = "导入CAD";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(60, 25);
            this.toolStripButton5.Text = "导入图片";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(48, 25);
            this.toolStripButton6.Text = "上下翻";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(48, 25);
            this.toolStripButton7.Text = "左右翻";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(36, 25);
            this.toolStripButton8.Text = "旋转";
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(60, 25);
            this.toolStripButton9.Text = "设置中心";
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(60, 25);
            this.toolStripButton10.Text = "画参考线";
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(48, 25);
            this.toolStripButton11.Text = "量尺寸";
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(60, 25);
            this.toolStripButton12.Text = "检测边缘";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1133, 431);
            this.panel1.TabIndex = 1;
            // 
            // layoutControlGroup21
            // 
            this.layoutControlGroup21.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup21.GroupBordersVisible = false;
            this.layoutControlGroup21.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem117,
            this.layoutControlItem118});
            this.layoutControlGroup21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup21.Name = "Root";
            this.layoutControlGroup21.Size = new System.Drawing.Size(1157, 487);
            this.layoutControlGroup21.TextVisible = false;
            // 
            // layoutControlItem117
            // 
            this.layoutControlItem117.Control = this.toolStrip2;
            this.layoutControlItem117.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem117.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem117.MinSize = new System.Drawing.Size(104, 32);
            this.layoutControlItem117.Name = "layoutControlItem24";
            this.layoutControlItem117.Size = new System.Drawing.Size(1137, 32);
            this.layoutControlItem117.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem117.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem117.TextVisible = false;
            this.layoutControlItem117.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem118
            // 
            this.layoutControlItem118.Control = this.panel1;
            this.layoutControlItem118.Location = new System.Drawing.Point(0, 1);
            this.layoutControlItem118.Name = "layoutControlItem25";
            this.layoutControlItem118.Size = new System.Drawing.Size(1137, 435);
            this.layoutControlItem118.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem118.TextVisible = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.layoutControl13);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1157, 487);
            this.xtraTabPage1.Text = "主材料";
            // 
            // layoutControl13
            // 
            this.layoutControl13.Controls.Add(this.comboBoxEdit1);
            this.layoutControl13.Controls.Add(this.comboBoxEdit3);
            this.layoutControl13.Controls.Add(this.checkEdit3);
            this.layoutControl13.Controls.Add(this.comboBoxEdit5);
            this.layoutControl13.Controls.Add(this.comboBoxEdit6);
            this.layoutControl13.Controls.Add(this.comboBoxEdit7);
            this.layoutControl13.Controls.Add(this.treeListLookUpEdit1);
            this.layoutControl13.Controls.Add(this.textEdit11);
            this.layoutControl13.Controls.Add(this.memoEdit1);
            this.layoutControl13.Controls.Add(this.comboBoxEdit8);
            this.layoutControl13.Controls.Add(this.textBox1);
            this.layoutControl13.Controls.Add(this.textEdit17);
            this.layoutControl13.Controls.Add(this.textBox2);
            this.layoutControl13.Controls.Add(this.textEdit20);
            this.layoutControl13.Controls.Add(this.searchLookUpEdit1);
            this.layoutControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl13.Location = new System.Drawing.Point(0, 0);
            this.layoutControl13.Name = "layoutControl13";
            this.layoutControl13.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(45, 132, 366, 564);
            this.layoutControl13.Root = this.layoutControlGroup12;
            this.layoutControl13.Size = new System.Drawing.Size(1157, 487);
            this.layoutControl13.TabIndex = 16;
            this.layoutControl13.Text = "layoutControl7";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(514, 36);
            this.comboBoxEdit1.MenuManager = this.barManager2;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Size = new System.Drawing.Size(51, 20);
            this.comboBoxEdit1.StyleController = this.layoutControl13;
            this.comboBoxEdit1.TabIndex = 45;
            // 
            // comboBoxEdit3
            // 
            this.comboBoxEdit3.Location = new System.Drawing.Point(1095, 36);
            this.comboBoxEdit3.MenuManager = this.barManager2;
            this.comboBoxEdit3.Name = "comboBoxEdit3";
            this.comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit3.Size = new System.Drawing.Size(50, 20);
            this.comboBoxEdit3.StyleController = this.layoutControl13;
            this.comboBoxEdit3.TabIndex = 36;
            // 
            // checkEdit3
            // 
            this.checkEdit3.EditValue = true;
            this.checkEdit3.Location = new System.Drawing.Point(1018, 12);
            this.checkEdit3.MenuManager = this.barManager2;
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "参与优化";
            this.checkEdit3.Size = new System.Drawing.Size(127, 19);
            this.checkEdit3.StyleController = this.layoutControl13;
            this.checkEdit3.TabIndex = 35;
            // 
            // comboBoxEdit5
            // 
            this.comboBoxEdit5.EditValue = "斜连接";
            this.comboBoxEdit5.Location = new System.Drawing.Point(813, 60);
            this.comboBoxEdit5.MenuManager = this.barManager2;
            this.comboBoxEdit5.Name = "comboBoxEdit5";
            this.comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit5.Properties.Items.AddRange(new object[] {
            "斜连接",
            "竖通",
            "横通",
            "对角门",
            "倒对角门",
            "45度",
            "上横下竖",
            "上斜下横"});
            this.comboBoxEdit5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit5.Size = new System.Drawing.Size(332, 20);
            this.comboBoxEdit5.StyleController = this.layoutControl13;
            this.comboBoxEdit5.TabIndex = 28;
            // 
            // comboBoxEdit6
            // 
            this.comboBoxEdit6.Location = new System.Drawing.Point(664, 36);
            this.comboBoxEdit6.MenuManager = this.barManager2;
            this.comboBoxEdit6.Name = "comboBoxEdit6";
            this.comboBoxEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit6.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit6.Size = new System.Drawing.Size(50, 20);
            this.comboBoxEdit6.StyleController = this.layoutControl13;
            this.comboBoxEdit6.TabIndex = 27;
            // 
            // comboBoxEdit7
            // 
            this.comboBoxEdit7.Location = new System.Drawing.Point(813, 12);
            this.comboBoxEdit7.MenuManager = this.barManager2;
            this.comboBoxEdit7.Name = "comboBoxEdit7";
            this.comboBoxEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit7.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit7.Size = new System.Drawing.Size(201, 20);
            this.comboBoxEdit7.StyleController = this.layoutControl13;
            this.comboBoxEdit7.TabIndex = 26;
            // 
            // treeListLookUpEdit1
            // 
            this.treeListLookUpEdit1.EditValue = "";
            this.treeListLookUpEdit1.Location = new System.Drawing.Point(107, 36);
            this.treeListLookUpEdit1.MenuManager = this.barManager2;
            this.treeListLookUpEdit1.Name = "treeListLookUpEdit1";
            this.treeListLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.treeListLookUpEdit1.Properties.TreeList = this.treeList1;
            this.treeListLookUpEdit1.Size = new System.Drawing.Size(308, 20);
            this.treeListLookUpEdit1.StyleController = this.layoutControl13;
            this.treeListLookUpEdit1.TabIndex = 25;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.EnableFiltering = true;
            this.treeList1.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList1.Size = new System.Drawing.Size(400, 200);
            this.treeList1.TabIndex = 0;
            this.treeList1.ToolTipController = this.toolTipController2;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "请选择类型";
            this.treeListColumn2.FieldName = "Name";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 0;
            // 
            // toolTipController2
            // 
            this.toolTipController2.AutoPopDelay = 20000;
            this.toolTipController2.InitialDelay = 1;
            this.toolTipController2.ShowBeak = true;
            // 
            // textEdit11
            // 
            this.textEdit11.Location = new System.Drawing.Point(981, 36);
            this.textEdit11.MenuManager = this.barManager2;
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.textEdit11.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit11.Properties.ReadOnly = true;
            this.textEdit11.Size = new System.Drawing.Size(70, 20);
            this.textEdit11.StyleController = this.layoutControl13;
            this.textEdit11.TabIndex = 21;
            this.textEdit11.Visible = false;
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(107, 310);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit1.Size = new System.Drawing.Size(1038, 165);
            this.memoEdit1.StyleController = this.layoutControl13;
            this.memoEdit1.TabIndex = 15;
            // 
            // comboBoxEdit8
            // 
            this.comboBoxEdit8.EditValue = "2";
            this.comboBoxEdit8.Location = new System.Drawing.Point(813, 36);
            this.comboBoxEdit8.MenuManager = this.barManager2;
            this.comboBoxEdit8.Name = "comboBoxEdit8";
            this.comboBoxEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit8.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBoxEdit8.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit8.Size = new System.Drawing.Size(69, 20);
            this.comboBoxEdit8.StyleController = this.layoutControl13;
            this.comboBoxEdit8.TabIndex = 4;
            this.comboBoxEdit8.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(310, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(105, 20);
            this.textBox1.TabIndex = 2;
            this.textBox1.Visible = false;
            // 
            // textEdit17
            // 
            this.textEdit17.Location = new System.Drawing.Point(514, 60);
            this.textEdit17.Name = "textEdit17";
            this.textEdit17.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit17.Size = new System.Drawing.Size(200, 20);
            this.textEdit17.StyleController = this.layoutControl13;
            this.textEdit17.TabIndex = 16;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(514, 12);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(200, 20);
            this.textBox2.TabIndex = 3;
            // 
            // textEdit20
            // 
            this.textEdit20.Location = new System.Drawing.Point(107, 60);
            this.textEdit20.Name = "textEdit20";
            this.textEdit20.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit20.Size = new System.Drawing.Size(308, 20);
            this.textEdit20.StyleController = this.layoutControl13;
            this.textEdit20.TabIndex = 13;
            // 
            // searchLookUpEdit1
            // 
            this.searchLookUpEdit1.Location = new System.Drawing.Point(107, 12);
            this.searchLookUpEdit1.MenuManager = this.barManager2;
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            this.searchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit1.Properties.NullText = "[请选择型材]";
            this.searchLookUpEdit1.Properties.View = this.gridView1;
            this.searchLookUpEdit1.Size = new System.Drawing.Size(104, 20);
            this.searchLookUpEdit1.StyleController = this.layoutControl13;
            this.searchLookUpEdit1.TabIndex = 33;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn83,
            this.gridColumn84,
            this.gridColumn85});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsFind.FindNullPrompt = "输入关键字搜索";
            this.gridView1.OptionsFind.ShowClearButton = false;
            this.gridView1.OptionsFind.ShowCloseButton = false;
            this.gridView1.OptionsFind.ShowFindButton = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn83
            // 
            this.gridColumn83.Caption = "名称";
            this.gridColumn83.FieldName = "name";
            this.gridColumn83.Name = "gridColumn83";
            this.gridColumn83.Visible = true;
            this.gridColumn83.VisibleIndex = 0;
            // 
            // gridColumn84
            // 
            this.gridColumn84.Caption = "编号";
            this.gridColumn84.FieldName = "bom_code";
            this.gridColumn84.Name = "gridColumn84";
            this.gridColumn84.Visible = true;
            this.gridColumn84.VisibleIndex = 1;
            // 
            // gridColumn85
            // 
            this.gridColumn85.Caption = "米重";
            this.gridColumn85.FieldName = "meter_weight";
            this.gridColumn85.Name = "gridColumn85";
            this.gridColumn85.Visible = true;
            this.gridColumn85.VisibleIndex = 2;
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup12.GroupBordersVisible = false;
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem12,
            this.layoutControlItem18,
            this.layoutControlItem39,
            this.layoutControlItem40,
            this.layoutControlItem45,
            this.layoutControlItem46,
            this.layoutControlItem47,
            this.layoutControlItem52,
            this.layoutControlItem53,
            this.layoutControlItem54,
            this.layoutControlItem55,
            this.layoutControlItem56,
            this.layoutControlItem57,
            this.layoutControlItem58,
            this.layoutControlGroup13});
            this.layoutControlGroup12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup12.Name = "Root";
            this.layoutControlGroup12.Size = new System.Drawing.Size(1157, 487);
            this.layoutControlGroup12.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit20;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem2.Name = "lciBigFace";
            this.layoutControlItem2.Size = new System.Drawing.Size(407, 24);
            this.layoutControlItem2.Text = "计算面(mm)";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(92, 14);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textBox2;
            this.layoutControlItem12.Location = new System.Drawing.Point(407, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(299, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(299, 24);
            this.layoutControlItem12.Name = "layoutControlItem11";
            this.layoutControlItem12.Size = new System.Drawing.Size(299, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "代号";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(92, 14);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textBox1;
            this.layoutControlItem18.Location = new System.Drawing.Point(203, 0);
            this.layoutControlItem18.Name = "lciName";
            this.layoutControlItem18.Size = new System.Drawing.Size(204, 24);
            this.layoutControlItem18.Text = "名称";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(92, 14);
            this.layoutControlItem18.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.memoEdit1;
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 298);
            this.layoutControlItem39.Name = "layoutControlItem4";
            this.layoutControlItem39.Size = new System.Drawing.Size(1137, 169);
            this.layoutControlItem39.Text = "备注";
            this.layoutControlItem39.TextSize = new System.Drawing.Size(92, 14);
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.textEdit17;
            this.layoutControlItem40.Location = new System.Drawing.Point(407, 48);
            this.layoutControlItem40.MaxSize = new System.Drawing.Size(299, 24);
            this.layoutControlItem40.MinSize = new System.Drawing.Size(299, 24);
            this.layoutControlItem40.Name = "lciGlassIns";
            this.layoutControlItem40.Size = new System.Drawing.Size(299, 24);
            this.layoutControlItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem40.Text = "玻璃插入量(mm)";
            this.layoutControlItem40.TextSize = new System.Drawing.Size(92, 14);
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.treeListLookUpEdit1;
            this.layoutControlItem45.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem45.MaxSize = new System.Drawing.Size(407, 24);
            this.layoutControlItem45.MinSize = new System.Drawing.Size(407, 24);
            this.layoutControlItem45.Name = "lcType";
            this.layoutControlItem45.Size = new System.Drawing.Size(407, 24);
            this.layoutControlItem45.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem45.Text = "种类";
            this.layoutControlItem45.TextSize = new System.Drawing.Size(92, 14);
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.comboBoxEdit7;
            this.layoutControlItem46.CustomizationFormText = "材料类型";
            this.layoutControlItem46.Location = new System.Drawing.Point(706, 0);
            this.layoutControlItem46.MaxSize = new System.Drawing.Size(300, 24);
            this.layoutControlItem46.MinSize = new System.Drawing.Size(300, 24);
            this.layoutControlItem46.Name = "layoutControlItem9";
            this.layoutControlItem46.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem46.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem46.Text = "材料类型";
        }
    }
}
