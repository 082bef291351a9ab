using System.Collections.Generic;
using Canvas.MyDrawTools;
using CydeTo.DataTools;

namespace Canvas
{
    public partial class DesignModel
    {
        /// <summary>
        /// The bill of materials as the BOM check left it (profiles, addons, glass).
        /// </summary>
        public List<OutitemBomData> BomInfo { get; set; }

        public List<OutitemAddonData> OutItemAddonsInfo { get; set; }

        public List<OutitemGlassData> OutItemGlasssInfo { get; set; }

        /// <summary>
        /// Replaces the drawing with the window an agency sent: one frame of its size.
        /// </summary>
        public void ConvertToCCDrawObject(CanvasWrapper canvas, KShowDrawData window)
        {
            ClearAllObject();
            var layer = (DrawingLayer)ActiveLayer;
            var frame = new Frame { Layer = layer };
            frame.SetCorners(new UnitPoint(0, 0), new UnitPoint(window.width, window.height));
            layer.AddObject(frame);
        }
    }
}
