using System.Drawing;
using System.Windows.Forms;

namespace XWidgets
{
    /// <summary>
    /// A progress window over a long task: a title, a message and a caption the task updates.
    /// </summary>
    public class ShowDialogForm : Form
    {
        private readonly Label lblCaption = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleCenter };

        public ShowDialogForm(string title, string message, string caption, int count)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(320, 120);
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(lblCaption);
            lblCaption.Text = caption;
            Show();
        }

        public void SetCaption(string caption)
        {
            lblCaption.Text = caption;
            Application.DoEvents();
        }
    }
}
