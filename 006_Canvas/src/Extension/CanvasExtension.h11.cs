using System.Drawing;
using Canvas.MyDrawTools;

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
