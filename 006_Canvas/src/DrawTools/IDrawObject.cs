/*
 * Declares the contracts between the canvas and its objects. IDrawObject covers hit testing,
 * drawing, mouse and key handling, moving and snapping. Its SnapPoint returns an ISnapPoint whose
 * Owner points back to the object, and its NodePoint returns an INodePoint for dragging one node.
 * ISerialize and ITransform are optional capabilities for XML output and for rotating and
 * mirroring.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Canvas
{
    /// <summary>
    /// 画布上的一个图元
    /// </summary>
    public interface IDrawObject
    {
        string Id { get; }
        IDrawObject Clone();
        bool PointInObject(ICanvas canvas, UnitPoint point);
        bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint);
        void Draw(ICanvas canvas, RectangleF unitrect);
        RectangleF GetBoundingRect(ICanvas canvas);
        void OnMouseMove(ICanvas canvas, UnitPoint point);
        /// <summary>
        /// The result is one of eDrawObjectMouseDown's four values, which tells the caller how the
        /// current drawing command proceeds.
        /// </summary>
        DrawTools.eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint);
        void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint);
        void OnKeyDown(ICanvas canvas, KeyEventArgs e);
        UnitPoint RepeatStartingPoint { get; }
        DrawTools.INodePoint NodePoint(ICanvas canvas, UnitPoint point);
        /// <summary>
        /// runningsnaptypes and usersnaptype restrict which ISnapPoint kinds may be returned.
        /// otherobj supplies the neighboring objects considered for the snap.
        /// </summary>
        ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype);
        void Move(UnitPoint offset);
        string GetInfoAsString();
    }

    /// <summary>
    /// 捕捉点：鼠标靠近时吸附到的点
    /// </summary>
    public interface ISnapPoint
    {
        IDrawObject Owner { get; }
        UnitPoint SnapPoint { get; }
        /// <summary>
        /// In SnapPointBase this is in design units, with Y as the top edge.
        /// </summary>
        RectangleF BoundingRect { get; }
        void Draw(ICanvas canvas);
    }

    public interface ISerialize
    {
        void GetObjectData(XmlWriter wr);
        void AfterSerializedIn();
    }

    public interface ITransform
    {
        void Rotate(UnitPoint pivot, double angle);
        void FlipHorizontal(UnitPoint pivot);
        void FlipVertical(UnitPoint pivot);
    }
}

namespace Canvas.DrawTools
{
    public enum eDrawObjectMouseDown
    {
        Done,
        DoneRepeat,
        Continue,
        FinishCommand_RemoveObject,
    }

    /// <summary>
    /// 可拖动的图元节点
    /// </summary>
    public interface INodePoint
    {
        IDrawObject GetClone();
        IDrawObject GetOriginal();
        void Cancel();
        void Finish();
        void SetPosition(UnitPoint pos);
        void Undo();
        void Redo();
        void OnKeyDown(ICanvas canvas, KeyEventArgs e);
    }
}
