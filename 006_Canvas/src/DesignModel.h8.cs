using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;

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
