namespace Canvas.UiTools
{
    partial class OutitemMoneyDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutitemMoneyDlg));
            this.outitemMoneyPanel = new OutitemMoneyPanel();
            this.SuspendLayout();
            // 
            // outitemMoneyPanel
            // 
            this.outitemMoneyPanel.CurrentOrderData = null;
            this.outitemMoneyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outitemMoneyPanel.Location = new System.Drawing.Point(0, 0);
            this.outitemMoneyPanel.Name = "outitemMoneyPanel";
            this.outitemMoneyPanel.Size = new System.Drawing.Size(766, 446);
            this.outitemMoneyPanel.TabIndex = 0;
            // 
            // OutitemMoneyDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 446);
            this.Controls.Add(this.outitemMoneyPanel);
            this.Name = "OutitemMoneyDlg";
            this.Text = "订单金额明细";
            this.ResumeLayout(false);
        }

        private OutitemMoneyPanel outitemMoneyPanel;
    }
}
