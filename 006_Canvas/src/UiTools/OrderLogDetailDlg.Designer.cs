using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Canvas.UiTools
{
    public class OrderLogDetailDlg : CydeTo.MainFrame.MdiBaseModule
    {
        private System.ComponentModel.IContainer components = null;
        public OrderLogDetailDlg(string beforeUrl,string afterUrl)
        {
            InitializeComponent();
            this.Icon = global::Canvas.Properties.Resources.logo;
            this.beforeUrl = beforeUrl;
            this.afterUrl = afterUrl;
            LoadData();
        }
        public async void LoadData()
        {
            CydeTo.WaitHelper.StartWaiting(this);
            try
            {
                var beforeData = await CydeTo.MyHttpClient.GetOssString(beforeUrl);
                var afterData = await CydeTo.MyHttpClient.GetOssString(afterUrl);
                string dataA = beforeData == null ? "" : beforeData;
                string dataB = afterData == null ? "" : afterData;
                await orderLogDetailPanel1.FillData(dataA,dataB);
                CydeTo.WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                XtraMessageBox.Show("加载失败！", CydeTo.Program.Vendor);
                CydeTo.WaitHelper.StopWaiting();
            }
        }
        public override void ShowModule(bool firstShow, object data)
        {
            this.MdiParent = null;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowDialog();
        }
        public void CloseForm()
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.orderLogDetailPanel1 = new Canvas.UiTools.OrderLogDetailPanel();
            this.SuspendLayout();
            // 
            // orderLogDetailPanel1
            // 
            this.orderLogDetailPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderLogDetailPanel1.Location = new System.Drawing.Point(0, 0);
            this.orderLogDetailPanel1.Name = "orderLogDetailPanel1";
            this.orderLogDetailPanel1.Size = new System.Drawing.Size(1486, 908);
            this.orderLogDetailPanel1.TabIndex = 0;
            // 
            // OrderLogDetailDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1486, 908);
            this.Controls.Add(this.orderLogDetailPanel1);
            this.Name = "OrderLogDetailDlg";
            this.Text = "订单日志详情";
            this.ResumeLayout(false);

        }
        private Canvas.UiTools.OrderLogDetailPanel orderLogDetailPanel1;
        public string beforeUrl = "";
        public string afterUrl = "";

        #endregion
    }
}
