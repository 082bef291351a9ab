/*
 * Creates a drawing object by type name and sets it up for a layer without adding it, and draws a
 * layer if it is a DrawingLayer.
 */
using System.Drawing;

namespace Canvas
{
    /// <summary>
    /// 在指定图层上建图元、画一个图层
    /// </summary>
    public static class ModelExtension
    {
        /// <summary>
        /// 按名字建一个图元，放在 layer(没有时是当前图层)上的 point 处，还不加进图层
        /// </summary>
        public static IDrawObject CreateObject(this IModel model, ICanvasLayer layer, string type, UnitPoint point, ISnapPoint snappoint)
        {
            var obj = DataModel.NewDrawObject(type);
            // When layer is null the active layer is used. Objects that are not DrawObjectBase, or
            // layers that are not DrawingLayer, return an object that was not set up.
            var drawingLayer = (layer ?? model.ActiveLayer) as DrawingLayer;
            if (obj is DrawTools.DrawObjectBase && drawingLayer != null)
                ((DrawTools.DrawObjectBase)obj).InitializeFromModel(null, point, drawingLayer, snappoint);
            return obj;
        }

        public static void Draw(this ICanvasLayer layer, ICanvas canvas, RectangleF unitrect)
        {
            (layer as DrawingLayer)?.Draw(canvas, unitrect);
        }
    }
}
