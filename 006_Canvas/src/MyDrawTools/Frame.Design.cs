/*
 * Holds a frame's design settings: series, which bars exist, dimension sides, joining and
 * alignment, and the wall-hidden flags. Nullable manual flags read as false when unset. It finds
 * the frames docked on top of this one by scanning the layer. ReCalcFrame rebuilds the bars before
 * regrowing the contents, because the contents grow into those bars. AlignFrame moves the frame
 * horizontally against its docking frame, or vertically against a side neighbour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 框在设计中的属性、对齐和重算
    /// </summary>
    public partial class Frame
    {
        /// <summary>
        /// 框所用的产品系列，和这个系列可用的玻璃
        /// </summary>
        public ProductSeriesData Series { get; set; }

        /// <summary>
        /// Starts empty.
        /// </summary>
        public List<CCGlassSolutionItem> ValidGlassItem { get; set; } = new List<CCGlassSolutionItem>();

        public List<CCGlassSolutionItem> GetValidGlassItem(Glass glass)
        {
            // Never returns null, because a null list is replaced by a new empty one.
            return ValidGlassItem ?? new List<CCGlassSolutionItem>();
        }

        /// <summary>
        /// IsRequired makes protobuf-net always write the value. A stored false is then read back
        /// as false instead of falling to the initializer's true. The same applies to the other
        /// required members.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public bool HasTopBar { get; set; } = true;

        [ProtoMember(11, IsRequired = true)]
        public bool HasBottomBar { get; set; } = true;

        [ProtoMember(12)]
        public FrameInstall FrameInstallUser { get; set; }

        [ProtoMember(13, IsRequired = true)]
        public DimPosition HorizontalDimPos { get; set; } = DimPosition.Bottom;

        [ProtoMember(14, IsRequired = true)]
        public DimPosition VerticalDimPos { get; set; } = DimPosition.Left;

        [ProtoMember(15)]
        public BarJoinType UserBarJoinType { get; set; }

        [ProtoMember(16)]
        public FrameAlignment FrameAlignment { get; set; }

        /// <summary>
        /// 杆件开孔的说明
        /// </summary>
        [ProtoMember(17)]
        public string BarHoleInformation { get; set; }

        /// <summary>
        /// 四边的杆件藏在墙后；用户勾过的值优先
        /// </summary>
        [ProtoMember(18)]
        public bool? UpBarIsBehindWallManual { get; set; }

        [ProtoMember(19)]
        public bool? DownBarIsBehindWallManual { get; set; }

        [ProtoMember(20)]
        public bool? LeftBarIsBehindWallManual { get; set; }

        [ProtoMember(21)]
        public bool? RightBarIsBehindWallManual { get; set; }

        /// <summary>
        /// Unset manual values count as not behind the wall; the same holds on the other three
        /// sides.
        /// </summary>
        public bool UpBarIsBehindWall
        {
            get { return UpBarIsBehindWallManual ?? false; }
        }

        public bool DownBarIsBehindWall
        {
            get { return DownBarIsBehindWallManual ?? false; }
        }

        public bool LeftBarIsBehindWall
        {
            get { return LeftBarIsBehindWallManual ?? false; }
        }

        public bool RightBarIsBehindWall
        {
            get { return RightBarIsBehindWallManual ?? false; }
        }

        /// <summary>
        /// 架在这个框上面的框
        /// </summary>
        public List<Frame> DockedFrames
        {
            // Scans the whole layer on every read and builds a new list, which is empty when the
            // frame has no layer.
            get { return Layer == null ? new List<Frame>() : Layer.WindowFrames.Where(f => f.DockingFrame == this).ToList(); }
        }

        /// <summary>
        /// 上面架着的框(只取一个)和上方相拼的杆
        /// </summary>
        public Frame TopFrame
        {
            // Takes the first docked frame in layer order; any others are ignored here.
            get { return DockedFrames.FirstOrDefault(); }
        }

        public ICoupleObject TopCoupleObject { get; set; }

        public List<FlyScreen> FlyScreenList
        {
            // Filters the openings on each read; placing a fly screen adds it to this list.
            get { return m_openings.OfType<FlyScreen>().ToList(); }
        }

        /// <summary>
        /// 框的杆件按现在的外形重排，中梃、玻璃和扇跟着重长
        /// </summary>
        public void ReCalcFrame()
        {
            // Bars first, then children, because mullions, glass and leaves grow into the bars
            // just computed.
            CalcBars(FrameBarWidth);
            RegrowChildren();
        }

        public void ReCorrectSelfBars()
        {
            ReCalcFrame();
        }

        /// <summary>
        /// 按 FrameAlignment 对齐：架在另一框上的框左右对齐或居中，与左右相拼的框上下对齐
        /// </summary>
        public void AlignFrame()
        {
            // A docked frame moves only sideways, and only for Left, Right or Center. For example,
            // on a base spanning 0 to 2000, a frame at 300 to 1500 centred moves by
            // (0+2000-300-1500)/2 = 100, to 400 to 1600.
            double dx = 0, dy = 0;
            var baseFrame = DockingFrame;
            if (baseFrame != null)
            {
                if (FrameAlignment == FrameAlignment.Left) dx = baseFrame.P1.X - P1.X;
                else if (FrameAlignment == FrameAlignment.Right) dx = baseFrame.P2.X - P2.X;
                else if (FrameAlignment == FrameAlignment.Center) dx = (baseFrame.P1.X + baseFrame.P2.X - P1.X - P2.X) / 2;
            }
            else
            {
                // Without a docking frame, the left neighbour wins over the right one, and only
                // Top or Bottom moves the frame up or down. With no neighbour, or any other
                // alignment, nothing changes.
                var neighbour = LeftFrame ?? RightFrame;
                if (neighbour == null) return;
                if (FrameAlignment == FrameAlignment.Top) dy = neighbour.TopY - TopY;
                else if (FrameAlignment == FrameAlignment.Bottom) dy = neighbour.BottomY - BottomY;
            }
            // Shifts within 1e-6 are treated as already aligned, so no move is made.
            if (Math.Abs(dx) > 1e-6 || Math.Abs(dy) > 1e-6)
                Move(new UnitPoint(dx, dy));
        }

        /// <summary>
        /// 架在另一框上的框，宽度标到上方，免得与下面的框的标注重叠
        /// </summary>
        public void ReLocationHorzontalDimPos()
        {
            // Only a Bottom setting is changed, and only for a docked frame; Top or any other
            // value chosen is kept.
            if (DockingFrame != null && HorizontalDimPos == DimPosition.Bottom)
                HorizontalDimPos = DimPosition.Top;
        }

        /// <summary>
        /// 俯视图以这个框为基准：它与上一框的夹角为 0
        /// </summary>
        public void SetFrameAsBase()
        {
            // Only the angle is reset; the other frames' angles are not changed here.
            FirstFrameAngleForTopView = 0;
        }
    }
}
