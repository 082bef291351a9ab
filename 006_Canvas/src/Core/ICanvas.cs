/*
 * Declares the contracts the drawing code works through. A canvas converts between design units
 * and screen pixels and supplies pens, and a host is told the cursor position and snap. A layer is
 * exposed through a read-only view, and a model owns layers, selection, hit testing, snapping and
 * object creation.
 */
using System.Collections.Generic;
using System.Drawing;
using Canvas.DrawTools;

namespace Canvas
{
    /// <summary>
    /// 图元绘制所在的画布：设计单位与屏幕像素之间的换算和画笔
    /// </summary>
    public interface ICanvas
    {
        IModel DataModel { get; }
        Graphics Graphics { get; }
        int Height { get; }
        float ToScreen(double unitvalue);
        PointF ToScreen(UnitPoint unitpoint);
        RectangleF ToScreen(RectangleF unitrect);
        /// <summary>
        /// ToUnit is the reverse direction of ToScreen, for single lengths and for points.
        /// </summary>
        double ToUnit(float screenvalue);
        UnitPoint ToUnit(PointF screenpoint);
        Pen CreatePen(Color color, float unitWidth = 1);
        void DrawLine(ICanvas canvas, Pen pen, UnitPoint p1, UnitPoint p2);
        void Invalidate();
        void SaveTransform();
        void RestoreTransform();
    }

    /// <summary>
    /// 画布的宿主，接收鼠标位置和捕捉信息
    /// </summary>
    public interface ICanvasOwner
    {
        void SetPositionInfo(UnitPoint unitpos);
        void SetSnapInfo(ISnapPoint snap);
    }

    /// <summary>
    /// DrawingLayer implements this read-only view, so changes go through the layer or the model,
    /// not through this interface.
    /// </summary>
    public interface ICanvasLayer
    {
        string Id { get; }
        Color Color { get; }
        float Width { get; }
        bool Visible { get; }
        IEnumerable<IDrawObject> Objects { get; }
    }

    /// <summary>
    /// 画布的数据：图层、选择和图元的创建
    /// </summary>
    public interface IModel
    {
        ICanvasLayer ActiveLayer { get; set; }
        ICanvasLayer[] Layers { get; }
        IEnumerable<IDrawObject> SelectedObjects { get; }
        int SelectedCount { get; }
        IDrawObject CreateObject(string type, UnitPoint point, ISnapPoint snappoint);
        /// <summary>
        /// Adding an object names its target layer explicitly instead of relying on ActiveLayer.
        /// </summary>
        void AddObject(ICanvasLayer layer, IDrawObject drawobject);
        void DeleteObjects(IEnumerable<IDrawObject> objects);
        void MoveObjects(UnitPoint offset, IEnumerable<IDrawObject> objects);
        void AddSelectedObject(IDrawObject drawobject);
        void RemoveSelectedObject(IDrawObject drawobject);
        void ClearSelectedObjects();
        bool IsSelected(IDrawObject drawobject);
        List<IDrawObject> GetHitObjects(ICanvas canvas, UnitPoint point);
        List<IDrawObject> GetHitObjects(ICanvas canvas, RectangleF selection, bool anyPoint);
        /// <summary>
        /// Snapping receives both the snap types currently running and the single type the user
        /// picked, as Type objects.
        /// </summary>
        ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, System.Type[] runningsnaptypes, System.Type usersnaptype);
    }
}
