/*
 * A mullion splits one cell of a frame in two. A click finds the frame under the point and asks it
 * to add the mullion. SetContainer, given a cell and a point, picks the bar's direction and
 * stretches it between the cell's opposite bars. Of the frame link, only the id carries a
 * ProtoMember; the frame reference and the container are set at run time. Moving keeps the bar on
 * its normal and makes the docking frame regrow its children, and GrowToContainer re-lays the bar
 * in the same cell through its centre.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Canvas.DrawTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 中梃：把框内的一个格子分成两格
    /// </summary>
    [ProtoContract]
    public partial class Mullion : Bar, ICanDockToFrame, IGrowableDrawObject
    {
        public new static string ObjectType
        {
            get { return "mullion"; }
        }

        public Mullion()
        {
            // Default bar width; SidePoints and the alignment offsets are both derived from it.
            BarWidth = 80;
        }

        [ProtoMember(1)]
        public string DockingFrameId { get; set; }

        private Frame m_dockingFrame;

        public Frame DockingFrame
        {
            get { return m_dockingFrame; }
            // Keeps DockingFrameId in step with the frame reference, so setting null also clears
            // the id.
            set
            {
                m_dockingFrame = value;
                DockingFrameId = value?.Guid;
            }
        }

        public IContainer ContainerP { get; private set; }

        /// <summary>
        /// 中梃两端所抵的杆件：竖中梃是下、上，横中梃是左、右
        /// </summary>
        public IBar ContainerP1Bar
        {
            // Matches SetContainer, which puts P1 at the bottom of a vertical mullion and at the
            // left of a horizontal one; null until a container is set.
            get { return ContainerP == null ? null : IsVertical() ? ContainerP.Bottom : ContainerP.Left; }
        }

        public IBar ContainerP2Bar
        {
            get { return ContainerP == null ? null : IsVertical() ? ContainerP.Top : ContainerP.Right; }
        }

        /// <summary>
        /// 中梃到底：两端穿过所抵的杆件
        /// </summary>
        [ProtoMember(2)]
        public bool IsBilateralSeal { get; set; }

        /// <summary>
        /// 加强挺
        /// </summary>
        [ProtoMember(3)]
        public bool IsBackerMullion { get; set; }

        [ProtoMember(4)]
        public bool IsBackerMullionBottom { get; set; }

        public override string Id
        {
            get { return ObjectType; }
        }

        public UnitPoint Center
        {
            get { return HitUtil.CenterPointFrom2Points(P1, P2); }
        }

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            base.InitializeFromModel(canvas, point, layer, snap);
            Layer = layer;
        }

        /// <summary>
        /// 点在框的格子里时加到框上；不在任何框里时取消
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            var frame = Frame.FindFrame(canvas, Layer, point);
            // Removes the new mullion when the point lies in no frame, or when the frame's
            // AddMullion returns null.
            if (frame == null || frame.AddMullion(this, point) == null)
                return eDrawObjectMouseDown.FinishCommand_RemoveObject;
            return eDrawObjectMouseDown.Done;
        }

        /// <summary>
        /// 穿过 point 横跨格子；离格子竖中线更近(按格子尺寸)时竖放，否则横放
        /// </summary>
        public void SetContainer(IContainer container, UnitPoint point)
        {
            ContainerP = container;
            // The cell's inner edges: l and r are the inner faces of the side bars, b and t the
            // inner faces of the bottom and top bars.
            double l = container.Left.Right, r = container.Right.Left, b = container.Bottom.Top, t = container.Top.Bottom;
            // A mullion that is already laid keeps its direction.
            bool vertical = P1 != P2 ? IsVertical() : Math.Abs(point.X - (l + r) / 2) / (r - l) <= Math.Abs(point.Y - (b + t) / 2) / (t - b);
            // For a new mullion, the distance to each centre line is taken as a fraction of the
            // cell's size. In a cell 1000 wide and 2000 high, point (400, 1800) gives 0.1 against
            // 0.4, so the bar stands vertical; a tie also gives vertical.
            if (vertical)
            {
                // Without the seal the ends stop at the facing sides of the end bars; with
                // IsBilateralSeal they reach the far sides, passing through those bars. P1A and
                // P2A get the same points.
                P1 = P1A = new UnitPoint(point.X, IsBilateralSeal ? container.Bottom.BottomA : container.Bottom.TopA);
                P2 = P2A = new UnitPoint(point.X, IsBilateralSeal ? container.Top.TopA : container.Top.BottomA);
                Position = BarPosition.IBarUp;
            }
            else
            {
                P1 = P1A = new UnitPoint(IsBilateralSeal ? container.Left.LeftA : container.Left.RightA, point.Y);
                P2 = P2A = new UnitPoint(IsBilateralSeal ? container.Right.RightA : container.Right.LeftA, point.Y);
                Position = BarPosition.IBarLeft;
            }
        }

        /// <summary>
        /// 中梃两侧各一个点，各落在分出的一格里
        /// </summary>
        public IEnumerable<UnitPoint> SidePoints(UnitPoint point)
        {
            // Each point lies one bar width from P1's line on either side, at the other coordinate
            // of point: a vertical mullion at x 500 with width 80 gives x 420 and 580.
            double d = BarWidth;
            if (IsVertical())
            {
                yield return new UnitPoint(P1.X - d, point.Y);
                yield return new UnitPoint(P1.X + d, point.Y);
            }
            else
            {
                yield return new UnitPoint(point.X, P1.Y - d);
                yield return new UnitPoint(point.X, P1.Y + d);
            }
        }

        public void GrowToContainer()
        {
            // Does nothing without a container. Because the bar is already laid, SetContainer
            // keeps its direction and only re-stretches it through its centre.
            if (ContainerP != null)
                SetContainer(ContainerP, Center);
        }

        /// <summary>
        /// 中梃只沿自身法向移动，框里的格子随之重排
        /// </summary>
        public override void Move(UnitPoint offset)
        {
            // Only the component across the bar is kept, so the alignment setter's (shift, shift)
            // moves a vertical bar in X and a horizontal one in Y. The frame then re-lays its
            // cells.
            base.Move(IsVertical() ? new UnitPoint(offset.X, 0) : new UnitPoint(0, offset.Y));
            DockingFrame?.RegrowChildren();
        }

        public override IDrawObject Clone()
        {
            // Points, width and position are set here, and then Copy(this) is applied on top.
            var clone = new Mullion { P1 = P1, P2 = P2, BarWidth = BarWidth, Position = Position };
            clone.Copy(this);
            return clone;
        }
    }
}
