/*
 * Places and describes the vertical joining bars between side-by-side frames. A click picks a
 * frame and a side, and the bar is centred half its width outside that edge. Join then links the
 * bar both ways with the frames on its left and right, recording their Guids for storage and
 * setting each frame's couple slot so the side cannot take a second one. Corner is the same piece
 * with an angle, drawn as a label. The second partial part exposes the profile's colour, code,
 * length and coated size, plus the cover bars, to the bill of materials.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas.DrawTools;
using ProtoBuf;
using CydeTo.DataTools;
using GridCanvas.MyDrawTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 拼管：立在框的左边或右边，把左右两个框拼在一起
    /// </summary>
    [ProtoContract]
    public partial class Couple : Bar, ICoupleObject
    {
        public new static string ObjectType
        {
            get { return "couple"; }
        }

        public Couple()
        {
            BarWidth = 40;
        }

        /// <summary>
        /// Only the Guids are stored; the LeftFrame and RightFrame references are set by Join and
        /// are not serialized.
        /// </summary>
        [ProtoMember(1)]
        public string LeftFrameId { get; set; }

        [ProtoMember(2)]
        public string RightFrameId { get; set; }

        public Frame LeftFrame { get; private set; }

        public Frame RightFrame { get; private set; }

        public double CoupleWidth
        {
            get { return BarWidth; }
        }

        public List<Frame> Frames
        {
            // Holds zero, one or two frames, skipping an empty side; it is a new list on each
            // read.
            get { return new[] { LeftFrame, RightFrame }.Where(f => f != null).ToList(); }
        }

        public override string Id
        {
            // Every couple shares the same Id, "couple", rather than a per-object value; Corner
            // returns "corner".
            get { return ObjectType; }
        }

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            base.InitializeFromModel(canvas, point, layer, snap);
            // Layer is set after the base initialisation, so OnMouseDown can search this layer for
            // frames.
            Layer = layer;
        }

        /// <summary>
        /// 立在离点最近的一条框边外侧，框的那一边还空着时才行
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // A click outside every frame ends the command and drops the piece.
            var frame = Frame.FindFrame(canvas, Layer, point);
            if (frame == null) return eDrawObjectMouseDown.FinishCommand_RemoveObject;
            // The side comes from the half of the frame the click falls in. If that side already
            // holds a couple, the command ends and this piece is dropped.
            bool right = point.X > frame.Center.X;
            if ((right ? frame.RightCoupleObject : frame.LeftCoupleObject) != null)
                return eDrawObjectMouseDown.FinishCommand_RemoveObject;
            // The bar's centre line sits half a bar width outside the chosen edge. With BarWidth
            // 40 and a right edge at P2.X 1000, x is 1020; on the left with P1.X 0, x is -20.
            double x = right ? frame.P2.X + BarWidth / 2 : frame.P1.X - BarWidth / 2;
            // The bar runs the full height of the frame, from its P1.Y to its P2.Y.
            P1 = new UnitPoint(x, frame.P1.Y);
            P2 = new UnitPoint(x, frame.P2.Y);
            Position = right ? BarPosition.Right : BarPosition.Left;
            // A frame already standing on the other side is joined too.
            var other = Layer.Objects.OfType<Frame>().FirstOrDefault(f => f != frame && Math.Abs((right ? f.P1.X : f.P2.X) - (right ? Right : Left)) < 1);
            // other is the first frame, not the clicked one, whose near edge lies within 1 unit of
            // the couple's outer edge, and it may be null. Join takes the pair in left-to-right
            // order, so the clicked frame goes left when the couple stands on its right.
            Join(right ? frame : other, right ? other : frame);
            return eDrawObjectMouseDown.Done;
        }

        public void Join(Frame left, Frame right)
        {
            // Either side may be null. The ids follow the references, and each present frame gets
            // its back-link on the side facing this couple.
            LeftFrame = left;
            RightFrame = right;
            LeftFrameId = left?.Guid;
            RightFrameId = right?.Guid;
            if (left != null) left.RightCoupleObject = this;
            if (right != null) right.LeftCoupleObject = this;
        }

        /// <summary>
        /// 拼管的上下角和外侧角可作为下一个框的起点
        /// </summary>
        public override ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            // The snap radius is 6 screen units converted to drawing units, so it stays the same
            // on screen at any zoom.
            float threshold = (float)canvas.ToUnit(6);
            // Corners are tried bottom-right, bottom-left, top-right, top-left; the first within
            // the radius wins, otherwise there is no snap.
            foreach (var corner in new[] { new UnitPoint(Right, Bottom), new UnitPoint(Left, Bottom), new UnitPoint(Right, Top), new UnitPoint(Left, Top) })
                if (HitUtil.PointInPoint(corner, point, threshold))
                    return new VertextSnapPoint(canvas, this, corner);
            return null;
        }

        public override IDrawObject Clone()
        {
            // The geometry, width and position are set first, then Copy takes the remaining shared
            // state from this couple; the frame links set by Join are not copied.
            var clone = new Couple { P1 = P1, P2 = P2, BarWidth = BarWidth, Position = Position };
            clone.Copy(this);
            return clone;
        }
    }

    /// <summary>
    /// 转角：以一个角度拼接两个框的拼管
    /// </summary>
    [ProtoContract]
    public class Corner : Couple
    {
        public new static string ObjectType
        {
            get { return "corner"; }
        }

        public Corner()
        {
            // A corner defaults to a wider bar (60 instead of 40) at a right angle.
            BarWidth = 60;
            CornerAngle = 90;
        }

        [ProtoMember(1)]
        public double CornerAngle { get; set; }

        public override string Id
        {
            get { return ObjectType; }
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            base.Draw(canvas, unitrect);
            // The angle is written with at most one decimal, e.g. 90 as "90°" and 22.5 as "22.5°",
            // at the left edge halfway down the bar's screen rectangle.
            RectangleF rc = ScreenUtils.ToScreen(canvas, GetUnitRect());
            using (var font = new Font(FontFamily.GenericSansSerif, 8))
                canvas.Graphics.DrawString(CornerAngle.ToString("0.#") + "°", font, Brushes.DimGray, rc.X, rc.Y + rc.Height / 2);
        }

        public override IDrawObject Clone()
        {
            var clone = new Corner { P1 = P1, P2 = P2, BarWidth = BarWidth, Position = Position, CornerAngle = CornerAngle };
            clone.Copy(this);
            return clone;
        }
    }
}

namespace Canvas.MyDrawTools
{
    // What the bill of materials reads of a joining piece: its direction, its colour and size for the colour totals,
    // its cover bars.
    public partial class Couple
    {
        public CoupleType CoupleType { get; set; }

        public BarDirType BarDirType
        {
            // Direction follows the bar's own orientation each time it is read, so moving the ends
            // changes it.
            get { return IsHorizontal() ? BarDirType.Horizontal : BarDirType.Vertical; }
        }

        public CydeTo.DataTools.BarCutType CutType { get; set; }

        public string Color
        {
            // With no profile, the colour, the code and the size read as null, null and 0.
            get { return ProfileData == null ? null : ProfileData.color; }
        }

        /// <summary>
        /// The profile's code, which the bill's rows of this piece carry.
        /// </summary>
        public string ObjType
        {
            get { return ProfileData == null ? null : ProfileData.code; }
        }

        public double Length
        {
            get { return ActualLength; }
        }

        /// <summary>
        /// The coated width of the profile in metres (its area per metre of length).
        /// </summary>
        public double Size
        {
            // A coating_length of 120 gives 0.12.
            get { return ProfileData == null ? 0 : ProfileData.coating_length * 0.001; }
        }

        /// <summary>
        /// The length counts once for the whole row (a piece around a circle) rather than once a piece.
        /// </summary>
        public bool CircleLength { get; set; }

        public int ExstrudedQuantity { get; set; }

        public Bar LeftCoverBar { get; set; }

        public Bar RightCoverBar { get; set; }

        public bool HasLeftCoverBar
        {
            get { return LeftCoverBar != null; }
        }

        public bool HasRightCoverBar
        {
            get { return RightCoverBar != null; }
        }

        /// <summary>
        /// The piece takes the order's colour on its profile; myColor is the colour it took.
        /// </summary>
        public void SetColorInfo(IColorInfo color, out IColorInfo myColor)
        {
            // myColor always receives the colour passed in. The profile's colour changes only when
            // both the profile and the colour exist.
            myColor = color;
            if (ProfileData != null && color != null)
                ProfileData.color = color.Color;
        }
    }
}
