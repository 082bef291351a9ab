/*
 * Treats a group of leaves as one drawing object. Setting the layer passes it to every leaf, hit
 * testing succeeds when any leaf is hit, and drawing copies the group's selection state to each
 * leaf before drawing it. A mouse click places the group into the frame found under the point
 * through AddOpening.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas.DrawTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 一个框格里的一组扇（对开扇、对开纱扇、折叠扇）：随组进出图层，点中、绘制都落在各扇上
    /// </summary>
    public abstract class LeafGroup : ClosedObjectLite, IHasLeafs
    {
        /// <summary>
        /// 组里所有的扇
        /// </summary>
        public abstract List<Leaf> Leafs { get; }

        public override DrawingLayer Layer
        {
            get { return base.Layer; }
            set
            {
                base.Layer = value;
                Leafs.ForEach(l => l.Layer = value);
            }
        }

        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            var frame = Frame.FindFrame(canvas, Layer, point);
            // Without a frame under the point, or when the frame does not accept the group, the
            // command ends and the object is removed. Otherwise the command repeats.
            if (frame == null || frame.AddOpening(this, point) == null)
                return eDrawObjectMouseDown.FinishCommand_RemoveObject;
            return eDrawObjectMouseDown.DoneRepeat;
        }

        public override bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return Leafs.Any(l => l.PointInObject(canvas, point));
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            foreach (var leaf in Leafs)
            {
                leaf.Selected = Selected;
                leaf.Draw(canvas, unitrect);
            }
        }
    }
}
