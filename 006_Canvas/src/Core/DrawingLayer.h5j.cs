using System.Linq;
using Canvas.MyDrawTools;

namespace Canvas
{
    public partial class DrawingLayer
    {
        /// <summary>The wall the layer's frames stand in, when it has one.</summary>
        public ReferenceWall ReferenceWall
        {
            get { return m_objects.OfType<ReferenceWall>().FirstOrDefault(); }
        }
    }
}
