/*
 * Places one frame against another on the active layer. It can float the frame at an offset from
 * the other frame's lower-left corner, join it to the right or left with a new couple bar between
 * them, stack it on top, or draw a new frame underneath. Each placement first resizes the frame
 * through SizeFrame and then shifts both corners by one computed offset with PlaceCorners. Side
 * joins then pass the two frames, left one first, to PlaceCouple, which builds the bar between
 * them and adds it to the layer. The bar is a Corner when the angle is not zero and a plain Couple
 * otherwise, and its BarWidth sets the gap between the frames.
 */
using System;
using System.Linq;
using Canvas.MyDrawTools;

namespace Canvas.Design
{
    /// <summary>
    /// 设计画布：把一个框接到另一个框的左、右、上、下，或浮在它上方
    /// </summary>
    public partial class DesignCanvas
    {
        /// <summary>
        /// Gives back the base model cast to DesignModel; the constructor always hands the base a
        /// DesignModel, but the cast throws if the base model is ever another type.
        /// </summary>
        public new DesignModel Model
        {
            get { return (DesignModel)base.Model; }
        }

        /// <summary>
        /// 画布当前图层的参考墙
        /// </summary>
        public ReferenceWall ReferenceWall
        {
            get { return Model.ActiveLayer.ReferenceWall; }
        }

        /// <summary>
        /// 浮框：左下角放在基准框左下角加上 location 处，与基准框不相连
        /// </summary>
        public void CreateFloatFrame(Frame frame, Frame baseFrame, UnitPoint location, bool addToLayer)
        {
            // location is an offset from the base frame's P1. For example, base P1 (100,200) with
            // location (50,0) gives a target of (150,200), and the shift is that target minus the
            // frame's own P1.
            var to = baseFrame.P1.Move(location.X, location.Y);
            PlaceCorners(frame, to.X - frame.P1.X, to.Y - frame.P1.Y);
            // With addToLayer false the frame is moved but not added, so the caller has to add it.
            if (addToLayer) Model.AddObject(Model.ActiveLayer, frame);
        }

        /// <summary>
        /// 右拼：框按给定的宽高接在基准框右边，底边对齐，中间隔一根拼管(有角度时是转角)和墙厚
        /// </summary>
        public void CreateFrame(Frame frame, Frame baseFrame, double width, double height, string joinType, double cornerAngle, string name, double visualWallWidth)
        {
            var couple = NewCouple(cornerAngle);
            SizeFrame(frame, width, height);
            // The new left edge is the base's right edge plus the bar width plus the wall width,
            // and a negative wall width counts as zero. For example, P2.X 1000, bar 60 and wall 0
            // give x = 1060.
            var x = baseFrame.P2.X + couple.BarWidth + Math.Max(0, visualWallWidth);
            PlaceCorners(frame, x - frame.P1.X, baseFrame.P1.Y - frame.P1.Y);
            // The bar's centre is half a bar width right of the base frame, and the base frame is
            // passed as the left side.
            PlaceCouple(couple, baseFrame.P2.X + couple.BarWidth / 2, baseFrame, frame);
        }

        /// <summary>
        /// 左拼：框接在基准框左边，底边对齐
        /// </summary>
        public void CreateLeftFrame(Frame frame, Frame baseFrame, double width, double height, string joinType, double cornerAngle, string name)
        {
            var couple = NewCouple(cornerAngle);
            SizeFrame(frame, width, height);
            var x = baseFrame.P1.X - couple.BarWidth;
            // The shift is taken from the frame's P2, so its right edge lands one bar width left
            // of the base's left edge.
            PlaceCorners(frame, x - frame.P2.X, baseFrame.P1.Y - frame.P1.Y);
            // The order is reversed here: the new frame is the left side of the couple and the
            // base frame is the right side.
            PlaceCouple(couple, baseFrame.P1.X - couple.BarWidth / 2, frame, baseFrame);
        }

        /// <summary>
        /// 顶拼：框架在基准框上面；基准框上已架着一个框时，新框靠右，并与那个框共用它下面的拼接
        /// </summary>
        public void CreateTopFrame(Frame frame, Frame baseFrame, double width, double height, string joinType, double cornerAngle, string name, int? scriptId, bool isTopFrame, ICoupleObject topFrameBottomCoupleObject)
        {
            SizeFrame(frame, width, height);
            frame.DockingFrame = baseFrame;
            if (scriptId.HasValue) frame.ScriptId = scriptId;
            // A top frame is right-aligned to the base. For example, base P2.X 1200 and width 500
            // put its left edge at 700; any other frame starts at the base's left edge.
            var x = isTopFrame ? baseFrame.P2.X - frame.TotalWidth : baseFrame.P1.X;
            // The new frame's bottom goes to the base frame's top.
            PlaceCorners(frame, x - frame.P1.X, baseFrame.TopY - frame.P1.Y);
            if (isTopFrame)
            {
                frame.FrameAlignment = FrameAlignment.Right;
                // The bottom couple object passed in is shared with the frame already standing on
                // the base, not copied.
                frame.BottomCoupleObject = topFrameBottomCoupleObject;
            }
            // Runs last, after the corners, alignment and couple are set.
            frame.ReLocationHorzontalDimPos();
        }

        /// <summary>
        /// 底拼：在基准框下面新画一个给定宽高的框(带一块玻璃)，基准框架到它上面
        /// </summary>
        public Frame CreateBottomFrame(Frame baseFrame, double width, double height, string joinType, int? scriptId)
        {
            var layer = Model.ActiveLayer;
            var frame = new Frame { ScriptId = scriptId };
            // The first corner is at the base's left x and one height below its bottom. The
            // mouse-down at (left + width, base bottom) then completes the frame the same way a
            // hand-drawn one is completed, and it happens after the frame is on the layer.
            frame.InitializeFromModel(m_canvaswrapper, new UnitPoint(baseFrame.P1.X, baseFrame.BottomY - height), layer, null);
            layer.AddObject(frame);
            frame.OnMouseDown(m_canvaswrapper, new UnitPoint(baseFrame.P1.X + width, baseFrame.BottomY), null);
            // The base frame now docks on the new lower frame, and its horizontal dimensions are
            // moved afterwards.
            baseFrame.DockingFrame = frame;
            baseFrame.ReLocationHorzontalDimPos();
            return frame;
        }

        /// <summary>
        /// 只挪框的两个角；框上的中梃、玻璃和扇由调用方随后整体平移(ReLocation)
        /// </summary>
        private static void PlaceCorners(Frame frame, double dx, double dy)
        {
            // Both corners move by the same offset, so the frame keeps its size.
            frame.P1 = frame.P1.Move(dx, dy);
            frame.P2 = frame.P2.Move(dx, dy);
        }

        private static void SizeFrame(Frame frame, double width, double height)
        {
            // The 1e-6 tolerance skips the resize calls when the size already matches up to
            // rounding noise.
            if (Math.Abs(frame.TotalWidth - width) > 1e-6) frame.ModifyFrameWidth(width);
            if (Math.Abs(frame.TotalHeight - height) > 1e-6) frame.ModifyFrameHeight(height, true);
        }

        private static Couple NewCouple(double cornerAngle)
        {
            // An angle of zero, within 1e-6, gives a straight Couple.
            return Math.Abs(cornerAngle) > 1e-6 ? new Corner { CornerAngle = cornerAngle } : new Couple();
        }

        /// <summary>
        /// 拼管立在 x 处，高度取两框中较高的，把左右两框拼在一起
        /// </summary>
        private void PlaceCouple(Couple couple, double x, Frame left, Frame right)
        {
            var layer = Model.ActiveLayer;
            // The bar is first set up at x on the left frame's bottom. Its corners are then
            // replaced so it spans from the lower bottom to the higher top; for example, bottoms 0
            // and 100 with tops 1500 and 1200 give 0 to 1500.
            couple.InitializeFromModel(m_canvaswrapper, new UnitPoint(x, left.P1.Y), layer, null);
            couple.P1 = new UnitPoint(x, Math.Min(left.BottomY, right.BottomY));
            couple.P2 = new UnitPoint(x, Math.Max(left.TopY, right.TopY));
            couple.Position = BarPosition.Right;
            // The frames are joined before the bar is added to the layer.
            couple.Join(left, right);
            layer.AddObject(couple);
        }
    }
}
