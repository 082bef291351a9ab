/*
 * Models a sash that stacks several screen leaves vertically inside one opening of a frame and
 * lays out, draws, hit-tests and costs them. An open-way string such as "TwoLeaf_01_10" drives the
 * leaves. Its first part sets how many leaves exist, and the second character of each later part
 * sets that leaf's track number; the leaves on the highest track become the opening ones.
 * GrowFromAnyPoint finds the four bars around the clicked opening, registers the sash with them
 * and stores them. GrowToContainer then derives the nominal and actual corners from those bars,
 * counts track changes in Calc and positions every leaf from the bottom up. CalcAuxBar passes sash
 * parameters, the container bars and each leaf to a Compiler.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Canvas.DrawTools;
using CydeTo;
using CydeTo.DataTools;

#endregion

namespace Canvas.MyDrawTools
{
    [ProtoBuf.ProtoContract]
    public partial class VScreenSash : DrawObjectBase, IGrowableDrawObject, IDrawObject, IFrameDockable, IAuxBarCaculator, ICanDockToFrame, ISupportOverlap, IHaveBars, IHasScreenLeafs, IHasLeafs
    {
        /// <summary>
        /// Creates all four lists empty, so the leaf-count, layout and bar-collection code can run
        /// on a new sash before any leaf exists; AddScreenLeaf depends on _fixedLeafSize being
        /// non-null.
        /// </summary>
        public VScreenSash()
        {
            ScreenLeafs = new List<ScreenLeaf>();
            HookBars = new List<Bar>();
            FakeMullions = new List<Bar>();
            _fixedLeafSize = new List<double>();
        }

        #region Properties

        /// <summary>
        /// ProtoMember numbers identify fields in serialized data, so renumbering or reusing one
        /// breaks reading saved sashes. As GrowToContainer sets them, m_p1 is the bottom-left
        /// corner and m_p2 the top-right corner in unit coordinates.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        protected UnitPoint m_p1;
        [ProtoBuf.ProtoMember(2)]
        protected UnitPoint m_p2;

        public UnitPoint P1
        {
            get { return m_p1; }
            set { m_p1 = value; }
        }
        public UnitPoint P2
        {
            get { return m_p2; }
            set { m_p2 = value; }
        }

        public UnitPoint Center
        {
            get
            {
                return HitUtil.CenterPointFrom2Points(m_p1, m_p2);
            }
        }

        [ProtoBuf.ProtoMember(3)]
        private string _sashOpenWay;

        [ProtoBuf.ProtoMember(5)]
        public List<ScreenLeaf> ScreenLeafs { get; set; }

        [ProtoBuf.ProtoMember(6)]
        public List<Bar> HookBars { get; set; }
        [ProtoBuf.ProtoMember(7)]
        public List<Bar> FakeMullions { get; set; }
        [ProtoBuf.ProtoMember(10)]
        public bool HasHook { get; set; }

        public static string ObjectType
        {
            get { return "vScreenSash"; }
        }
        public static string MenuName = "VScreenSash";

        /// <summary>
        /// Storing a new string changes no leaves by itself; AnalyseSashViaOpenWayString must run
        /// to apply it.
        /// </summary>
        public string SashOpenWay
        {
            get { return _sashOpenWay; }
            set { _sashOpenWay = value; }
        }
        /// <summary>
        /// Pushes the new layer to every existing leaf so they stay on the sash's layer; leaves
        /// added later get it in AddScreenLeaf.
        /// </summary>
        public override DrawingLayer Layer
        {
            get { return base.Layer; }
            set
            {
                base.Layer = value;
                if (ScreenLeafs != null)
                {
                    ScreenLeafs.ForEach(sl => sl.Layer = value);
                }
            }
        }

        private Frame _dockingFrame = null;
        /// <summary>
        /// Propagated to every existing leaf in the same way as Layer; AddScreenLeaf copies it into
        /// new leaves.
        /// </summary>
        public Frame DockingFrame
        {
            get
            {
                return _dockingFrame;
            }
            set
            {
                _dockingFrame = value;
                if (ScreenLeafs != null)
                {
                    ScreenLeafs.ForEach(sf => sf.DockingFrame = value);
                }
            }
        }

        /// <summary>
        /// Vertical amount by which neighbouring leaves on different tracks overlap, taken from the
        /// first leaf's right-bar profile for the current leaf count, or that profile's width when
        /// the looked-up value is zero. Reads ScreenLeafs[0], so at least one leaf must exist.
        /// </summary>
        public double OverLap
        {
            get
            {
                double overlap = ScreenLeafs[0].RightBar.ProfileData.GetOverLap(ScreenLeafs.Count);
                if (!CydeTo.MathUtil.MyMath.IsZero(overlap))
                    return overlap;
                else
                    return ScreenLeafs[0].RightBar.ProfileData.ProfileWidth;
            }
        }

        /// <summary>
        /// Yields 0 for an empty list, which CalcLeaf treats as nothing to lay out.
        /// </summary>
        private int MaxTrackNo
        {
            get
            {
                var maxTrackNo = ScreenLeafs.Count == 0 ? 0 : ScreenLeafs.Max(o => o.TrackNo);
                return maxTrackNo;
            }
        }

        /// <summary>
        /// The setter keeps P1 and moves P2: with P1.X 100 and a value of 800, P2.X becomes 900.
        /// TotalHeight works the same way on Y.
        /// </summary>
        public double TotalWidth
        {
            get { return m_p2.X - m_p1.X; }
            set { m_p2.X = value + m_p1.X; }
        }

        public double TotalHeight
        {
            get { return m_p2.Y - m_p1.Y; }
            set { m_p2.Y = m_p1.Y + value; }
        }

        /// <summary>
        /// Actual corners, which GrowFromAnyPoint and GrowToContainer offset from the nominal ones
        /// by the container bars' insert lengths.
        /// </summary>
        UnitPoint m_p1A = UnitPoint.Empty;
        UnitPoint m_p2A = UnitPoint.Empty;

        /// <summary>
        /// On the first read while still empty, the getter copies the nominal corner and keeps it,
        /// so later changes to m_p1 no longer show here until the field is set again. P2A behaves
        /// the same way.
        /// </summary>
        [ProtoBuf.ProtoMember(8)]
        public UnitPoint P1A
        {
            get
            {
                if (m_p1A.IsEmpty)
                {
                    m_p1A = m_p1;
                }
                return m_p1A;
            }
            set { m_p1A = value; }
        }

        [ProtoBuf.ProtoMember(9)]
        public UnitPoint P2A
        {
            get
            {
                if (m_p2A.IsEmpty)
                {
                    m_p2A = m_p2;
                }
                return m_p2A;
            }
            set { m_p2A = value; }
        }

        public double ActualWidth
        {
            get { return m_p2A.X - m_p1A.X; }
        }

        public double ActualHeight
        {
            get { return m_p2A.Y - m_p1A.Y; }
        }

        #endregion

        #region Private Methods

        #region split SashOpenWay

        /// <summary>
        /// Order matters: the leaf list is resized first, track numbers are then assigned by leaf
        /// index, and SetHandle needs those tracks to pick the opening leaves.
        /// </summary>
        public void AnalyseSashViaOpenWayString()
        {
            var screenLeafCount = GetScreenLeafCount(_sashOpenWay);

            AddScreenLeaf(screenLeafCount);
            SetScreenLeafTrackNo(_sashOpenWay);
            SetHandle();
        }

        /// <summary>
        /// "TwoLeaf_01_10" splits into "TwoLeaf", "01", "10" and gives 2. A null or empty string,
        /// or an unrecognised first part, gives 0, and AddScreenLeaf then removes every leaf.
        /// </summary>
        private int GetScreenLeafCount(string sashOpenWay)
        {
            int screenLeafCount = 0;

            if (string.IsNullOrEmpty(sashOpenWay)) return screenLeafCount;
            var sashOpenWayParts = sashOpenWay.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            switch (sashOpenWayParts[0])
            {
                case "OneLeaf":
                    screenLeafCount = 1;
                    break;
                case "TwoLeaf":
                    screenLeafCount = 2;
                    break;
                case "ThreeLeaf":
                    screenLeafCount = 3;
                    break;
                case "FourLeaf":
                    screenLeafCount = 4;
                    break;
                case "FiveLeaf":
                    screenLeafCount = 5;
                    break;
                case "SixLeaf":
                    screenLeafCount = 6;
                    break;
            }
            return screenLeafCount;
        }

        /// <summary>
        /// Reads the second character of each part after the first as a digit: "ThreeLeaf_00_11_20"
        /// gives tracks 0, 1 and 0. The string needs one such part per leaf, each at least two
        /// characters long.
        /// </summary>
        private void SetScreenLeafTrackNo(string sashOpenWay)
        {
            var sashWayParts = sashOpenWay.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < ScreenLeafs.Count; i++)
            {
                ScreenLeafs[i].TrackNo = Int32.Parse(sashWayParts[i + 1][1].ToString());
            }
        }

        private void SetFakeMullion()
        {
            FakeMullions.Clear();
        }

        private void SetHook()
        {
        }

        #endregion

        #region SetHandle

        /// <summary>
        /// Sets the M join type on every leaf and raises the layer's change event. Leaves on the
        /// highest track become InOut and all others Fixed, with every handle hidden; for
        /// "TwoLeaf_01_10" leaf 0 (track 1) opens and leaf 1 stays fixed. Max needs at least one
        /// leaf.
        /// </summary>
        public void SetHandle()
        {
            HandleScreenJoinType(BarJoinType.M);
            var maxTrackNo = ScreenLeafs.Max(p => p.TrackNo);
            ScreenLeafs.ForEach(p =>
            {
                if (p.TrackNo == maxTrackNo)
                {
                    p.LockHandlePosition = HandleVisible.None;
                    p.LeafOpenWay = LeafOpenWay.InOut;
                    p.HandlePosition = HandleVisible.None;
                }
                else
                {
                    p.LockHandlePosition = HandleVisible.None;
                    p.LeafOpenWay = LeafOpenWay.Fixed;
                    p.HandlePosition = HandleVisible.None;
                }
            });
        }

        #endregion

        #region calc
        /// <summary>
        /// The track-change counts must be current before CalcLeaf uses them in its height formula.
        /// </summary>
        private void Calc()
        {
            CalcCrossCollid();
            CalcLeaf();
        }

        /// <summary>
        /// Places the leaves from the container's bottom bar upward, each starting from the top of
        /// the previous one. It returns without placing anything when the highest track number is
        /// 0, which includes an empty list.
        /// </summary>
        void CalcLeaf()
        {
            var maxTrackNo = MaxTrackNo;
            if (maxTrackNo == 0) return;

            // When there are no fake mullions the width is 0, so leaves on the same track stack
            // with no gap between them.
            double barWidth = FakeMullions == null || FakeMullions.Count == 0 ? 0.0 : FakeMullions[0].ProfileData.ProfileWidth;

            // Each track change adds back one overlap and each same-track neighbour removes one
            // bar width, so the leaves span the whole height. With a height of 1000, tracks 1 and
            // 0 and an overlap of 50: (1000 + 50) / 2 = 525. Leaf 0 spans 0 to 525 and leaf 1
            // spans 475 to 1000.
            double leafHeight = (TotalHeight - _collidPointCount * barWidth + _crossPointCount * OverLap) / ScreenLeafs.Count;
            double leafHeightA = (ActualHeight - _collidPointCount * barWidth + _crossPointCount * OverLap) / ScreenLeafs.Count;

            ScreenLeaf first = ScreenLeafs.First();

            ContainerBottomBar.QueryInsertLengthByTrackNo(first.BottomBar.ProfileData, first.TrackNo);
            ContainerTopBar.QueryInsertLengthByTrackNo(first.TopBar.ProfileData, first.TrackNo);

            // The first leaf sits on the inner edges of the left, bottom and right container bars.
            // Later leaves take their left X from the sash's own P1 instead.
            first.P1 =
                new UnitPoint(ContainerLeftBar.Right,
                              ContainerBottomBar.Top);
            first.P2 = new UnitPoint(ContainerRightBar.Left, first.P1.Y + leafHeight);

            first.P1A = new UnitPoint(ContainerLeftBar.Right, ContainerBottomBar.Top);
            first.P2A = new UnitPoint(ContainerRightBar.Left, first.P1.Y + leafHeightA);
            first.ReCorrectSelfBars();
            for (int ii = 1; ii < ScreenLeafs.Count; ii++)
            {
                ScreenLeaf here = ScreenLeafs[ii];
                ScreenLeaf prev = ScreenLeafs[ii - 1];

                // A leaf on a different track from its predecessor overlaps it. A leaf on the
                // same track as the one before is placed above it, one fake-mullion width higher.
                if (prev.TrackNo != here.TrackNo) //Only check TrackNo at Point
                {
                    ContainerBottomBar.QueryInsertLengthByTrackNo(here.BottomBar.ProfileData, here.TrackNo);
                    ContainerTopBar.QueryInsertLengthByTrackNo(here.TopBar.ProfileData, prev.TrackNo);
                    here.P1 = new UnitPoint(P1.X, prev.P2.Y - OverLap);
                    here.P2 = new UnitPoint(prev.P2.X, here.P1.Y + leafHeight);
                    here.P1A = new UnitPoint(P1.X, prev.P2.Y - OverLap);
                    here.P2A = new UnitPoint(prev.P2.X, here.P1.Y + leafHeightA);
                    here.ReCorrectSelfBars();
                }
                else
                {
                    // A same-track leaf starts one bar width above the previous leaf's top, so
                    // they don't overlap.
                    here.P1 = new UnitPoint(P1.X, prev.P2.Y + barWidth);
                    here.P2 = new UnitPoint(prev.P2.X, here.P1.Y + leafHeight);
                    here.P1A = new UnitPoint(P1.X, prev.P2.Y + barWidth);
                    here.P2A = new UnitPoint(prev.P2.X, here.P1.Y + leafHeightA);
                    here.ReCorrectSelfBars();
                }
            }
        }

        /// <summary>
        /// Raising the layer's change event after the loop lets listeners react to the new join
        /// type of every leaf at once.
        /// </summary>
        private void HandleScreenJoinType(BarJoinType joinType)
        {
            ScreenLeafs.ForEach(sash => sash.BarJoinType = joinType);
            Layer.TriggerContentChanged();
        }

        /// <summary>
        /// Trims ScreenLeafs and _fixedLeafSize to the requested count together, or appends new
        /// leaves until the count is reached. With 2 leaves and a count of 3, one leaf is added at
        /// index 2.
        /// </summary>
        private void AddScreenLeaf(int screenLeafCount)
        {
            if (ScreenLeafs.Count > screenLeafCount)
            {
                ScreenLeafs.RemoveRange(screenLeafCount, ScreenLeafs.Count - screenLeafCount);
                _fixedLeafSize.RemoveRange(screenLeafCount, _fixedLeafSize.Count - screenLeafCount);
            }
            else
            {
                int leafCount = ScreenLeafs.Count;
                for (int ii = 0; ii < screenLeafCount - leafCount; ii++)
                {
                    ScreenLeafs.Add(new ScreenLeaf { Color = Color, LeafOpenWay = LeafOpenWay.Fixed, HasBead = true, DockingFrame = this.DockingFrame, Layer = Layer, BarJoinType = default(BarJoinType) });
                    // Each new leaf copies the first leaf's join type and puts the first leaf's
                    // left-bar profile on all of its bars. When the list started empty, the first
                    // new leaf copies from itself.
                    ScreenLeafs[ii + leafCount].BarJoinType = ScreenLeafs[0].BarJoinType;
                    ScreenLeafs[ii + leafCount].Bars.ForEach(bar => bar.ProfileData = ScreenLeafs[0].LeftBar.ProfileData);
                    // One entry per added leaf keeps _fixedLeafSize index-aligned with
                    // ScreenLeafs.
                    _fixedLeafSize.Add(0.0);
                }
            }

        }

        /// <summary>
        /// Written by CalcCrossCollid and read by CalcLeaf. They count neighbouring leaf pairs that
        /// change track and pairs that share a track.
        /// </summary>
        private int _crossPointCount = 0;
        private int _collidPointCount = 0;

        /// <summary>
        /// Compares each leaf with the one before it. Tracks 0, 1, 0 give 2 crosses and 0
        /// collisions; tracks 0, 0 give 0 and 1. For a non-empty list the two counts always add up
        /// to the leaf count minus one.
        /// </summary>
        private void CalcCrossCollid()
        {
            _crossPointCount = 0;
            _collidPointCount = 0;
            ScreenLeafs.ForEach(o =>
            {
                var index = ScreenLeafs.IndexOf(o);
                if (index <= 0) return;
                var preLeaf = ScreenLeafs[index - 1];
                if (o.TrackNo != preLeaf.TrackNo)
                {
                    _crossPointCount++;
                }
                else
                {
                    _collidPointCount++;
                }
            });
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies width, colour and layer from the target layer and marks the sash as hooked and
        /// selected. A sash with no leaves gets the two-leaf default before the open-way string is
        /// applied. It grows into the frame only when the point hits one.
        /// </summary>
        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            Width = layer.Width;
            Color = layer.Color;
            Layer = layer;
            Selected = true;
            HasHook = true;
            if (ScreenLeafs.Count == 0)
            {
                SashOpenWay = "TwoLeaf_01_10";
                AddScreenLeaf(2);
            }
            AnalyseSashViaOpenWayString();

            Frame frame = Frame.FindFrame(canvas, layer, point);

            if (frame != null)
            {
                GrowFromAnyPoint(frame, point);
            }
        }

        public string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// Returns a fresh default sash; no points, leaves or open-way string are carried over from
        /// this instance.
        /// </summary>
        public IDrawObject Clone()
        {
            VScreenSash sash = new VScreenSash();

            return sash;
        }

        /// <summary>
        /// Unit Y grows upward, so the rectangle's origin is the top-left corner (m_p1.X, m_p2.Y)
        /// with a positive width and height. ScreenUtils then maps it to screen space.
        /// </summary>
        System.Drawing.RectangleF _GetUnitRect()
        {
            float tx = (float)m_p1.X;
            float ty = (float)m_p2.Y;
            float tw = (float)(m_p2.X - m_p1.X);
            float th = (float)(m_p2.Y - m_p1.Y);
            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(tx, ty, tw, th);
            return rect;
        }

        /// <summary>
        /// Returns whether the point is in the sash's screen rectangle. Leaf and fake-mullion hit
        /// tests run as a side effect that updates their bars' selection.
        /// </summary>
        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            var rect = _GetUnitRect();
            var screenRect = ScreenUtils.ToScreen(canvas, rect);
            bool containsPoint = screenRect.Contains(canvas.ToScreen(point));
            List<Leaf> leafs = new List<Leaf>();
            leafs.AddRange(ScreenLeafs);

            bool focused = false;
            // Leaves are tested from the highest track down. After one leaf reports a selected
            // bar, the selected bars of lower-track leaves are cleared, so only the front-most hit
            // stays selected.
            leafs.OrderByDescending(lf => lf.TrackNo).ToList().ForEach(lf =>
            {
                lf.PointInObject(canvas, point);
                if (focused && lf.SelectedBar != null)
                {
                    lf.SelectedBar.Selected = false;
                }
                if (lf.SelectedBar != null) focused = true;
            });
            FakeMullions.ForEach(fm =>
            {
                fm.Selected = fm.PointInObject(canvas, point);
            });
            return containsPoint;
        }

        /// <summary>
        /// With anyPoint, converts the query rectangle to screen space and accepts any overlap with
        /// the screen bounding box. Otherwise the box must lie fully inside the given rectangle.
        /// </summary>
        public bool ObjectInRectangle(ICanvas canvas, System.Drawing.RectangleF rect, bool anyPoint)
        {
            if (anyPoint)
            {
                return rect.ToScreen(canvas).IntersectsWith(GetBoundingRect(canvas));
            }
            return rect.Contains(GetBoundingRect(canvas));
        }

        /// <summary>
        /// Drawing in ascending track order paints higher tracks over lower ones. Each leaf takes
        /// the sash's selection state first.
        /// </summary>
        public void Draw(ICanvas canvas, System.Drawing.RectangleF unitrect)
        {

            ScreenLeafs.OrderBy(lf => lf.TrackNo).ToList().ForEach(lf =>
            {
                lf.Selected = Selected;
                lf.Draw(canvas, unitrect);
            });
        }


        public System.Drawing.RectangleF GetBoundingRect(ICanvas canvas)
        {
            return ScreenUtils.ToScreen(canvas, _GetUnitRect());
        }

        public void OnMouseMove(ICanvas canvas, UnitPoint point)
        {

        }

        /// <summary>
        /// Clears the selection and reports DoneRepeat on the first click.
        /// </summary>
        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            Selected = false;
            return eDrawObjectMouseDown.DoneRepeat;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {

        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {

        }

        /// <summary>
        /// The top-right corner.
        /// </summary>
        public UnitPoint RepeatStartingPoint
        {
            get { return m_p2; }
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
        }

        public string GetInfoAsString()
        {
            return string.Empty;
        }
        [ProtoBuf.ProtoMember(4)]
        public ComponentType ComponentType { get; set; }
        public IBar ContainerLeftBar { get; set; }
        public IBar ContainerRightBar { get; set; }
        public IBar ContainerBottomBar { get; set; }
        public IBar ContainerTopBar { get; set; }
        #endregion

        #region Growing

        public UnitPoint GrowPoint
        {
            get
            {
                return HitUtil.CenterPointFrom2Points(m_p1, m_p2);
            }
        }


        /// <summary>
        /// Stores the frame, finds the container around the point, and for each side found reads
        /// the bar's inner edge as the nominal edge.
        /// </summary>
        public void GrowFromAnyPoint(Frame frame, UnitPoint p)
        {
            //注意:当前Sash不会被加到Frame的Children中，不会使用Frame全部的Children，
            //因为目前Sash不能接受验证和生长方面的通知
            DockingFrame = frame;
            double leftx = 0;
            double bottomy = 0;
            double leftxa = 0;
            double bottomya = 0;
            double rightx = 0;
            double topy = 0;
            double rightxa = 0;
            double topya = 0;

            // The actual edges are shifted by the insert lengths: the bottom and left are lowered,
            // and the top and right are raised. The bottom query also uses the first leaf's track
            // number.
            IContainer ctr = frame.FindClosedFromAnyPoint(p, null, this, null);

            if (ctr.Bottom != null)
            {
                var bottombar = ctr.Bottom;
                bottomy = bottombar.Top;
                bottomya = bottombar.TopA - bottombar.QueryInsertLengthByTrackNo(ScreenLeafs.First().BottomBar.ProfileData, ScreenLeafs.First().TrackNo);
                ContainerBottomBar = bottombar;

            }
            if (ctr.Left != null)
            {
                var leftbar = ctr.Left;
                leftx = leftbar.Right;
                leftxa = leftbar.RightA - leftbar.QueryInsertLength(ScreenLeafs.First().LeftBar.ProfileData);
                ContainerLeftBar = leftbar;

            }
            if (ctr.Top != null)
            {
                var topbar = ctr.Top;
                topy = topbar.Bottom;
                topya = topbar.BottomA + topbar.QueryInsertLength(ScreenLeafs.First().TopBar.ProfileData);
                ContainerTopBar = topbar;

            }
            if (ctr.Right != null)
            {
                var rightbar = ctr.Right;
                rightx = rightbar.Left;
                rightxa = rightbar.LeftA + rightbar.QueryInsertLength(ScreenLeafs.Last().RightBar.ProfileData);
                ContainerRightBar = rightbar;
            }

            // Adds this sash to each bar's growable list on the side that faces the opening;
            // DetachFromContainer removes these four entries. All four container bars must be set
            // by now.
            ContainerTopBar.DownGrowables.Add(this as IGrowableDrawObject);
            ContainerBottomBar.UpGrowables.Add(this as IGrowableDrawObject);
            ContainerLeftBar.RightGrowables.Add(this as IGrowableDrawObject);
            ContainerRightBar.LeftGrowables.Add(this as IGrowableDrawObject);

            // GrowToContainer, called next, recomputes all four corners from the same stored bars.
            this.m_p1 = new UnitPoint(leftx,
                                      bottomy);
            m_p2 = new UnitPoint(rightx, topy);

            m_p1A = new UnitPoint(leftxa,
                                      bottomya);
            m_p2A = new UnitPoint(rightxa, topya);
            GrowToContainer();
        }

        public void GrowToContainer2()
        {
            GrowToContainer();
        }

        /// <summary>
        /// Works only from the stored container bars, so it can be rerun after they move. The
        /// corners must be set before Calc, because CalcLeaf reads TotalHeight and ActualHeight.
        /// Each leaf's fly screens are regrown last, after their leaf has its new size.
        /// </summary>
        public void GrowToContainer()
        {
            var height = TotalHeight;
            double topy = ContainerBottomBar.Top;
            double topya = ContainerBottomBar.TopA - ContainerBottomBar.QueryInsertLengthByTrackNo(ScreenLeafs.First().BottomBar.ProfileData, ScreenLeafs.First().TrackNo);
            double leftx = ContainerLeftBar.Right;
            double leftxa = ContainerLeftBar.RightA - ContainerLeftBar.QueryInsertLength(ScreenLeafs.First().LeftBar.ProfileData); ;
            double bottomy = ContainerTopBar.Bottom;
            double bottomya = ContainerTopBar.BottomA + ContainerTopBar.QueryInsertLength(ScreenLeafs.First().TopBar.ProfileData);
            double rightx = ContainerRightBar.Left;
            double rightxa = ContainerRightBar.LeftA + ContainerRightBar.QueryInsertLength(ScreenLeafs.Last().RightBar.ProfileData);

            // m_p1 takes the left bar's right edge and the bottom bar's top, and m_p2 takes the
            // right bar's left edge and the top bar's bottom.
            this.m_p1 = new UnitPoint(leftx,
                                      topy);
            m_p2 = new UnitPoint(rightx, bottomy);

            m_p1A = new UnitPoint(leftxa,
                                      topya);
            m_p2A = new UnitPoint(rightxa, bottomya);

            Calc();
            ScreenLeafs.ForEach(lf => lf.FlyScreens.ForEach(fs => fs.GrowToContainer()));
        }

        /// <summary>
        /// Reverses the registration from GrowFromAnyPoint. Each side is guarded, so it can run on
        /// a sash that was never grown or only partly linked.
        /// </summary>
        public void DetachFromContainer()
        {
            if (ContainerTopBar != null && ContainerTopBar.DownGrowables != null)
            {
                ContainerTopBar.DownGrowables.Remove(this as IGrowableDrawObject);
            }

            if (ContainerBottomBar != null && ContainerBottomBar.UpGrowables != null)
            {
                ContainerBottomBar.UpGrowables.Remove(this as IGrowableDrawObject);
            }

            if (ContainerLeftBar != null && ContainerLeftBar.RightGrowables != null)
            {
                ContainerLeftBar.RightGrowables.Remove(this as IGrowableDrawObject);
            }

            if (ContainerRightBar != null && ContainerRightBar.LeftGrowables != null)
            {
                ContainerRightBar.LeftGrowables.Remove(this as IGrowableDrawObject);
            }
        }

        /// <summary>
        /// Only 2 and 3 switch the open-way string, to the defaults shown. Any other count
        /// re-applies the current string unchanged. Re-parsing, re-laying out and notifying the
        /// layer run in that order.
        /// </summary>
        public void SetLeafCount(int count)
        {
            switch (count)
            {
                case 2:
                    this.SashOpenWay = "TwoLeaf_01_10";
                    break;
                case 3:
                    this.SashOpenWay = "ThreeLeaf_00_11_20";
                    break;
            }
            AnalyseSashViaOpenWayString();
            GrowToContainer();
            Layer.TriggerContentChanged();
        }
        #endregion

        #region 辅助料
        /// <summary>
        /// Emits the source, the leaf count and the fixed/screen flags, then the hook bars when
        /// HasHook is set. It then emits the inner size and the four container bars, the track
        /// parameters, and finally each leaf's own auxiliary bars.
        /// </summary>
        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calc)
        {
            compiler.Produce("来源", "推拉");
            compiler.Produce("扇数", ScreenLeafs.Count);
            compiler.Produce("固定", (ScreenLeafs.Any(o => o.LeafOpenWay == LeafOpenWay.Fixed) ? "带" : "不带"));
            compiler.Produce("纱窗", ScreenLeafs.Count > 0 ? "带" : "不带");
            compiler.Produce("纱扇", ScreenLeafs.Count > 0 ? "带" : "不带");

            if (HasHook)
            {
                HookBars.ForEach(bar => calc(bar, compiler));
            }
            // Both inner sizes use the actual bar edges and share one key: width (right minus
            // left) first, then height (top minus bottom).
            compiler.Produce("内空", ContainerRightBar.LeftA - ContainerLeftBar.RightA);
            compiler.Produce("内空", ContainerTopBar.BottomA - ContainerBottomBar.TopA);

            // Each bar's position is set before the callback runs, so the calculation sees which
            // side that bar is on.
            ContainerTopBar.Position = BarPosition.Top;
            ContainerBottomBar.Position = BarPosition.Bottom;
            ContainerLeftBar.Position = BarPosition.Left;
            ContainerRightBar.Position = BarPosition.Right;
            calc(ContainerTopBar, compiler);
            calc(ContainerBottomBar, compiler);
            calc(ContainerLeftBar, compiler);
            calc(ContainerRightBar, compiler);

            ParseAuxTrackParam(compiler);
            ScreenLeafs.ForEach(sl => sl.CalcLeafAuxBar(compiler, calc));
        }

        /// <summary>
        /// Applies only when the bottom container bar has the BarType.辅助轨道 profile and a non-empty
        /// parameter string. Values are split on ASCII or full-width commas and emitted once per
        /// track, with keys that use the 1-based track index. For example, "5,8" with three tracks
        /// gives 5, 8 and then "0" for the third track.
        /// </summary>
        private void ParseAuxTrackParam(Compiler compiler)
        {
            var profile = ContainerBottomBar.ProfileData;
            if (profile.profile_type != BarType.辅助轨道 || string.IsNullOrEmpty(profile.aux_track_param)) return;
            var trackParams = profile.aux_track_param.Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            for (var ii = 0; ii < profile.track_count; ii++)
            {
                compiler.Produce(string.Format("{0}号轨道参数", ii + 1), trackParams.Count > ii ? trackParams[ii] : "0");
            }
        }


        #endregion

        #region 不动扇

        /// <summary>
        /// Kept the same length as ScreenLeafs by AddScreenLeaf, which stores 0.0 for each new
        /// leaf. The constructor body replaces this null initializer.
        /// </summary>
        [ProtoBuf.ProtoMember(11)]
        private List<double> _fixedLeafSize = null;

        #endregion

        #region Overlap
        /// <summary>
        /// Builds a new list on every read.
        /// </summary>
        public List<Type> CanOverlapTypes
        {
            get { return new List<Type> { typeof(LeafWindow), typeof(AntiTheftFrame) }; }
        }

        /// <summary>
        /// Always returns false, whatever object is dropped onto the sash.
        /// </summary>
        public bool ProcessNewOverlapDrawObject(ICanvas canvas, UnitPoint point, IDrawObject obj)
        {
            return false;
        }
        #endregion

        #region IHaveBars
        /// <summary>
        /// Always false and the setter ignores its value, so AllBars never adds flip bars.
        /// </summary>
        public bool HasFlip
        {
            get
            {
                return false;
            }
            set
            {

            }
        }
        public Flip Flip
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gathers the bars of every leaf, then the hook bars and fake mullions, into a new list.
        /// </summary>
        public List<Bar> AllBars
        {
            get
            {
                var allBars = new List<Bar>();
                if (ScreenLeafs != null && ScreenLeafs.Any())
                {
                    allBars.AddRange(ScreenLeafs.SelectMany(lf => lf.AllBars));
                }
                if (HookBars != null && HookBars.Any())
                {
                    allBars.AddRange(HookBars);
                }
                if (FakeMullions != null && FakeMullions.Any())
                {
                    allBars.AddRange(FakeMullions);
                }
                if (HasFlip && Flip != null)
                {
                    allBars.AddRange(Flip.Bars);
                }
                // Every call also marks each collected bar's BarUsage as 屏风, changing the bars
                // themselves and not just the list.
                allBars.ForEach(b => b.BarUsage = BomUsage.屏风);
                return allBars;
            }
        }

        /// <summary>
        /// Returns a new list on each read, so adding to or removing from it leaves ScreenLeafs
        /// unchanged.
        /// </summary>
        public List<Leaf> Leafs
        {
            get { return ScreenLeafs.Cast<Leaf>().ToList(); }
        }
        #endregion
    }
}
