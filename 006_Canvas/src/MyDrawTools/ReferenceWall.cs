/*
 * A rectangle drawn as a grey dashed outline. Placing or dragging moves its second corner,
 * SetTotalHeight sets its height from the first corner, and both hit tests return false, so clicks
 * and box selection pass through it to the frames.
 */
using System.Drawing;
using Canvas.DrawTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 参考墙：框所在的墙，底边是地面，高度跟着框的最高处
    /// </summary>
    [ProtoContract]
    public class ReferenceWall : RectangleObject
    {
        public static string ObjectType
        {
            get { return "referenceWall"; }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// 墙高从墙底量起
        /// </summary>
        public void SetTotalHeight(double height)
        {
            // Height counts up from P1.Y and the width is kept: with P1.Y at 0, a height of 2400
            // puts P2 at Y 2400.
            P2 = new UnitPoint(P2.X, P1.Y + height);
        }

        // The wall lies behind the frames and is never picked with the mouse.
        public override bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return false;
        }

        public override bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            return false;
        }

        public override void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            // While placing, the second corner follows the cursor and P1 is left as it is.
            P2 = point;
        }

        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            P2 = point;
            return eDrawObjectMouseDown.Done;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            RectangleF rc = GetBoundingRect(canvas);
            using (var pen = new Pen(Color.Gray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                canvas.Graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
        }
    }
}
