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
    public class Mullion : Bar, ICanDockToFrame, IGrowableDrawObject
    {
        public new static string ObjectType
        {
            get { return "mullion"; }
        }

        public Mullion()
        {
            BarWidth = 80;
        }

        [ProtoMember(1)]
        public string DockingFrameId { get; set; }

        private Frame m_dockingFrame;

        public Frame DockingFrame
        {
            get { return m_dockingFrame; }
            set
            {
                m_dockingFrame = value;
                DockingFrameId = value?.Guid;
            }
        }

        public IContainer ContainerP { get; private set; }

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
            double l = container.Left.Right, r = container.Right.Left, b = container.Bottom.Top, t = container.Top.Bottom;
            bool vertical = P1 != P2 ? IsVertical() : Math.Abs(point.X - (l + r) / 2) / (r - l) <= Math.Abs(point.Y - (b + t) / 2) / (t - b);
            if (vertical)
            {
                P1 = new UnitPoint(point.X, b);
                P2 = new UnitPoint(point.X, t);
                Position = BarPosition.IBarUp;
            }
            else
            {
                P1 = new UnitPoint(l, point.Y);
                P2 = new UnitPoint(r, point.Y);
                Position = BarPosition.IBarLeft;
            }
        }

        /// <summary>
        /// 中梃两侧各一个点，各落在分出的一格里
        /// </summary>
        public IEnumerable<UnitPoint> SidePoints(UnitPoint point)
        {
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
            if (ContainerP != null)
                SetContainer(ContainerP, Center);
        }

        /// <summary>
        /// 中梃只沿自身法向移动，框里的格子随之重排
        /// </summary>
        public override void Move(UnitPoint offset)
        {
            base.Move(IsVertical() ? new UnitPoint(offset.X, 0) : new UnitPoint(0, offset.Y));
            DockingFrame?.RegrowChildren();
        }

        public override IDrawObject Clone()
        {
            var clone = new Mullion { P1 = P1, P2 = P2, BarWidth = BarWidth, Position = Position };
            clone.Copy(this);
            return clone;
        }
    }
}
