using System.Collections.Generic;
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using System.Linq;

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

namespace Canvas
{
    // What the bill of materials reads of the whole design: its objects by kind, its joining pieces, its auxiliary
    // frame and its wall container.
    public partial class DesignModel
    {
        public AuxFrame AuxFrame { get; } = new AuxFrame();

        public WallContainer WallContainer { get { return m_wallContainer ?? (m_wallContainer = new WallContainer(this)); } }

        private WallContainer m_wallContainer;

        public List<T> Get<T>()
        {
            return ActiveLayer.Objects.OfType<T>().ToList();
        }

        public List<ICoupleObject> CoupleObjects
        {
            get { return Get<ICoupleObject>(); }
        }
    }
}
