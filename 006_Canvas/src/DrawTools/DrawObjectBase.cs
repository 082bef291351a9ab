/*
 * Holds the state every drawing object shares: layer, color, line width, the layer-override flags,
 * and selection and highlight. It is a protobuf-net contract split across partial files.
 */
using System.Drawing;
using ProtoBuf;

namespace Canvas.DrawTools
{
    /// <summary>
    /// 图元的公共状态：所在图层、颜色、线宽、选中和高亮
    /// </summary>
    [ProtoContract]
    public abstract partial class DrawObjectBase
    {
        public virtual bool Selected { get; set; }

        public virtual bool Highlighted { get; set; }

        public virtual Color Color { get; set; }

        public virtual float Width { get; set; }

        public virtual DrawingLayer Layer { get; set; }

        public bool UseLayerWidth { get; set; }

        public bool UseLayerColor { get; set; }

        /// <summary>
        /// Subclasses set themselves up from the first clicked point, the active layer and any
        /// snap.
        /// </summary>
        public abstract void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap);

        public virtual void Copy(DrawObjectBase acopy)
        {
            // Copy takes only styling and layer from the source. Selection and highlight stay as
            // they were on the target.
            UseLayerColor = acopy.UseLayerColor;
            UseLayerWidth = acopy.UseLayerWidth;
            Width = acopy.Width;
            Color = acopy.Color;
            Layer = acopy.Layer;
        }
    }
}
