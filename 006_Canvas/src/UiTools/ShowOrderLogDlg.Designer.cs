namespace Canvas.UiTools
{
    partial class ShowOrderLogDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.handler = new DevExpress.XtraGrid.Columns.GridColumn();
            this.create_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.note = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.detail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1});
            this.gridControl1.Size = new System.Drawing.Size(1092, 339);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.handler,
            this.create_time,
            this.note,
            this.comment,
            this.detail});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // handler
            // 
            this.handler.Caption = "操作人";
            this.handler.FieldName = "handler";
            this.handler.Name = "handler";
            this.handler.OptionsColumn.AllowEdit = false;
            this.handler.Visible = true;
            this.handler.VisibleIndex = 0;
            // 
            // create_time
            // 
            this.create_time.Caption = "操作时间";
            this.create_time.FieldName = "create_time";
            this.create_time.Name = "create_time";
            this.create_time.OptionsColumn.AllowEdit = false;
            this.create_time.Visible = true;
            this.create_time.VisibleIndex = 1;
            // 
            // note
            // 
            this.note.Caption = "操作记录";
            this.note.FieldName = "note";
            this.note.Name = "note";
            this.note.OptionsColumn.AllowEdit = false;
            this.note.Visible = true;
            this.note.VisibleIndex = 2;
            // 
            // comment
            // 
            this.comment.Caption = "操作备注";
            this.comment.FieldName = "comment";
            this.comment.Name = "comment";
            this.comment.OptionsColumn.AllowEdit = false;
            this.comment.Visible = true;
            this.comment.VisibleIndex = 3;
            // 
            // detail
            // 
            this.detail.Caption = "修改详情";
            this.detail.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.detail.FieldName = "detail";
            this.detail.Name = "detail";
            this.detail.OptionsColumn.AllowEdit = false;
            this.detail.Visible = true;
            this.detail.VisibleIndex = 4;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // ShowOrderLogDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 339);
            this.Controls.Add(this.gridControl1);
            this.Name = "ShowOrderLogDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看日志";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn handler;
        private DevExpress.XtraGrid.Columns.GridColumn create_time;
        private DevExpress.XtraGrid.Columns.GridColumn note;
        private DevExpress.XtraGrid.Columns.GridColumn comment;
        private DevExpress.XtraGrid.Columns.GridColumn detail;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
    }
}
