/*
 * Shows a short non-modal notice: the private constructor builds a topmost tool window with one
 * centred label, and the four-argument Alert places it, starts its timer and shows it. The shorter
 * overloads only supply a caption and ScreenCenter. A timer tick closes the form, and closing
 * disposes the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XWidgets
{
    /// <summary>
    /// A short notice that shows itself for a few seconds and closes on its own.
    /// </summary>
    public partial class XAlertControl : Form
    {
        /// <summary>
        /// The first tick, after 3000 ms, closes the form, so the notice lasts about three seconds.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 3000 };

        private XAlertControl(string text, string caption)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            // Manual placement lets the Location set in Alert take effect.
            StartPosition = FormStartPosition.Manual;
            Size = new Size(300, 120);
            Text = caption;
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            _timer.Tick += (s, e) => Close();
        }

        public static void Alert(Form owner, string text, string caption, XAlertPos pos)
        {
            var alert = new XAlertControl(text, caption);
            var area = Screen.PrimaryScreen.WorkingArea;
            var name = pos.ToString().ToLowerInvariant();
            // Each axis comes from the lowercased enum name. A name containing "left" or "right"
            // pins that edge of the primary working area, and one containing "top" or "bottom"
            // pins that edge. Any other name centres the notice on that axis, so a 1920x1040 area
            // gives ScreenCenter (810, 460). The cursor positions put the top-left corner at the
            // pointer, unclamped.
            if (pos == XAlertPos.CursPos || pos == XAlertPos.NextToMouse)
                alert.Location = Cursor.Position;
            else
                alert.Location = new Point(
                    name.Contains("left") ? area.Left : name.Contains("right") ? area.Right - alert.Width : area.Left + (area.Width - alert.Width) / 2,
                    name.Contains("bottom") ? area.Bottom - alert.Height : name.Contains("top") ? area.Top : area.Top + (area.Height - alert.Height) / 2);
            alert.FormClosed += (s, e) => alert._timer.Dispose();
            alert._timer.Start();
            // With a live owner, the notice is shown owned by it. A null or disposed owner gets an
            // unowned window.
            if (owner != null && !owner.IsDisposed)
                alert.Show(owner);
            else
                alert.Show();
        }
    }
}

namespace XWidgets
{
    public partial class XAlertControl
    {
        /// <summary>
        /// A notice with the program's caption, in the middle of the screen.
        /// </summary>
        public static void Alert(Form owner, string text)
        {
            Alert(owner, text, CydeTo.Program.Vendor, XAlertPos.ScreenCenter);
        }
    }
}

namespace XWidgets
{
    public partial class XAlertControl
    {
        /// <summary>
        /// A notice with the given caption, in the middle of the screen.
        /// </summary>
        public static void Alert(Form owner, string text, string caption)
        {
            Alert(owner, text, caption, XAlertPos.ScreenCenter);
        }
    }
}
