// Stands in for DevExpress (DevExpress.Utils): appearance settings, formats, image lists, tool tips and the wait form.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, NoWrap, Wrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Right, Top, Bottom }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Colors and font of a part of a control; a control that owns it reads it when it paints.</summary>
    public class AppearanceObject
    {
        Font font;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Options.UseFont = true; OnChanged(); } }
        Color foreColor, backColor, backColor2, borderColor;
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = true; OnChanged(); } }
        public Image Image { get; set; }
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public StringFormat GetStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            return f;
        }

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var brush = new SolidBrush(foreColor.IsEmpty ? SystemColors.ControlText : foreColor))
                cache.Graphics.DrawString(text, Font, brush, bounds, GetStringFormat());
        }

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds, Font font, Brush brush, StringFormat format)
            => cache.Graphics.DrawString(text, font, brush, bounds, format);

        /// <summary>
        /// Assign copies only the font and the fore, back and border colours and raises Changed
        /// once; BackColor2, Image, Options and TextOptions keep their old values, unlike
        /// DevExpress, whose Assign copies those settings too.
        /// </summary>
        public void Assign(AppearanceObject source)
        {
            font = source.font; foreColor = source.foreColor; backColor = source.backColor; borderColor = source.borderColor;
            OnChanged();
        }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None) return value.ToString();
            // The Format provider is not read here: string.Format and IFormattable.ToString run
            // with the current culture, whereas DevExpress formats with the Format provider when
            // one is set.
            try { return FormatString.Contains("{") ? string.Format(FormatString, value) : value is IFormattable f ? f.ToString(FormatString, null) : value.ToString(); }
            catch (FormatException) { return value.ToString(); }
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, Point point) { SelectedControl = control; SelectedObject = selectedObject; ControlMousePosition = point; }
        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows hints through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        /// <summary>
        /// AllowHtmlText, ShowBeak and ToolTipType are only stored and nothing in this stub reads
        /// them, while DevExpress renders HTML markup, draws the beak and picks the kind of hint
        /// from these settings.
        /// </summary>
        public bool AllowHtmlText { get; set; }
        public bool ShowBeak { get; set; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public ToolTipType ToolTipType { get; set; }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>
        /// HostAt ignores the screen point and returns Form.ActiveForm, so ShowHint at a screen
        /// point shows nothing while no form of this application is active; DevExpress shows its
        /// own hint window at that point.
        /// </summary>
        Control HostAt(Point screen) => Form.ActiveForm;

        public void ShowHint(string text, Point screenPoint) => ShowHint(text, null, screenPoint);
        public void ShowHint(string text, string title, Point screenPoint)
        {
            var host = HostAt(screenPoint);
            if (host == null) return;
            tip.ToolTipTitle = title ?? "";
            tip.Show(text, host, OnScreen(host, host.PointToClient(screenPoint), text, title), AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }
        public void ShowHint(string text, string title, Control control, ToolTipLocation location)
        {
            if (control == null) return;
            tip.ToolTipTitle = title ?? "";
            tip.Show(text, control, Beside(control, location, HintSize(text, title)), AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }

        /// <summary>The size of a hint of this text and title.</summary>
        static Size HintSize(string text, string title)
        {
            Size body = TextRenderer.MeasureText(text ?? "", SystemFonts.DefaultFont), head = TextRenderer.MeasureText(title ?? "", new Font(SystemFonts.DefaultFont, FontStyle.Bold));
            return new Size(Math.Max(body.Width, head.Width) + 16, body.Height + head.Height + 16);
        }

        /// <summary>The point in the control's client area where a hint of this text starts so that it stays on the screen.</summary>
        static Point OnScreen(Control control, Point client, string text, string title)
        {
            var size = HintSize(text, title);
            var area = Screen.FromControl(control).WorkingArea;
            var at = control.PointToScreen(client);
            return control.PointToClient(new Point(Math.Max(area.Left, Math.Min(at.X, area.Right - size.Width)), Math.Max(area.Top, Math.Min(at.Y, area.Bottom - size.Height))));
        }

        /// <summary>
        /// The point in the control's client area where a hint of this size starts: on the side of the control that the location
        /// names, at that side's start, centre or end, or below the control where that side has no room on the screen; moved
        /// along the side to stay on the screen.
        /// </summary>
        static Point Beside(Control control, ToolTipLocation location, Size size)
        {
            var area = Screen.FromControl(control).WorkingArea;
            var box = control.RectangleToScreen(control.ClientRectangle);
            // The locations run Bottom, Left, Right, Top, each at its start, centre and end (the default below at the start).
            int side = Math.Max(0, (int)location - 1) / 3, align = Math.Max(0, (int)location - 1) % 3;
            int x = side == 1 ? box.Left - size.Width : side == 2 ? box.Right : box.Left + align * (box.Width - size.Width) / 2;
            int y = side == 0 ? box.Bottom : side == 3 ? box.Top - size.Height : box.Top + align * (box.Height - size.Height) / 2;
            if (x < area.Left && side == 1 || x + size.Width > area.Right && side == 2 || y < area.Top && side == 3)
            {
                side = 0;
                x = box.Left;
                y = box.Bottom;
            }
            return control.PointToClient(side == 1 || side == 2
                ? new Point(x, Math.Max(area.Top, Math.Min(y, area.Bottom - size.Height)))
                : new Point(Math.Max(area.Left, Math.Min(x, area.Right - size.Width)), y));
        }
        public void ShowHint(ToolTipControlInfo info) => ShowHint(info.Text, info.Title, Control.MousePosition);
        public void HideHint() { var host = Form.ActiveForm; if (host != null) tip.Hide(host); }

        /// <summary>Asks GetActiveObjectInfo what the mouse is over in a control and shows the hint it gives.</summary>
        internal void Attach(Control control)
        {
            string shown = null;
            control.MouseMove += (s, e) =>
            {
                if (GetActiveObjectInfo == null) return;
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, e.Location);
                GetActiveObjectInfo(this, args);
                var text = args.Info?.Text;
                if (text == shown) return;
                shown = text;
                if (string.IsNullOrEmpty(text)) { tip.Hide(control); return; }
                tip.ToolTipTitle = args.Info.Title ?? "";
                tip.Show(text, control, e.X + 12, e.Y + 16, AutoPopDelay > 0 ? AutoPopDelay : 5000);
            };
            control.MouseLeave += (s, e) => { shown = null; tip.Hide(control); };
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>The serialized image list a designer stores; holds the images it carries.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageList.ImageCollection Images { get; set; }
    }

    public partial class ImageCollection : Component
    {
        readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageCollectionImages Images => new ImageCollectionImages(list);
        public ImageList ImageList => list;
        public Size ImageSize { get => list.ImageSize; set => list.ImageSize = value; }
        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer { Images = list.Images };
            set { if (value?.Images != null) foreach (Image i in value.Images) list.Images.Add(i); }
        }
    }

    /// <summary>A small modeless form that shows a caption while work runs.</summary>
    public class WaitDialogForm : Form
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        public WaitDialogForm() : this("") { }
        public WaitDialogForm(string caption) : this(caption, "") { }
        public WaitDialogForm(string caption, string title)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(260, 90);
            Text = title;
            label.Text = caption;
            Controls.Add(label);
            Show();
            Application.DoEvents();
        }
        public string Caption { get => label.Text; set { label.Text = value; Application.DoEvents(); } }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public void ShowWaitForm() { Show(); Application.DoEvents(); }
        public void CloseWaitForm() => Close();
        public void SetCaption(string caption) => Caption = caption;
    }

    public class SuperToolTip
    {
        public System.Collections.Generic.List<string> Items { get; } = new System.Collections.Generic.List<string>();
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Wraps the Graphics that a custom-draw event hands out.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(System.Windows.Forms.PaintEventArgs e) : this(e.Graphics) { }
        public Graphics Graphics { get; }
        public void FillRectangle(Brush brush, Rectangle r) => Graphics.FillRectangle(brush, r);
        public void FillRectangle(Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, r); }
        public void DrawRectangle(Pen pen, Rectangle r) => Graphics.DrawRectangle(pen, r);
        public void DrawString(string s, Font font, Brush brush, Rectangle r, StringFormat format) => Graphics.DrawString(s, font, brush, r, format);
        /// <summary>
        /// Dispose does nothing in this stub, and the Graphics stays the caller's to dispose;
        /// DevExpress's GraphicsCache releases the pens and brushes it caches when it is disposed.
        /// </summary>
        public void Dispose() { }
    }
}

// Stands in for DevExpress: the initialisation designers begin and end on image collections and
// popup menus, and the images of an image collection.
namespace DevExpress.Utils
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ImageCollection : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The images of an ImageCollection; naming an image past the end pads the list with blank ones.</summary>
    public class ImageCollectionImages
    {
        readonly ImageList list;
        public ImageCollectionImages(ImageList list) { this.list = list; }
        public int Count => list.Images.Count;
        public Image this[int index] => list.Images[index];
        public void Add(Image image) => list.Images.Add(image);
        public void SetKeyName(int index, string name)
        {
            while (list.Images.Count <= index) list.Images.Add(new Bitmap(list.ImageSize.Width, list.ImageSize.Height));
            list.Images.SetKeyName(index, name);
        }
    }
}

namespace DevExpress.XtraBars
{
    using System.ComponentModel;

    public partial class PopupMenuBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
