using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Canvas.DrawTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 参考墙：框所在的墙，底边是地面，高度跟着框的最高处
    /// </summary>
    [ProtoContract]
    public class ReferenceWall : DrawObjectBase, IDrawObject
    {
        public static string ObjectType
        {
            get { return "referenceWall"; }
        }

        [ProtoMember(1)]
        public UnitPoint P1 { get; set; }

        [ProtoMember(2)]
        public UnitPoint P2 { get; set; }

        public double TotalHeight
        {
            get { return P2.Y - P1.Y; }
        }

        /// <summary>
        /// 墙高从墙底量起
        /// </summary>
        public void SetTotalHeight(double height)
        {
            P2 = new UnitPoint(P2.X, P1.Y + height);
        }

        public string Id
        {
            get { return ObjectType; }
        }

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            Layer = layer;
            Color = Color.Gray;
            P1 = P2 = point;
        }

        private RectangleF UnitRect
        {
            get { return new RectangleF((float)Math.Min(P1.X, P2.X), (float)Math.Max(P1.Y, P2.Y), (float)Math.Abs(P2.X - P1.X), (float)Math.Abs(TotalHeight)); }
        }

        public IDrawObject Clone()
        {
            var wall = new ReferenceWall { P1 = P1, P2 = P2 };
            wall.Copy(this);
            return wall;
        }

        // The wall lies behind the frames and is never picked with the mouse.
        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return false;
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            return false;
        }

        public void Draw(ICanvas canvas, RectangleF unitrect)
        {
            RectangleF rc = GetBoundingRect(canvas);
            using (var pen = new Pen(Color.Gray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                canvas.Graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
        }

        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            return ScreenUtils.ToScreen(canvas, UnitRect);
        }

        public void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            P2 = point;
        }

        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            P2 = point;
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        public UnitPoint RepeatStartingPoint
        {
            get { return P1; }
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            return null;
        }

        public void Move(UnitPoint offset)
        {
            P1 = P1.Move(offset.X, offset.Y);
            P2 = P2.Move(offset.X, offset.Y);
        }

        public string GetInfoAsString()
        {
            return string.Format("{0}: {1:0.#} x {2:0.#}", Id, Math.Abs(P2.X - P1.X), Math.Abs(TotalHeight));
        }
    }
}
