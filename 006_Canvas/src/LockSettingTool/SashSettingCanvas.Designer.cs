namespace Canvas.LockSettingTool
{
    public partial class SashSettingCanvas
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.White;
            this.Name = "SashSettingCanvas";
            this.Size = new System.Drawing.Size(600, 300);
            this.ResumeLayout(false);
        }
    }
}
