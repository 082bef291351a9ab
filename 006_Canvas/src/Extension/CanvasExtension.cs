using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Canvas.MyDrawTools;

namespace Canvas.Extension
{
    /// <summary>
    /// Pictures of the canvas's objects, for the orders that carry them.
    /// </summary>
    public static partial class CanvasExtension
    {
        /// <summary>
        /// The outline of a closed object (a glass of a shape other than a rectangle, as the glass workshop cuts it),
        /// drawn into a PNG at most 400 pixels on its longer side, on white or, when transparent, on nothing;
        /// showDim writes the width and height beside it. The other flags are kept for the callers.
        /// </summary>
        public static byte[] GetDrawObjectImage(ClosedObjectLite drawObject, bool showDim, bool showText, bool transparent, bool showBorder)
        {
            var rect = RectangleF.FromLTRB((float)Math.Min(drawObject.P1.X, drawObject.P2.X), (float)Math.Min(drawObject.P1.Y, drawObject.P2.Y),
                (float)Math.Max(drawObject.P1.X, drawObject.P2.X), (float)Math.Max(drawObject.P1.Y, drawObject.P2.Y));
            var scale = 400f / Math.Max(1f, Math.Max(rect.Width, rect.Height));
            using (var bitmap = new Bitmap(Math.Max(1, (int)(rect.Width * scale)) + 20, Math.Max(1, (int)(rect.Height * scale)) + 20))
            using (var g = Graphics.FromImage(bitmap))
            using (var stream = new MemoryStream())
            {
                g.Clear(transparent ? Color.Transparent : Color.White);
                g.DrawRectangle(Pens.Black, 10, 10, rect.Width * scale, rect.Height * scale);
                if (showDim)
                    g.DrawString(string.Format("{0:0.#}×{1:0.#}", rect.Width, rect.Height), SystemFonts.DefaultFont, Brushes.Black, 12, 12);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}

namespace Canvas.Extension
{
    /// <summary>
    /// Pictures of whole drawings, drawn off screen.
    /// </summary>
    public static partial class CanvasExtension
    {
        /// <summary>
        /// The picture of a saved drawing (DesignModel.SerializeModel), its frames fitted to 400 × 300.
        /// </summary>
        public static Image GetWindowImage(byte[] content)
        {
            var model = new DesignModel();
            model.DeserializeModel(content);
            using (var canvas = new CanvasCtrl(null, model) { Size = new Size(400, 300) })
            {
                Frame.InitFrames(canvas, model.ActiveLayer);
                canvas.ZoomToFit();
                return canvas.ExportWindowImageWithNotTopView(true);
            }
        }
    }
}
