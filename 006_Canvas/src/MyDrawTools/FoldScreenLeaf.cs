/*
 * Models a folding screen door that fills one opening of a frame. It holds a run of left screen
 * leaves, an optional fake mullion, and a run of right screen leaves, with couple bars between
 * neighbouring leaves on the same side. GrowFromAnyPoint or GrowToContainer takes the four
 * container bars around the opening and stores two pairs of corners: nominal ones (m_p1, m_p2) and
 * actual ones (m_p1A, m_p2A) that reach into those bars by their insert lengths.
 * CalcScreenLeafSize then lays leaves, couples and fake mullions out from left to right and
 * rewrites the cutting formulas. Changes to leaf counts, opening way, profiles or fixed leaf
 * widths all end by running that layout again. The object also supplies drawing, hit testing,
 * status text, compiler variables, colours and opening measurements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas.DrawTools;
using Canvas.UiTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using ProtoBuf;

namespace Canvas.MyDrawTools {
    [ProtoContract]
    public partial class FoldScreenLeaf : ClosedObjectLite, IFrameDockable, IAuxBarCaculator, IOpening, IGrowableDrawObject, IColorCaculator, IHasScreenLeafs, IHaveBars {
        #region Constructor and Properties

        public static string MenuName = "FoldScreenLeaf";

        /// <summary>
        /// Actual corners, like m_p1 and m_p2 but pushed into the container bars by their insert
        /// lengths. They stay empty until a grow call sets them, and while they are empty the P1A
        /// and P2A getters fall back to the nominal corners.
        /// </summary>
        private UnitPoint m_p1A = UnitPoint.Empty;
        private UnitPoint m_p2A = UnitPoint.Empty;
        /// <summary>
        /// Nominal corners. m_p1 holds the left container's right face and the bottom container's
        /// upper face; m_p2 holds the right container's left face and the top container's lower
        /// face. This is why TotalWidth and TotalHeight come out positive.
        /// </summary>
        [ProtoMember(1)] protected UnitPoint m_p1;
        [ProtoMember(2)] protected UnitPoint m_p2;
        /// <summary>
        /// Left and right leaf runs. CalcScreenLeafSize places each run in list order from left to
        /// right, and places the left run first.
        /// </summary>
        private List<ScreenLeaf> _leftLeafs;
        private List<ScreenLeaf> _rightLeafs;
        /// <summary>
        /// Couple bars between neighbouring leaves of one side. Left-side couples come first, then
        /// right-side ones, which is the order CalcScreenLeafSize uses them in.
        /// </summary>
        private List<Bar> _couples;
        private ActiveSide _activeSide;
        /// <summary>
        /// Fixed widths per leaf, indexed like ScreenLeafs (left run, then right run). A 0 marks a
        /// leaf whose width is shared out of the remaining space. EditDim sets the values, and they
        /// are kept in the serialized data.
        /// </summary>
        [ProtoMember(15)] private List<double> _fixedLeafSize;
        /// <summary>
        /// Frame this door is docked in. Only its id, DockingFrameId, is a serialized member.
        /// </summary>
        private Frame _dockingFrame;
        /// <summary>
        /// Screen rectangles of the width dimensions drawn by DrawLeafDim, each mapped to the leaf
        /// it measures. EditDim looks up clicks here.
        /// </summary>
        private Dictionary<RectangleF, ScreenLeaf> _dimHotspots = new Dictionary<RectangleF, ScreenLeaf>();

        public FoldScreenLeaf() {
        }

        /// <summary>
        /// Runs after protobuf has filled the members. It gives every loaded leaf this object as
        /// Owner and sets the active flag from the stored ActiveSide.
        /// </summary>
        [ProtoAfterDeserialization]
        private void Init() {
            SetActiveWindow();
        }

        public UnitPoint Center { get { return HitUtil.CenterPointFrom2Points(m_p1, m_p2); } }

        public UnitPoint P1 {
            get { return m_p1; }
            set { m_p1 = value; }
        }

        public UnitPoint P2 {
            get { return m_p2; }
            set { m_p2 = value; }
        }

        [ProtoMember(6)]
        public List<ScreenLeaf> LeftLeafs {
            // Created on first read, so callers never get null even when the serialized data had
            // no left leaves; RightLeafs and Couples work the same way.
            get { return _leftLeafs ?? (_leftLeafs = new List<ScreenLeaf>()); }
            set { _leftLeafs = value; }
        }

        [ProtoMember(7)]
        public List<ScreenLeaf> RightLeafs {
            get { return _rightLeafs ?? (_rightLeafs = new List<ScreenLeaf>()); }
            set { _rightLeafs = value; }
        }

        /// <summary>
        /// Builds a new list on every call, holding the same objects as ScreenLeafs, cast to Leaf.
        /// </summary>
        public List<Leaf> Leafs { get { return ScreenLeafs.Cast<Leaf>().ToList(); } }

        [ProtoMember(10)]
        public List<ScreenLeaf> ScreenLeafs {
            get {
                // Built anew on every read, left run then right run. Adding to or removing from
                // the returned list does not change either run; change LeftLeafs or RightLeafs
                // instead.
                var leaflist = new List<ScreenLeaf>();
                if (LeftLeafs != null) {
                    leaflist.AddRange(LeftLeafs);
                }
                if (RightLeafs != null) {
                    leaflist.AddRange(RightLeafs);
                }
                return leaflist;
            }
        }

        [ProtoMember(8)]
        public List<Bar> Couples {
            get { return _couples ?? (_couples = new List<Bar>()); }
            set { _couples = value; }
        }

        public List<Bar> OnTrackCouples {
            get {
                if (Couples.Count == 0) {
                    return new List<Bar>();
                }
                // Takes the first ((L-1)/2)+((R-1)/2) couples, using C# integer division. For
                // example, 3 left and 3 right leaves give 1+1=2 of the 4 couples, and an empty
                // side gives (0-1)/2=0. The remaining couples form OutsideTrackCouples.
                var onTrackCoupleCount = ((LeftLeafs.Count - 1) / 2) + ((RightLeafs.Count - 1) / 2);
                return Couples.GetRange(0, onTrackCoupleCount);
            }
        }

        public List<Bar> OutsideTrackCouples {
            get {
                if (Couples.Count == 0) {
                    return new List<Bar>();
                }
                return Couples.Except(OnTrackCouples).ToList();
            }
        }

        [ProtoMember(9)]
        public List<Bar> FakeMullions { get; set; }

        /// <summary>
        /// The setter keeps the left edge and moves the right edge. TotalHeight works the same way:
        /// it keeps the bottom and moves the top.
        /// </summary>
        public double TotalWidth {
            get { return m_p2.X - m_p1.X; }
            set { m_p2.X = value + m_p1.X; }
        }

        public double TotalHeight {
            get { return m_p2.Y - m_p1.Y; }
            set { m_p2.Y = m_p1.Y + value; }
        }

        /// <summary>
        /// The label comes from the parity of the two leaf counts. When either side is empty (the
        /// product is 0), only the parity of the total matters: 4+0 gives "双零" and 3+0 gives "单零".
        /// Mixed parity gives "双单" whichever side is even.
        /// </summary>
        public string FoldWay {
            get {
                var result = string.Empty;
                if (LeftLeafs.Count * RightLeafs.Count == 0) {
                    result = (LeftLeafs.Count + RightLeafs.Count) % 2 == 0 ? "双零" : "单零";
                } else if (LeftLeafs.Count % 2 == 0 && RightLeafs.Count % 2 == 0) {
                    result = "双双";
                } else if (LeftLeafs.Count % 2 != 0 && RightLeafs.Count % 2 != 0) {
                    result = "单单";
                } else {
                    result = "双单";
                }
                return result;
            }
        }

        /// <summary>
        /// Like FoldWay, but the label also tells which side is empty and which side is even. 0+3
        /// gives "零单", 3+0 gives "单零", 2+3 gives "双单" and 3+2 gives "单双".
        /// </summary>
        public string FoldOpenWay {
            get {
                var result = string.Empty;
                if (LeftLeafs.Count * RightLeafs.Count == 0) {
                    result = LeftLeafs.Count == 0 ? RightLeafs.Count % 2 == 0 ? "零双" : "零单" : LeftLeafs.Count % 2 == 0 ? "双零" : "单零";
                } else if (LeftLeafs.Count % 2 == 0 && RightLeafs.Count % 2 == 0) {
                    result = "双双";
                } else if (LeftLeafs.Count % 2 != 0 && RightLeafs.Count % 2 != 0) {
                    result = "单单";
                } else if (LeftLeafs.Count % 2 == 0 && RightLeafs.Count % 2 != 0) {
                    result = "双单";
                } else if (LeftLeafs.Count % 2 != 0 && RightLeafs.Count % 2 == 0) {
                    result = "单双";
                }
                return result;
            }
        }

        /// <summary>
        /// The counts as text, left first: 3 left leaves and 1 right leaf give "3+1".
        /// </summary>
        public string FoldWayNum { get { return string.Format("{0}+{1}", LeftLeafs.Count, RightLeafs.Count); } }

        /// <summary>
        /// Setting the layer pushes it down to every couple, leaf and fake mullion, so the parts
        /// draw and hide together with the whole door.
        /// </summary>
        public override DrawingLayer Layer {
            get { return base.Layer; }
            set {
                base.Layer = value;
                if (Couples != null) {
                    Couples.ForEach(sl => sl.Layer = value);
                }
                if (ScreenLeafs != null) {
                    ScreenLeafs.ForEach(lf => lf.Layer = value);
                }
                if (FakeMullions != null) {
                    FakeMullions.ForEach(sl => sl.Layer = value);
                }
            }
        }

        /// <summary>
        /// Setting the side runs SetActiveWindow again, so the active leaf follows the new side at
        /// once.
        /// </summary>
        [ProtoMember(11)]
        public ActiveSide ActiveSide {
            get { return _activeSide; }
            set {
                _activeSide = value;
                SetActiveWindow();
            }
        }

        /// <summary>
        /// Clears Active on every leaf and binds each leaf's Owner to this object, then marks at
        /// most one leaf active. For the left side it picks the left-opening leaf with the greatest
        /// Left; otherwise the right-opening leaf with the smallest Left. If no leaf opens toward
        /// that side, no leaf is active.
        /// </summary>
        private void SetActiveWindow() {
            ScreenLeafs.ForEach(f => {
                f.Active = false;
                f.Owner = this;
            });
            ScreenLeaf activeFoldScreen;
            if (ActiveSide == ActiveSide.Left) {
                activeFoldScreen = ScreenLeafs.Where(f => f.IsLeftOpen).OrderBy(x => x.Left).LastOrDefault();
            } else {
                activeFoldScreen = ScreenLeafs.Where(f => f.IsRightOpen).OrderBy(f => f.Left).FirstOrDefault();
            }
            if (activeFoldScreen != null) {
                activeFoldScreen.Active = true;
            }
        }

        public static string ObjectType { get { return "foldScreenLeaf"; } }

        /// <summary>
        /// Every instance returns the same constant as its Id.
        /// </summary>
        public override string Id { get { return ObjectType; } }

        /// <summary>
        /// Serialized through the getter, so a door that was never grown still saves its nominal
        /// corner as the actual one.
        /// </summary>
        [ProtoMember(4)]
        public UnitPoint P1A {
            get {
                if (m_p1A.IsEmpty) {
                    m_p1A = m_p1;
                }
                return m_p1A;
            }
            set { m_p1A = value; }
        }

        [ProtoMember(5)]
        public UnitPoint P2A {
            get {
                if (m_p2A.IsEmpty) {
                    m_p2A = m_p2;
                }
                return m_p2A;
            }
            set { m_p2A = value; }
        }

        /// <summary>
        /// Reads the fields directly rather than P1A and P2A, so no fallback happens here. Before a
        /// grow call, both fields are still empty.
        /// </summary>
        public double ActualWidth { get { return m_p2A.X - m_p1A.X; } }

        public double ActualHeight { get { return m_p2A.Y - m_p1A.Y; } }

        [ProtoMember(14)]
        public override ComponentType ComponentType {
            get { return base.ComponentType; }
            set {
                // A new component type is copied to every leaf.
                base.ComponentType = value;
                if (ScreenLeafs != null && ScreenLeafs.Any()) {
                    ScreenLeafs.ForEach(lf => lf.ComponentType = value);
                }
            }
        }

        /// <summary>
        /// Only the leaves are returned as components; couples and fake mullions are left out.
        /// </summary>
        public override List<IDrawObject> GetComponets() {
            var compoments = new List<IDrawObject>();
            if (ScreenLeafs.Any()) {
                compoments.AddRange(ScreenLeafs);
            }
            return compoments;
        }

        /// <summary>
        /// IsOut and IsInner read the first leaf, so they need at least one leaf; LINQ First throws
        /// on an empty sequence.
        /// </summary>
        public bool IsOut { get { return ScreenLeafs.First().IsOut; } }

        public bool IsInner { get { return ScreenLeafs.First().IsInner; } }

        public bool IsMove { get { return false; } }

        /// <summary>
        /// The setter passes the frame on to every leaf.
        /// </summary>
        public Frame DockingFrame {
            get { return _dockingFrame; }
            set {
                _dockingFrame = value;
                if (ScreenLeafs != null) {
                    ScreenLeafs.ForEach(lf => lf.DockingFrame = value);
                }
            }
        }

        [ProtoMember(12)]
        public override string DockingFrameId { get; set; }

        [ProtoMember(13)]
        public override string ContainerId { get; set; }

        #endregion

        #region Drawing

        /// <summary>
        /// A new door starts with 3 left leaves, 1 right leaf, one fake mullion and outward
        /// opening, with the left side active. Couples are added only when the user parameter
        /// cc_foldLeafWithCouple is set. The door grows into the closed area around the clicked
        /// point only if a frame is found there.
        /// </summary>
        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap) {
            LeftLeafs = new List<ScreenLeaf>();
            RightLeafs = new List<ScreenLeaf>();
            Couples = new List<Bar>();
            FakeMullions = new List<Bar> { new Bar(BarType.foldScreenFakeMullion) };
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;
            CalcScreenLeafCount(LeftLeafs, 3);
            CalcScreenLeafCount(RightLeafs, 1);
            CalcCoupleCount(Couples, Program.CurrentUserEntity.Parameters.cc_foldLeafWithCouple, 3, 1);
            SetScreenLeafOpenWay("外开");
            ActiveSide = ActiveSide.Left;
            var frame = Frame.FindFrame(canvas, layer, point);
            if (frame != null) {
                GrowFromAnyPoint(frame, point);
            }
        }

        public override IDrawObject Clone() {
            var foldScreenLeaf = new FoldScreenLeaf();
            return foldScreenLeaf;
        }

        /// <summary>
        /// Uses m_p2.Y, the upper edge, as the rectangle's y, with a positive width and height.
        /// </summary>
        private RectangleF _GetUnitRect() {
            var x = (float)m_p1.X;
            var y = (float)m_p2.Y;
            var width = (float)(m_p2.X - m_p1.X);
            var height = (float)(m_p2.Y - m_p1.Y);
            return new RectangleF(x, y, width, height);
        }

        /// <summary>
        /// Hit test on the outer nominal rectangle in screen space. Each leaf is also given the
        /// point, but the returned value comes from the outer rectangle alone.
        /// </summary>
        public override bool PointInObject(ICanvas canvas, UnitPoint point) {
            var unitRect = _GetUnitRect();
            var screenRect = ScreenUtils.ToScreen(canvas, unitRect);
            var inObject = screenRect.Contains(canvas.ToScreen(point));
            ScreenLeafs.ForEach(lf => lf.PointInObject(canvas, point));
            return inObject;
        }

        /// <summary>
        /// With anyPoint set, overlapping the screen bounds is enough; otherwise the bounds must
        /// lie fully inside rect.
        /// </summary>
        public override bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint) {
            if (anyPoint) {
                return rect.ToScreen(canvas).IntersectsWith(GetBoundingRect(canvas));
            }
            return rect.Contains(GetBoundingRect(canvas));
        }

        public override RectangleF GetBoundingRect(ICanvas canvas) {
            return ScreenUtils.ToScreen(canvas, _GetUnitRect());
        }

        /// <summary>
        /// Draws the leaves, then couples, then fake mullions, each taking this object's Selected
        /// state. When couples exist, every leaf except the innermost left (last of LeftLeafs) and
        /// innermost right (first of RightLeafs) has its handle hidden for this draw only. The
        /// saved HideHandle value is restored right after, so later code still sees the stored
        /// flag.
        /// </summary>
        public override void Draw(ICanvas canvas, RectangleF unitrect) {
            ScreenLeafs.ForEach(lf => {
                var hideHandle = lf.HideHandle;
                if (lf != LeftLeafs.LastOrDefault() && lf != RightLeafs.FirstOrDefault() && Couples.Any()) {
                    lf.HideHandle = true;
                }
                lf.Selected = Selected;
                lf.Draw(canvas, unitrect);
                lf.HideHandle = hideHandle;
            });
            Couples.ForEach(c => {
                c.Selected = Selected;
                c.Draw(canvas, unitrect);
            });
            FakeMullions.ForEach(fm => {
                fm.Selected = Selected;
                fm.Draw(canvas, unitrect);
            });
            // With couples, handles are also drawn on the couples. For each left leaf except the
            // last, the first couple right of the leaf's right edge gets a handle facing one way.
            // The handle height is the leaf's handle height plus its wall offset, and leaves whose
            // stored HideHandle is set get none.
            if (Couples.Any()) {
                var orderedCouples = Couples.OrderBy(x => x.P1.X).ToList();
                for (var i = 0; i < LeftLeafs.Count - 1; i++) {
                    if (LeftLeafs[i].HideHandle) {
                        continue;
                    }
                    var couple = orderedCouples.FirstOrDefault(x => x.P1.X > LeftLeafs[i].P2.X);
                    if (couple != null) {
                        DrawUtils.DrawHandle(canvas,
                            new UnitPoint(couple.P1.X, LeftLeafs[i].HandleHeightToGround + LeftLeafs[i].HandleHeightIncludeWallOffset),
                            false, couple.ProfileData.ProfileWidth);
                    }
                }
                // Right leaves are walked from the last down to index 1. For each, the last couple
                // left of the leaf's right edge gets a handle facing the other way.
                for (var i = RightLeafs.Count - 1; i > 0; i--) {
                    if (RightLeafs[i].HideHandle) {
                        continue;
                    }
                    var couple = orderedCouples.LastOrDefault(x => x.P1.X < RightLeafs[i].P2.X);
                    if (couple != null) {
                        DrawUtils.DrawHandle(canvas,
                            new UnitPoint(couple.P1.X, RightLeafs[i].HandleHeightToGround + RightLeafs[i].HandleHeightIncludeWallOffset),
                            true, couple.ProfileData.ProfileWidth);
                    }
                }
            }
        }

        /// <summary>
        /// Status text needs all four container bars and is empty if any is missing. If a leaf with
        /// a bead has a selected bead bar, the bead's own text is returned instead; with several
        /// such leaves, the last one wins.
        /// </summary>
        public override string GetInfoAsString() {
            if (ContainerLeftBar == null || ContainerRightBar == null || ContainerTopBar == null || ContainerBottomBar == null) {
                return string.Empty;
            }
            var info = "";
            var bars = new List<Bar>();
            ScreenLeafs.ForEach(lf => {
                bars.AddRange(lf.Bars);
                if (lf.HasBead && lf.DockingBead != null) {
                    bars.AddRange(lf.DockingBead.Bars);
                    if (lf.DockingBead.SelectedBar != null) {
                        info = lf.DockingBead.GetInfoAsString();
                    }
                }
            });
            if (!string.IsNullOrEmpty(info)) {
                return info;
            }
            // Falls back to the first leaf's left bar when nothing is selected. The overlap figure
            // is filled only for a bar that meets a container: top and bottom bars always, left or
            // right bars only when they sit on the door's outer left or right edge.
            var selectedBar = bars.FirstOrDefault(b => b.Selected);
            selectedBar = selectedBar ?? ScreenLeafs[0].LeftBar;
            if (selectedBar.Position == BarPosition.Top) {
                info = string.Format("搭接量：{0}mm", ContainerTopBar.QueryInsertLengthV(selectedBar.ProfileData).ToString("0.##"));
            }
            if (selectedBar.Position == BarPosition.Bottom) {
                info = string.Format("搭接量：{0}mm", ContainerBottomBar.QueryInsertLengthV(selectedBar.ProfileData).ToString("0.##"));
            }
            if (selectedBar.Position == BarPosition.Left) {
                if (MyMath.IsEqual(selectedBar.Left, P1.X)) {
                    info = string.Format("搭接量：{0}mm", ContainerLeftBar.QueryInsertLength(selectedBar.ProfileData).ToString("0.##"));
                }
            }
            if (selectedBar.Position == BarPosition.Right) {
                if (MyMath.IsEqual(selectedBar.Right, P2.X)) {
                    info = string.Format("搭接量：{0}mm", ContainerRightBar.QueryInsertLength(selectedBar.ProfileData).ToString("0.##"));
                }
            }
            // Shows the start point, actual height and width, the bar's profile name, code and
            // width, its glass insert length, and the overlap text.
            return string.Format("折叠纱扇门@起点 {0} 实际高宽：{1} X {2} 材料：{3}/{4} 宽：{5}mm 纱扇插入量：{6}mm {7}",
                m_p1.PosAsString(), ActualHeight.ToString("0.##"), ActualWidth.ToString("0.##"),
                selectedBar.ProfileData.name, selectedBar.ProfileData.code, selectedBar.ProfileData.ProfileWidth,
                selectedBar.GlassInsertLenFloat.ToString("0.##"), info);
        }

        #endregion

        public override UnitPoint GrowPoint { get { return HitUtil.CenterPointFrom2Points(m_p1, m_p2); } }

        /// <summary>
        /// 折叠屏的生长点，是一个区域
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="p"></param>
        public override void GrowFromAnyPoint(Frame frame, UnitPoint p) {
            // The frame is set first, so the leaves receive it before they are laid out.
            DockingFrame = frame;

            // Each side yields a nominal edge (the container bar's face) and an actual edge moved
            // into that bar by the insert length of the matching leaf bar profile. Example: a
            // bottom bar with TopA 50 and insert 8 gives topA 42; a top bar with BottomA 2050 and
            // insert 8 gives bottomA 2058.
            double left = 0, top = 0, leftA = 0, topA = 0, right = 0, bottom = 0, rightA = 0, bottomA = 0;
            var cs = frame.FindClosedFromAnyPoint(p, null, this);
            if (cs.Bottom != null) {
                var bottomBar = cs.Bottom;
                top = bottomBar.Top;
                topA = bottomBar.TopA - bottomBar.QueryInsertLengthV(ScreenLeafs.First().BottomBar.ProfileData);
                ContainerBottomBar = bottomBar;
            }
            if (cs.Left != null) {
                var leftBar = cs.Left;
                left = leftBar.Right;
                // Left and right insert lengths come from the outermost leaf on that side. With no
                // leaves on that side, the actual edge is the bar face itself.
                leftA = LeftLeafs.Any() ? leftBar.RightA - leftBar.QueryInsertLength(LeftLeafs.First().LeftBar.ProfileData) : leftBar.RightA;
                ContainerLeftBar = leftBar;
            }
            if (cs.Top != null) {
                var topBar = cs.Top;
                bottom = topBar.Bottom;
                bottomA = topBar.BottomA + topBar.QueryInsertLengthV(ScreenLeafs.First().TopBar.ProfileData);
                ContainerTopBar = topBar;
            }
            if (cs.Right != null) {
                var rightBar = cs.Right;
                right = rightBar.Left;
                rightA = RightLeafs.Any() ? rightBar.LeftA + rightBar.QueryInsertLength(RightLeafs.Last().RightBar.ProfileData) : rightBar.LeftA;
                ContainerRightBar = rightBar;
            }

            // Registers this door as a growable on each container bar; SetContainerProfile later
            // reads these lists to choose container profiles. These calls need all four container
            // bars to be set.
            ContainerTopBar.DownGrowables.Add(this);
            ContainerBottomBar.UpGrowables.Add(this);
            ContainerLeftBar.RightGrowables.Add(this);
            ContainerRightBar.LeftGrowables.Add(this);

            // The corners are stored before CalcScreenLeafSize runs, because it reads TotalWidth
            // and ActualWidth from them.
            m_p1 = new UnitPoint(left, top);
            m_p2 = new UnitPoint(right, bottom);
            m_p1A = new UnitPoint(leftA, topA);
            m_p2A = new UnitPoint(rightA, bottomA);
            CalcScreenLeafSize();
            // Only the top and bottom containers are handed to the leaves here; GrowToContainer
            // also sets the left and right ones.
            ScreenLeafs.ForEach(lf => {
                lf.ContainerTopBar = ContainerTopBar;
                lf.ContainerBottomBar = ContainerBottomBar;
                //容器改变了，生成的每个叶子所包含的扇的大小也会变化，需要重新计算一遍生长
                lf.FlyScreens.ForEach(flyScreen => flyScreen.GrowToContainer());
            });
        }

        /// <summary>
        /// For this type it does the same as GrowToContainer.
        /// </summary>
        public override void GrowToContainer2() {
            GrowToContainer();
        }

        public override void GrowToContainer() {
            // Recomputes both corner pairs from the stored container bars the same way
            // GrowFromAnyPoint does, then lays the leaves out again. It needs all four container
            // bars and at least one leaf, because the first leaf's profiles give the insert
            // lengths.
            double top = ContainerBottomBar.Top, topA = ContainerBottomBar.TopA - ContainerBottomBar.QueryInsertLengthV(ScreenLeafs.First().BottomBar.ProfileData);
            double left = ContainerLeftBar.Right,
                   leftA = ContainerLeftBar.RightA - (LeftLeafs.Any() ? ContainerLeftBar.QueryInsertLength(ScreenLeafs.First().LeftBar.ProfileData) : 0);
            double bottom = ContainerTopBar.Bottom, bottomA = ContainerTopBar.BottomA + ContainerTopBar.QueryInsertLengthV(ScreenLeafs.First().TopBar.ProfileData);
            double right = ContainerRightBar.Left,
                   rightA = ContainerRightBar.LeftA + (RightLeafs.Any() ? ContainerRightBar.QueryInsertLength(ScreenLeafs.Last().RightBar.ProfileData) : 0);
            m_p1 = new UnitPoint(left, top);
            m_p2 = new UnitPoint(right, bottom);
            m_p1A = new UnitPoint(leftA, topA);
            m_p2A = new UnitPoint(rightA, bottomA);
            CalcScreenLeafSize();
            // Each leaf's fly screens regrow to the new leaf size. Only the first leaf is given
            // the left container and only the last leaf the right one, since only they touch those
            // bars.
            ScreenLeafs.ForEach(lf => {
                lf.FlyScreens.ForEach(flyScreen => flyScreen.GrowToContainer());
                if (lf == ScreenLeafs.FirstOrDefault()) {
                    lf.ContainerLeftBar = ContainerLeftBar;
                }
                if (lf == ScreenLeafs.LastOrDefault()) {
                    lf.ContainerRightBar = ContainerRightBar;
                }
                //必须设置所属的OWNER，不然后续操作无法找到所在的框，导致修改高度后纱扇无法显示
                lf.Owner = this;
            });
        }

        #region 打开方式相关

        /// <summary>
        /// 属性面板的设置
        /// </summary>
        /// <param name="lc">左边扇叶子的数量</param>
        /// <param name="rc">右边扇叶子的数量</param>
        /// <param name="hasCouple">是否有横拉</param>
        /// <param name="openway">打开方式</param>
        public void SetLeafProperties(int lc, int rc, bool hasCouple, string openway) {
            // Resizes both runs and the couples, then keeps the fake mullion in step under one
            // user setting. It applies the opening way, tells the frame that a component changed,
            // and lays everything out again.
            CalcScreenLeafCount(LeftLeafs, lc);
            CalcScreenLeafCount(RightLeafs, rc);
            CalcCoupleCount(Couples, hasCouple, lc, rc);
            // Only when the cc_vipCustomer parameter equals 7: a one-sided door loses its fake
            // mullion, and a two-sided door ends up with exactly one fresh fake mullion whenever
            // it did not already have exactly one.
            if (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 7) {
                if (lc * rc == 0) {
                    FakeMullions.Clear();
                } else if (FakeMullions.Count != 1) {
                    FakeMullions.Clear();
                    FakeMullions.Add(new Bar(BarType.foldScreenFakeMullion));
                }
            }
            SetScreenLeafOpenWay(openway);
            if (DockingFrame != null) {
                DockingFrame.OnComponentChanged();
            }
            GrowToContainer();
        }


        /// <summary>
        /// Read from the first left leaf, or from the first right leaf when the left run is empty.
        /// It is false when there are no leaves.
        /// </summary>
        public bool IsOutterOpen {
            get {
                if (LeftLeafs.Any()) {
                    return LeftLeafs[0].LeafOpenWay == LeafOpenWay.左外开;
                }
                return RightLeafs.Any() && RightLeafs[0].LeafOpenWay == LeafOpenWay.右外开;
            }
        }

        private void SetScreenLeafOpenWay(string openway) {
            // "内开" gives inner-opening leaves, and any other text gives outer-opening leaves.
            var isInnerOpen = openway == "内开";
            // Here HideHandle is i/2 != 0, so indexes 0 and 1 keep their handles and index 2
            // onward hide them. This overwrites what SetScreenLeafHandle set earlier.
            for (var i = 0; i < LeftLeafs.Count; i++) {
                LeftLeafs[i].LeafOpenWay = isInnerOpen ? LeafOpenWay.左内开 : LeafOpenWay.左外开;
                LeftLeafs[i].HideHandle = i / 2 != 0;
            }
            // The right run is walked from its end, with the same index rule.
            for (var j = RightLeafs.Count - 1; j >= 0; j--) {
                RightLeafs[j].LeafOpenWay = isInnerOpen ? LeafOpenWay.右内开 : LeafOpenWay.右外开;
                RightLeafs[j].HideHandle = j / 2 != 0;
            }
        }

        //每侧子叶的横拉数量 = n(子叶个数)-1
        //isExist添加和删除横拉
        private void CalcCoupleCount(List<Bar> couples, bool isExist, int lc, int rc) {
            // Without couples, the list is emptied. Otherwise each side with n≥2 leaves needs n-1
            // couples: 3 left and 1 right give 2, and 4 left and 3 right give 5. Extra couples are
            // cut from the end, and missing ones are appended with this object's color and layer.
            if (!isExist) {
                couples.Clear();
                return;
            }
            var barNum = 0;

            if (lc >= 2) {
                barNum += lc - 1;
            }
            if (rc >= 2) {
                barNum += rc - 1;
            }
            if (couples.Count > barNum) {
                couples.RemoveRange(barNum, couples.Count - barNum);
            } else if (couples.Count < barNum) {
                var val = barNum - couples.Count;
                for (var i = 0; i < val; i++) {
                    couples.Add(new Bar(BarType.foldScreenCouple) { Color = Color, Layer = Layer });
                }
            }
        }

        //新增或删除子叶(左右两边组合一起的)
        private void CalcScreenLeafCount(List<ScreenLeaf> leafs, int count) {
            // Trims leaves from the end, or appends new leaves that take color, layer, frame and
            // owner from this object and get the CornerRight join type.
            if (leafs.Count > count) {
                leafs.RemoveRange(count, leafs.Count - count);
            } else if (leafs.Count < count) {
                var val = count - leafs.Count;
                for (var i = 0; i < val; i++) {
                    leafs.Add(new ScreenLeaf {
                        Color = Color,
                        BarJoinType = BarJoinType.CornerRight,
                        DockingFrame = DockingFrame,
                        Layer = Layer,
                        Owner = this
                    });
                }
            }

            // Both runs are then re-sorted and get fresh handle settings, whichever run was
            // resized.
            SetScreenLeafHandle(LeftLeafs, true);
            SetScreenLeafHandle(RightLeafs, false);
        }

        /// <summary>
        /// Sorts the left run by P1.X descending and the right run ascending, using positions from
        /// before the next layout. In sorted order the handles alternate visible, hidden, visible.
        /// Every handle points right except on the first right-run leaf, which points left. Each
        /// DimType is reset to its default.
        /// </summary>
        private void SetScreenLeafHandle(List<ScreenLeaf> leafs, bool isLeft) {
            if (isLeft) {
                leafs.Sort((l1, l2) => l1.P1.X > l2.P1.X ? -1 : 1);
            } else {
                leafs.Sort((l1, l2) => l1.P1.X < l2.P1.X ? -1 : 1);
            }
            var hideHandle = false;
            for (var i = 0; i < leafs.Count; i++) {
                leafs[i].DimType = leafs[i].DefaultDimType;
                leafs[i].HideHandle = hideHandle;
                leafs[i].HandleDirection = i != 0 || isLeft ? HandleAlignment.Right : HandleAlignment.Left;
                hideHandle = !hideHandle;
            }
        }

        /// <summary>
        /// 每个活页的长短边，只要设置了长短边就不会参与宽度计算
        /// </summary>
        private void CalcScreenLeafSize() {
            // Shares the width left over after couples, fake mullions and fixed leaves evenly
            // among the flexible leaves. It then places the left leaves, fake mullions and right
            // leaves from the left edge onward, with a couple after every leaf except the last of
            // each run.
            var useActualWidth = 0d;

            // Neighbouring leaves overlap in the actual width, so |OverlapD| of the leaf bar
            // profile is taken off once per join on each side. Only the actual width loses it; the
            // nominal layout does not.
            if (LeftLeafs.Count > 1) {
                useActualWidth +=
                    Math.Abs(LeftLeafs[0].RightBar.ProfileData.OverlapD) * (LeftLeafs.Count - 1);
            }
            if (RightLeafs.Count > 1) {
                useActualWidth +=
                    Math.Abs(RightLeafs[0].RightBar.ProfileData.OverlapD) * (RightLeafs.Count - 1);
            }
            // The stored fixed widths are indexed like ScreenLeafs. When the entry count differs
            // from the leaf count, for example after leaves were added or removed, every fixed
            // width is dropped and all leaves become flexible again.
            if (_fixedLeafSize == null || _fixedLeafSize.Count == 0 || _fixedLeafSize.Count != ScreenLeafs.Count) {
                _fixedLeafSize = new List<double>();
                ScreenLeafs.ForEach(o => _fixedLeafSize.Add(0));
            }
            // A null FakeMullions list is replaced by an empty one so the sums below work.
            if (FakeMullions == null) {
                FakeMullions = new List<Bar>();
            }

            // Example: TotalWidth 1800, two couples 30 wide, one fake mullion 40, nothing fixed, 4
            // leaves gives (1800-60-40)/4=425. With ActualWidth 1816 and OverlapD 10 on a 3+1
            // door, the overlap term is 10*2=20, so unitLenA=(1816-20-60-40)/4=424. If every leaf
            // were fixed the divisor would be 0, and EditDim refuses to fix the last flexible
            // leaf.
            var totalFixedLeafSizeLength = _fixedLeafSize.Sum();
            var fixedCount = _fixedLeafSize.Count(d => d > 0);
            var unitLen = (TotalWidth - Couples.Sum(x => x.ProfileData.ProfileWidth) - FakeMullions.Sum(f => f.ProfileData.ProfileWidth) -
                           totalFixedLeafSizeLength)
                          / (ScreenLeafs.Count - fixedCount);
            var unitLenA = (ActualWidth - useActualWidth - Couples.Sum(x => x.ProfileData.ProfileWidth) -
                            FakeMullions.Sum(f => f.ProfileData.ProfileWidth) - totalFixedLeafSizeLength) / (ScreenLeafs.Count - fixedCount);

            // lp and lpa are running cursors along the nominal and actual edges. coupleIdx carries
            // over from the left run into the right run, which is why Couples must list the
            // left-side couples first.
            var lp = m_p1;
            var lpa = m_p1A;
            var coupleIdx = 0;
            ScreenLeaf curLeaf = null;
            for (var i = 0; i < LeftLeafs.Count; i++) {
                // Each leaf is placed inside its own ApplyHandleHeightRuleAfterDoAction callback.
                LeftLeafs[i].ApplyHandleHeightRuleAfterDoAction(() => {
                    curLeaf = LeftLeafs[i];
                    curLeaf.P1 = lp;
                    curLeaf.P1A = lpa;
                    var idx = ScreenLeafs.IndexOf(curLeaf);
                    // A fixed width is used for both the nominal and the actual width; flexible
                    // leaves use unitLen and unitLenA.
                    var unitWidth = _fixedLeafSize[idx] > 0 ? _fixedLeafSize[idx] : unitLen;
                    var unitWidthA = _fixedLeafSize[idx] > 0 ? _fixedLeafSize[idx] : unitLenA;
                    curLeaf.P2 = new UnitPoint(curLeaf.P1.X + unitWidth, m_p2.Y);
                    curLeaf.P2A = new UnitPoint(curLeaf.P1A.X + unitWidthA, m_p2A.Y);
                    //计算排扇宽度的时候会把竖挺也计算进去，最后又会重新根据 疆场，重新计算一遍，把内偏量加进去。这样会造成竖挺的X坐标被改变，重第一排跑了第二排上面去了
                    curLeaf.ReCorrectSelfBars();
                    lp = new UnitPoint(curLeaf.P2.X, curLeaf.P1.Y);
                    lpa = new UnitPoint(curLeaf.P2A.X, curLeaf.P1A.Y);

                    // A couple follows every left leaf except the last, but only when couples
                    // exist. Its P1 and P2 lie on its centre line, half a profile width past the
                    // cursor, and the cursor then moves by the full width. Example: a cursor at
                    // 425 and a width of 30 put the couple at 440 and the next leaf at 455.
                    if (i < LeftLeafs.Count - 1 && Couples.Any()) {
                        double width = Couples[coupleIdx].ProfileData.ProfileWidth;
                        Couples[coupleIdx].P1 = new UnitPoint(lp.X + width / 2, curLeaf.P1.Y);
                        Couples[coupleIdx].P1A = new UnitPoint(lpa.X + width / 2, curLeaf.P1A.Y);
                        Couples[coupleIdx].P2 = new UnitPoint(lp.X + width / 2, curLeaf.P2.Y);
                        Couples[coupleIdx].P2A = new UnitPoint(lpa.X + width / 2, curLeaf.P2A.Y);
                        lp = new UnitPoint(lp.X + width, curLeaf.P1.Y);
                        lpa = new UnitPoint(lpa.X + width, curLeaf.P1A.Y);
                        coupleIdx++;
                    }
                });
            }
            // Fake mullions sit between the two runs. They are placed like couples but span the
            // door's full nominal and actual height.
            FakeMullions.ForEach(fm => {
                double width = fm.ProfileData.ProfileWidth;
                fm.P1 = new UnitPoint(lp.X + width / 2, m_p1.Y);
                fm.P1A = new UnitPoint(lpa.X + width / 2, m_p1A.Y);
                fm.P2 = new UnitPoint(lp.X + width / 2, m_p2.Y);
                fm.P2A = new UnitPoint(lpa.X + width / 2, m_p2A.Y);
                lp = new UnitPoint(lp.X + width, m_p1.Y);
                lpa = new UnitPoint(lpa.X + width, m_p1A.Y);
            });
            for (var i = 0; i < RightLeafs.Count; i++) {
                RightLeafs[i].ApplyHandleHeightRuleAfterDoAction(() => {
                    curLeaf = RightLeafs[i];
                    curLeaf.P1 = lp;
                    curLeaf.P1A = lpa;
                    var idx = ScreenLeafs.IndexOf(curLeaf);
                    // Unlike the left run, the right run checks idx against the fixed list's
                    // length before indexing it.
                    var unitWidth = idx < _fixedLeafSize.Count && _fixedLeafSize[idx] > 0 ? _fixedLeafSize[idx] : unitLen;
                    var unitWidthA = idx < _fixedLeafSize.Count && _fixedLeafSize[idx] > 0 ? _fixedLeafSize[idx] : unitLenA;
                    curLeaf.P2 = new UnitPoint(curLeaf.P1.X + unitWidth, m_p2.Y);
                    curLeaf.P2A = new UnitPoint(curLeaf.P1A.X + unitWidthA, m_p2A.Y);
                    //计算排扇宽度的时候会把竖挺也计算进去，最后又会重新根据 疆场，重新计算一遍，把内偏量加进去。这样会造成竖挺的X坐标被改变，重第一排跑了第二排上面去了
                    curLeaf.ReCorrectSelfBars();
                    lp = new UnitPoint(curLeaf.P2.X, curLeaf.P1.Y);
                    lpa = new UnitPoint(curLeaf.P2A.X, curLeaf.P1A.Y);

                    if (i < RightLeafs.Count - 1 && Couples.Any()) {
                        double width = Couples[coupleIdx].ProfileData.ProfileWidth;
                        Couples[coupleIdx].P1 = new UnitPoint(lp.X + width / 2, curLeaf.P1.Y);
                        Couples[coupleIdx].P1A = new UnitPoint(lpa.X + width / 2, curLeaf.P1A.Y);
                        Couples[coupleIdx].P2 = new UnitPoint(lp.X + width / 2, curLeaf.P2.Y);
                        Couples[coupleIdx].P2A = new UnitPoint(lpa.X + width / 2, curLeaf.P2A.Y);
                        lp = new UnitPoint(lp.X + width, curLeaf.P1.Y);
                        lpa = new UnitPoint(lpa.X + width, curLeaf.P1A.Y);
                        coupleIdx++;
                    }
                });
            }
            // The cutting formulas are rebuilt after every layout so they match the new sizes.
            LeafBarFormulaString();
        }

        /// <summary>
        /// Writes a text FormulaString on each top, bottom, left and right bar of every leaf. The
        /// string describes the bar's length from the container measures rather than giving the
        /// computed value.
        /// </summary>
        private void LeafBarFormulaString() {
            ScreenLeafs.ForEach(leaf => {
                foreach (Bar bar in leaf.Bars) {
                    if (bar.Position == BarPosition.Top || bar.Position == BarPosition.Bottom) {
                        var offsetStr = "";
                        // Offset terms apply when the leaf's joins cut this horizontal bar at its
                        // corners. They subtract both side profile widths and add the insert into
                        // each side bar, using self_insert_len when both bars share a profile.
                        // Example: widths of 25 and inserts of 5 give "-25-25+5+5".
                        if (leaf.BarJoinType == BarJoinType.CornerBoth || (leaf.BarJoinType == BarJoinType.CornerBottom && bar.Position == BarPosition.Bottom)) {
                            var yBar = bar.Position == BarPosition.Top ? leaf.TopBar : leaf.BottomBar;
                            var leftInsert = leaf.LeftBar.ProfileData == yBar.ProfileData ? leaf.LeftBar.ProfileData.self_insert_len :
                                leaf.LeftBar.QueryInsertLength(yBar.ProfileData);
                            var rightInsert = leaf.RightBar.ProfileData == yBar.ProfileData ? leaf.RightBar.ProfileData.self_insert_len :
                                leaf.RightBar.QueryInsertLength(yBar.ProfileData);
                            offsetStr = string.Format("{0}{1}{2}{3}", (-leaf.LeftBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"),
                                (-leaf.RightBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), leftInsert.ToString("+0.##;-0.##"),
                                rightInsert.ToString("+0.##;-0.##"));
                        }
                        // A Mullion side counts only from its centre X to its face; any other bar
                        // counts its whole profile width. So space runs from centre or outer face
                        // to centre or outer face, and the formula then takes those widths off
                        // again. The insert terms use the outermost left and right leaves.
                        if (ContainerLeftBar != null && ContainerRightBar != null) {
                            var leftWidth = ContainerLeftBar is Mullion ? ContainerLeftBar.RightA - ContainerLeftBar.X : ContainerLeftBar.ProfileData.ProfileWidth;
                            var rightWidth = ContainerRightBar is Mullion ? ContainerRightBar.X - ContainerRightBar.LeftA : ContainerRightBar.ProfileData.ProfileWidth;
                            var gap = ContainerRightBar.LeftA - ContainerLeftBar.RightA;
                            var space = gap + rightWidth + leftWidth;
                            var leftInsert = ContainerLeftBar.QueryInsertLength(Leafs[0].LeftBar.ProfileData);
                            var rightInsert = ContainerRightBar.QueryInsertLength(Leafs.Last().RightBar.ProfileData);
                            string coupleStr = string.Empty;
                            // Couples of a single width print as "-30*2"; mixed widths print as a
                            // group sum such as "-(30*1+40*1)".
                            if (Couples.Any()) {
                                var result = Couples.GroupBy(x => x.ProfileData.ProfileWidth);
                                if (result.Count() == 1) {
                                    coupleStr = string.Format("-{0}*{1}", Couples[0].ProfileData.ProfileWidth, Couples.Count);
                                } else {
                                    coupleStr = "-(";
                                    result.ForEach(g => coupleStr += g.Key + "*" + g.Count() + "+");
                                    coupleStr = coupleStr.TrimEnd('+');
                                    coupleStr += ")";
                                }
                            }

                            var sash = string.Empty;
                            if (LeftLeafs.Count > 1) {
                                // The overlap term is the negated absolute OverlapD per side,
                                // multiplied by (leaf count - 1), which matches the subtraction in
                                // CalcScreenLeafSize. An OverlapD of -10 with three left leaves
                                // prints "-10*2".
                                var remnant = -Math.Abs(LeftLeafs[0].RightBar.ProfileData.OverlapD);
                                sash = remnant.ToString("+0.##;-0.##")+"*"+(LeftLeafs.Count-1);
                            }
                            if (RightLeafs.Count >1) {
                                sash += (-Math.Abs(RightLeafs[0].RightBar.ProfileData.OverlapD)).ToString("+0.##;-0.##")+"*"+(RightLeafs.Count-1);
                            }
                            // The horizontal cutting formula has the form
                            // (space-leftWidth-rightWidth±leftInsert±rightInsert±fakeMullion
                            // couples overlaps)/leafCount. Example:
                            // "(1920-60-60+8+8-40-30*2-10*2)/4". With no fake mullion the zero
                            // term still prints as "+0".
                            bar.FormulaString = string.Format("({0}-{1}-{2}{3}{4}{5}{6}{8})/{7}",
                                space.ToString("0.##"),
                                leftWidth.ToString("0.##"),
                                rightWidth.ToString("0.##"),
                                (LeftLeafs.Count > 0 ? leftInsert.ToString("+0.##;-0.##") : ""),
                                (RightLeafs.Count > 0 ? rightInsert.ToString("+0.##;-0.##") : ""),
                                (FakeMullions.Any() ? -FakeMullions.First().ProfileData.ProfileWidth : 0).ToString("+0.##;-0.##"),
                                coupleStr, ScreenLeafs.Count, sash
                                );
                            // With corner offsets, the per-leaf share is put in brackets and the
                            // offsets follow it, as in "[(...)/4]-25-25+5+5".
                            if (!string.IsNullOrEmpty(offsetStr)) {
                                bar.FormulaString = string.Format("[{0}]{1}", bar.FormulaString, offsetStr);
                            }
                        } else {
                            // Without both side containers, the formula is just a number taken
                            // from the leaf's own bars, followed by any offsets.
                            bar.FormulaString = string.Format("{0}{1}",
                                (leaf.LeftBar.TopA - leaf.RightBar.BottomA).ToString("0.##"),
                                offsetStr
                                );
                        }
                    }
                    if (bar.Position == BarPosition.Right || bar.Position == BarPosition.Left) {
                        var offsetStr = "";
                        // Vertical bars get offset terms only with CornerLeft joins. These
                        // subtract the bottom and top widths and add the inserts, in
                        // bottom-then-top order.
                        if (leaf.BarJoinType == BarJoinType.CornerLeft) {
                            var xBar = bar.Position == BarPosition.Left ? leaf.LeftBar : leaf.RightBar;
                            var topInsert = leaf.TopBar.ProfileData == xBar.ProfileData ? leaf.TopBar.ProfileData.self_insert_len :
                                leaf.TopBar.QueryInsertLengthV(xBar.ProfileData);
                            var bottomInsert = leaf.BottomBar.ProfileData == xBar.ProfileData ? leaf.BottomBar.ProfileData.self_insert_len :
                                leaf.BottomBar.QueryInsertLengthV(xBar.ProfileData);
                            offsetStr = string.Format("{0}{1}{2}{3}", (-leaf.BottomBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"),
                                (-leaf.TopBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), bottomInsert.ToString("+0.##;-0.##"),
                                topInsert.ToString("+0.##;-0.##"));
                        }
                        if (ContainerBottomBar != null && ContainerTopBar != null) {
                            // When the bottom container has a VirtualWidth set, it replaces that
                            // bar's profile width. An example result is "2100-60-60+8+8".
                            var width = ContainerBottomBar.VirtualWidth ?? ContainerBottomBar.ProfileData.ProfileWidth;
                            var bottomWidth = ContainerBottomBar is Mullion ? ContainerBottomBar.TopA - ContainerBottomBar.Y : width;
                            var topWidth = ContainerTopBar is Mullion ? ContainerTopBar.Y - ContainerTopBar.BottomA : ContainerTopBar.ProfileData.ProfileWidth;
                            var gap = ContainerTopBar.BottomA - ContainerBottomBar.TopA;
                            var space = gap + topWidth + bottomWidth;

                            bar.FormulaString = string.Format("{0}-{1}-{2}{3}{4}{5}", space.ToString("0.##"), bottomWidth.ToString("0.##"), topWidth.ToString("0.##"),
                                ContainerBottomBar.QueryInsertLengthV(leaf.BottomBar.ProfileData).ToString("+0.##;-0.##"),
                                ContainerTopBar.QueryInsertLengthV(leaf.TopBar.ProfileData).ToString("+0.##;-0.##"),
                                offsetStr
                                );
                        } else {
                            bar.FormulaString = string.Format("{0}{1}", (leaf.TopBar.TopA - leaf.BottomBar.BottomA).ToString("0.##"),
                                offsetStr
                                );

                        }
                    }

                    // A non-zero remnant is added once for each end: a remnant of 3 appends
                    // "+3*2".
                    if (Math.Abs(bar.ProfileData.remnant) > 0) {
                        bar.FormulaString += string.Format("{0}*2", bar.ProfileData.remnant.ToString("+0.##;-0.##"));
                    }
                }
            });
        }
        #endregion

        #region IDim Members

        /// <summary>
        /// Only rectangles recorded by the latest DrawLeafDim can be hit, so only the innermost
        /// left and innermost right leaves can be given a fixed width. A miss returns a default
        /// pair whose Value is null.
        /// </summary>
        public void EditDim(ICanvas canvas, UnitPoint point) {
            var pf = canvas.ToScreen(point);
            var hotspot = _dimHotspots.FirstOrDefault(k => k.Key.Contains(pf));
            if (hotspot.Value == null) {
                return;
            }
            var idx = ScreenLeafs.IndexOf(hotspot.Value);
            using (var editor = new FoldScreenLeafWidthPropertyEditor(hotspot.Value)) {
                editor.OnFixedWidthDetermined += width => {
                    // The largest allowed width is the actual span from the first leaf's left edge
                    // to the last leaf's right edge, minus the other leaves' fixed widths. This
                    // leaf's own fixed width is added back.
                    var maxWidth = ScreenLeafs[ScreenLeafs.Count - 1].P2A.X - ScreenLeafs[0].P1A.X - (_fixedLeafSize.Sum() - _fixedLeafSize[idx]);
                    if (width > maxWidth) {
                        XtraMessageBox.Show("超过最大可折叠宽度：" + maxWidth.ToString("0.##"), Program.Vendor);
                        return;
                    }
                    // Fixing the one remaining flexible leaf with a non-zero width is refused,
                    // which keeps at least one leaf to share the width in CalcScreenLeafSize.
                    // Entering 0 releases a fixed leaf.
                    if (_fixedLeafSize.Count(d => d > 0) == _fixedLeafSize.Count - 1 && MyMath.IsEqual(_fixedLeafSize[idx], 0) && !MyMath.IsEqual(width, 0)) {
                        XtraMessageBox.Show("不能固定该折叠扇", Program.Vendor);
                        return;
                    }
                    // The layout is recomputed first, and only then do the fly screens regrow to
                    // the new leaf sizes.
                    _fixedLeafSize[idx] = width;
                    CalcScreenLeafSize();
                    ScreenLeafs.ForEach(lf => lf.FlyScreens.ForEach(glass => glass.GrowToContainer()));
                    // The leaves' widths changed: the drawing is drawn again with them.
                    Layer.TriggerContentChanged();
                };
                editor.ShowDialog();
            }
        }

        /// <summary>
        /// Draws the leaf dimensions first, then the editable width dimensions.
        /// </summary>
        public void DrawDim(ICanvas canvas, Font font) {
            ScreenLeafs.ForEach(lf => lf.DrawDim(canvas, font));
            DrawLeafDim(canvas, font);
        }

        /// <summary>
        /// Nothing is drawn or recorded while printing. The hotspots are cleared and rebuilt on
        /// each draw, one for each innermost leaf, running from its nominal left edge to its right
        /// edge at P1.Y. The label shows the actual width, or the total width when the actual width
        /// is NaN, with one decimal.
        /// </summary>
        private void DrawLeafDim(ICanvas canvas, Font font) {
            if (DrawObjectBase.IsPrint) {
                return;
            }
            _dimHotspots.Clear();
            var dimLeafs = new List<ScreenLeaf>();
            if (LeftLeafs.Count > 0) {
                dimLeafs.Add(LeftLeafs[LeftLeafs.Count - 1]);
            }
            if (RightLeafs.Count > 0) {
                dimLeafs.Add(RightLeafs[0]);
            }
            dimLeafs.ForEach(lf => {
                var width = double.IsNaN(lf.ActualWidth) ? lf.TotalWidth : lf.ActualWidth;
                var hotspot = default(RectangleF);
                DrawUtils.DrawDim(canvas, System.Drawing.Color.Black, width.ToString("0.#"), new UnitPoint(lf.P1.X, lf.P1.Y),
                    new UnitPoint(lf.P2.X, lf.P1.Y), -1, font, out hotspot, false);
                _dimHotspots[hotspot] = lf;
            });
        }

        #endregion

        #region IAuxBarCaculator Members

        /// <summary>
        /// Feeds variables to the compiler and calls calcAuxBar for each bar in a fixed order. The
        /// order is: door-level labels and hardware counts, top and bottom containers, left and
        /// right containers, fake mullions, couples, left leaves, then right leaves. Some keys are
        /// produced more than once, each time just before the calls that follow.
        /// </summary>
        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar) {
            compiler.Produce("来源", "折叠纱扇");
            compiler.Produce("折叠纱扇方式", FoldWay);
            compiler.Produce("折叠纱扇类型", FoldWayNum);
            compiler.Produce("折叠纱扇开向", FoldOpenWay);
            // Each container bar has its Position forced to the side it plays for this door before
            // it is calculated.
            ContainerTopBar.Position = BarPosition.Top;
            ContainerBottomBar.Position = BarPosition.Bottom;
            ContainerLeftBar.Position = BarPosition.Left;
            ContainerRightBar.Position = BarPosition.Right;
            compiler.Produce("折叠纱扇拉手数量", ScreenLeafs.Sum(l => l.PushHandleCount));
            compiler.Produce("折叠纱扇执手数量", ScreenLeafs.Sum(l => l.NormalHandleCount));
            compiler.Produce("折叠纱扇暗锁数量", ScreenLeafs.Sum(l => l.LockHandleCount));
            compiler.Produce("折叠纱扇扣手数量", ScreenLeafs.Sum(l => l.LiftHandleCount));
            // The clear width between the side containers is produced before the top and bottom
            // calls. The clear height, plus the bottom bar's VirtualWidth when that bar is not
            // visible, is produced before the left and right calls.
            compiler.Produce("内空", ContainerRightBar.LeftA - ContainerLeftBar.RightA);
            calcAuxBar(ContainerTopBar, compiler);
            calcAuxBar(ContainerBottomBar, compiler);
            compiler.Produce("内空", ContainerTopBar.BottomA - ContainerBottomBar.TopA +
                                     (ContainerBottomBar.IsVisibility ? 0d : ContainerBottomBar.VirtualWidth));
            // Each side container is preceded by the leaf count of its side.
            compiler.Produce("连接扇数", LeftLeafs.Count);
            calcAuxBar(ContainerLeftBar, compiler);
            compiler.Produce("连接扇数", RightLeafs.Count);
            calcAuxBar(ContainerRightBar, compiler);
            FakeMullions.ForEach(f => calcAuxBar(f, compiler));
            Couples.ForEach(c => calcAuxBar(c, compiler));
            // Left leaves are numbered from the one with the largest P1.X outward, and right
            // leaves from the leftmost one. Odd numbers get "单" and even numbers "双", together
            // with the side and the run's count.
            var leafIndex = 1;
            LeftLeafs.OrderByDescending(lf => lf.P1.X).ForEach(lf => {
                compiler.Produce("扇序", leafIndex);
                compiler.Produce("扇边", "左");
                compiler.Produce("单双扇", leafIndex % 2 == 0 ? "双" : "单");
                compiler.Produce("同向扇数", LeftLeafs.Count);
                lf.CalcLeafAuxBar(compiler, calcAuxBar);
                leafIndex++;
            });
            leafIndex = 1;
            RightLeafs.OrderBy(lf => lf.P1.X).ForEach(lf => {
                compiler.Produce("扇序", leafIndex);
                compiler.Produce("扇边", "右");
                compiler.Produce("单双扇", leafIndex % 2 == 0 ? "双" : "单");
                compiler.Produce("同向扇数", RightLeafs.Count);
                lf.CalcLeafAuxBar(compiler, calcAuxBar);
                leafIndex++;
            });
        }

        #endregion

        #region IOpening Members

        public string OpeningType { get { return "折叠扇"; } }

        public double OpeningWidth {
            get {
                // Measured between the side bars' X and the top and bottom bars' Y, not between
                // their inner faces.
                var left = ContainerLeftBar.X;
                var right = ContainerRightBar.X;
                return right - left;
            }
        }

        public double OpeningHeight {
            get {
                var top = ContainerTopBar.Y;
                var bottom = ContainerBottomBar.Y;
                return top - bottom;
            }
        }

        public int OpeningWindowCount { get { return ScreenLeafs.Count; } }

        /// <summary>
        /// Width times height times 1e-6: 1800 by 2100 gives 3.78.
        /// </summary>
        public double OpeningArea { get { return OpeningWidth * OpeningHeight * 1e-6; } }

        public double OpeningAreaConverter {
            get {
                // Each side is divided by unitConverter and rounded up with unitConverterRound
                // before the two are multiplied.
                var parameters = Program.CurrentUserEntity.Parameters;
                return MyMath.Ceiling(OpeningWidth / parameters.unitConverter, parameters.unitConverterRound) *
                       MyMath.Ceiling(OpeningHeight / parameters.unitConverter, parameters.unitConverterRound);
            }
        }

        #endregion

        #region ILeafAccessor Members

        public void SetProfiles(List<ProfileData> profiles, ProductSeriesData seriesData) {
            // Applies a profile set in this order: container bars, then each leaf, then fake
            // mullions and couples. The door is regrown at the end because profile widths feed the
            // layout.
            SetContainerProfile(profiles);
            ScreenLeafs.ForEach(screenLeaf => screenLeaf.SetLeafProfiles(profiles, seriesData));
            // If the set has a fake mullion profile, a two-sided door that has none gets one, and
            // every fake mullion takes the first such profile. Without that profile, all fake
            // mullions are removed. A couple profile changes only couples that already exist.
            if (profiles.Any(p=>p.profile_type==BarType.foldScreenFakeMullion)) {
                if (!FakeMullions.Any() && LeftLeafs.Count*RightLeafs.Count!=0) {
                    FakeMullions.Add(new Bar(BarType.foldScreenFakeMullion) );
                }
                var profile = profiles.First(p => p.profile_type == BarType.foldScreenFakeMullion);
                FakeMullions.ForEach(mullion => mullion.ProfileData = profile);
            } else {
                FakeMullions.Clear();
            }
            if (profiles.Any(p => p.profile_type == BarType.foldScreenCouple)) {
                if (Couples.Count > 0) {
                    var profile = profiles.First(p => p.profile_type == BarType.foldScreenCouple);
                    Couples.ForEach(couple => couple.ProfileData = profile);
                }
            }
            GrowToContainer();
        }

        #region 搜索已使用的型材

        /// <summary>
        /// Maps each growable to the use types its kind stands for, with guest components mapped to
        /// the client variant. The checks are independent, so an object matching several kinds adds
        /// several entries. Null input gives an empty list.
        /// </summary>
        public List<BarUseType> GetBarUseTypes(IEnumerable<IGrowableDrawObject> Growables)
        {
            List<BarUseType> barUseTypes = new List<BarUseType>();
            if (Growables == null)
                return barUseTypes;
            Growables.ForEach(o =>
                {
                    Glass glass = o as Glass;
                    if (glass != null)
                    {
                        barUseTypes.Add(glass.ComponentType == ComponentType.GuestComponent ? BarUseType.client_glass : BarUseType.glass);
                    }
                    Fence fence = o as Fence;
                    if (fence != null)
                    {
                        barUseTypes.Add(fence.ComponentType == ComponentType.GuestComponent ? BarUseType.client_glass : BarUseType.glass);
                    }
                    Leaf leaf = o as Leaf;
                    if (leaf != null)
                    {
                        barUseTypes.Add(leaf.UseContent);
                    }
                    Sash sash = o as Sash;
                    if (sash != null && sash.LeafWindows.Count > 0 && sash.LeafWindows[0] != null)
                    {
                        barUseTypes.Add(sash.LeafWindows[0].UseContent);
                    }
                    DoubleLeaf dl = o as DoubleLeaf;
                    if (dl != null && dl.LeafWindows.Count > 0 && dl.LeafWindows[0] != null)
                    {
                        barUseTypes.Add(dl.ComponentType == ComponentType.GuestComponent ? BarUseType.client_sashDouble : BarUseType.sashDouble);
                    }
                    DoubleLouverLeaf dll = o as DoubleLouverLeaf;
                    if (dll != null && dll.LouverWindows.Count > 0 && dll.LouverWindows[0] != null)
                    {
                        barUseTypes.Add(dll.ComponentType == ComponentType.GuestComponent ? BarUseType.client_sashDouble : BarUseType.sashDouble);
                    }
                    FoldLeaf fl = o as FoldLeaf;
                    if (fl != null && fl.LeafWindows.Count > 0 && fl.LeafWindows[0] != null)
                    {
                        barUseTypes.Add(fl.ComponentType == ComponentType.GuestComponent ? BarUseType.client_foldSash : BarUseType.foldSash);
                    }
                    FoldLouverLeaf fll = o as FoldLouverLeaf;
                    if (fll != null && fll.LouverWindows.Count > 0 && fll.LouverWindows[0] != null)
                    {
                        barUseTypes.Add(fll.ComponentType == ComponentType.GuestComponent ? BarUseType.client_foldSash : BarUseType.foldSash);
                    }
                    DoubleScreenLeaf dsl = o as DoubleScreenLeaf;
                    if (dsl != null && dsl.Leafs.Count > 0 && dsl.Leafs[0] != null)
                    {
                        barUseTypes.Add(dsl.ComponentType == ComponentType.GuestComponent ? BarUseType.client_sashDouble : BarUseType.sashDouble);
                    }
                    FoldScreenLeaf fsl = o as FoldScreenLeaf;
                    if (fsl != null && fsl.Leafs.Count > 0 && fsl.Leafs[0] != null)
                    {
                        barUseTypes.Add(fsl.ComponentType == ComponentType.GuestComponent ? BarUseType.client_foldSash : BarUseType.foldSash);
                    }
                });
            return barUseTypes;
        }

        /// <summary>
        /// True only when the profile accepts every use type; an empty list passes.
        /// </summary>
        private bool CheckUseContent(ProfileData p, List<BarUseType> barusetypes)
        {
            foreach (var barUseType in barusetypes)
            {
                if (!p.CheckUseContent(barUseType))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        private void SetContainerProfile(List<ProfileData> profiles) {
            // Chooses container bar profiles by leaf_type in a fixed sequence, where each later
            // match overwrites the earlier one. Type 0 applies always; 2 when the bar's growables
            // on the door side are all glass or fence; 3 when there are also several of them and
            // mullions on that side; 1 when all are openings; 4 when both an opening and glass are
            // present. Top and bottom candidates must also accept those growables' use types.
            var profilesTypeLook = profiles.ToLookup(p => p.profile_type);
            if (profilesTypeLook.Contains(BarType.top)) {
                //默认公式不考虑 空格，它是连接系列都不表示是哪种连接扇，不好区分，公式面板不会下空格
                List<BarUseType> useTypes = GetBarUseTypes(ContainerTopBar.DownGrowables);
                var profile = profilesTypeLook[BarType.top].FirstOrDefault(p => p.leaf_type==0 && CheckUseContent(p,useTypes));
                if (profile != null)
                    ContainerTopBar.ProfileData = profile;
                profile = profilesTypeLook[BarType.top].FirstOrDefault(p => p.leaf_type == 2 && CheckUseContent(p, useTypes));
                if (profile != null) {
                    //点参与玻璃物料运算的纱扇型材
                    if (ContainerTopBar.DownGrowables.All(g => g is Glass || g is Fence)) {
                        ContainerTopBar.ProfileData = profile;
                    }
                }
                profile = profilesTypeLook[BarType.top].FirstOrDefault(p => p.leaf_type == 3 && CheckUseContent(p, useTypes));
                if (profile != null) {
                    //点参与玻璃物料运算的横拉压条，有龙骨，且是横拉压条区域
                    if (ContainerTopBar.DownGrowables.All(g => g is Glass || g is Fence) && ContainerTopBar.DownGrowables.Count > 1 && ContainerTopBar.DownMullions.Count > 0) {
                        ContainerTopBar.ProfileData = profile;
                    }
                }
                profile = profilesTypeLook[BarType.top].FirstOrDefault(p => p.leaf_type == 1 && CheckUseContent(p, useTypes));
                if (profile != null) {
                    //点参与纱扇物料运算的纱扇型材
                    if (ContainerTopBar.DownGrowables.All(g => g is IOpening)) {
                        ContainerTopBar.ProfileData = profile;
                    }
                }
                profile = profilesTypeLook[BarType.top].FirstOrDefault(p => p.leaf_type == 4 && CheckUseContent(p, useTypes));
                if (profile != null) {
                    //点参与纱扇物料运算的门扇边
                    if (ContainerTopBar.DownGrowables.Any(g => g is IOpening)) {
                        if (ContainerTopBar.DownGrowables.Any(g => g is Glass)) {
                            ContainerTopBar.ProfileData = profile;
                        }
                    }
                }
            }

            if (profilesTypeLook.Contains(BarType.bottom)) {
                List<BarUseType> useTypes = GetBarUseTypes(ContainerBottomBar.UpGrowables);
                var profile = profilesTypeLook[BarType.bottom].FirstOrDefault(p => p.leaf_type == 0 && CheckUseContent(p, useTypes));
                if (profile != null) {
                    ContainerBottomBar.ProfileData = profile;
                }
                profile = profilesTypeLook[BarType.bottom].FirstOrDefault(p => p.leaf_type == 2 && CheckUseContent(p, useTypes));
                if (profile != null) {
                    if (ContainerBottomBar.UpGrowables.All(g => g is Glass || g is Fence)) {
                        ContainerBottomBar.ProfileData = profile;
                    }
                }
                profile = profilesTypeLook[BarType.bottom].FirstOrDefault(p => p.leaf_type == 3 && CheckUseContent(p, useTypes));
                if (profile != null) {
                    if (ContainerBottomBar.UpGrowables.All(g => g is Glass || g is Fence) && ContainerBottomBar.UpGrowables.Count > 1 && ContainerBottomBar.UpMullions.Count > 0) {
                        ContainerBottomBar.ProfileData = profile;
                    }
                }
                profile = profilesTypeLook[BarType.bottom].FirstOrDefault(p => p.leaf_type == 1 && CheckUseContent(p, useTypes));
                if (profile != null) {
                    if (ContainerBottomBar.UpGrowables.All(g => g is IOpening)) {
                        ContainerBottomBar.ProfileData = profile;
                    }
                }
                profile = profilesTypeLook[BarType.bottom].FirstOrDefault(p => p.leaf_type == 4 && CheckUseContent(p, useTypes));
                if (profile != null) {
                    if (ContainerBottomBar.UpGrowables.Any(g => g is IOpening)) {
                        if (ContainerBottomBar.UpGrowables.Any(g => g is Glass)) {
                            ContainerBottomBar.ProfileData = profile;
                        }
                    }
                }
            }

            // Side bars follow the same sequence, but without the use-type filter and without
            // leaf_type 3. Each side is judged by its own growables on the door side.
            if (profilesTypeLook.Contains(BarType.left_right)) {
                var profile = profilesTypeLook[BarType.left_right].FirstOrDefault(p => p.leaf_type == 0);
                if (profile != null) {
                    ContainerLeftBar.ProfileData = profile;
                    ContainerRightBar.ProfileData = profile;
                }
                profile = profilesTypeLook[BarType.left_right].FirstOrDefault(p => p.leaf_type == 2);
                if (profile != null) {
                    if (ContainerLeftBar.RightGrowables.All(g => g is Glass || g is Fence)) {
                        ContainerLeftBar.ProfileData = profile;
                    }
                }
                if (profile != null) {
                    if (ContainerRightBar.LeftGrowables.All(g => g is Glass || g is Fence)) {
                        ContainerRightBar.ProfileData = profile;
                    }
                }
                profile = profilesTypeLook[BarType.left_right].FirstOrDefault(p => p.leaf_type == 1);
                if (profile != null) {
                    if (ContainerLeftBar.RightGrowables.All(g => g is IOpening)) {
                        ContainerLeftBar.ProfileData = profile;
                    }
                }
                if (profile != null) {
                    if (ContainerRightBar.LeftGrowables.All(g => g is IOpening)) {
                        ContainerRightBar.ProfileData = profile;
                    }
                }
                profile = profilesTypeLook[BarType.left_right].FirstOrDefault(p => p.leaf_type == 4);
                if (profile != null) {
                    if (ContainerLeftBar.RightGrowables.Any(g => g is IOpening)) {
                        if (ContainerLeftBar.RightGrowables.Any(g => g is Glass)) {
                            ContainerLeftBar.ProfileData = profile;
                        }
                    }
                }
                if (profile != null) {
                    if (ContainerRightBar.LeftGrowables.Any(g => g is IOpening)) {
                        if (ContainerRightBar.LeftGrowables.Any(g => g is Glass)) {
                            ContainerRightBar.ProfileData = profile;
                        }
                    }
                }
            }
            // Inside-lock profiles are applied last, so they override the choices above. The top
            // bar takes one when glass lies above it and the bottom bar when glass lies below. The
            // inside-lock mullion profile then applies to either bar when an opening lies on its
            // far side.
            if (profilesTypeLook.Contains(BarType.insideLockTop) && ContainerTopBar.UpGrowables.OfType<Glass>().Any()) {
                ContainerTopBar.ProfileData = profilesTypeLook[BarType.insideLockTop].First();
            }
            if (profilesTypeLook.Contains(BarType.insideLockBottom) && ContainerBottomBar.DownGrowables.OfType<Glass>().Any()) {
                ContainerBottomBar.ProfileData = profilesTypeLook[BarType.insideLockBottom].First();
            }
            if (profilesTypeLook.Contains(BarType.insideLockMullion)) {
                if (ContainerBottomBar.DownGrowables.OfType<IOpening>().Any()) {
                    ContainerBottomBar.ProfileData = profilesTypeLook[BarType.insideLockMullion].First();
                }
                if (ContainerTopBar.UpGrowables.OfType<IOpening>().Any()) {
                    ContainerTopBar.ProfileData = profilesTypeLook[BarType.insideLockMullion].First();
                }
            }
        }

        public bool HideContainerBottomBar { get; set; }
        #endregion

        #region Flip Members

        /// <summary>
        /// HasFlip is always false and ignores writes, and Flip is always null, so AllBars never
        /// adds flip bars.
        /// </summary>
        public bool HasFlip { get { return false; } set { } }

        public Flip Flip { get { return null; } }

        #endregion

        #region IColorCaculator Members

        public void CalcColor(IColorInfo orderInfo) {
            // Colours the fake mullions, then lets every leaf colour itself. In an alum-wood
            // frame, or for a profile with any bridge_cut_type 4 item, the bar takes the outer
            // colour. Its items then take the inner colour if their bridge_cut_type is 4 and the
            // outer colour otherwise.
            var isAlumWood = DockingFrame != null && DockingFrame.IsAlumWood;
            FakeMullions.ForEach(bar => {
                bar.ProfileData.RefreshProfileItem(false);
                bar.ProfileData.cc_profile_item = bar.ProfileData.cc_profile_item ?? new List<ProfileItemData>();
                if (isAlumWood || bar.ProfileData.cc_profile_item.Any(pi => pi.bridge_cut_type == 4)) {
                    bar.ProfileData.color = orderInfo.outterColor;
                    bar.ProfileData.cc_profile_item.ForEach(pi =>
                        pi.color = pi.bridge_cut_type == 4 ? orderInfo.innerColor : orderInfo.outterColor);
                } else {
                    // Otherwise the bar is outer-coloured when the first leaf's opening way
                    // description contains "外", and inner-coloured if not.
                    bar.ProfileData.color = ScreenLeafs[0].LeafOpenWay.GetDescription().Contains("外") ? orderInfo.outterColor : orderInfo.innerColor;
                    bar.ProfileData.cc_profile_item.ForEach(pi => {
                        // For a MoveDoubleLeaf source, FaceType_2 items take the inner colour and
                        // FaceType_1 items the outer colour, and linked profile items follow the
                        // same rule. For other sources the faces follow the opening way: outward
                        // gives FaceType_2 inner and FaceType_1 outer, and inward gives the
                        // reverse.
                        if (ScreenLeafs[0].LeafSourceType == LeafSourceType.MoveDoubleLeaf) {
                            if (pi.face_type == FaceType.FaceType_2) {
                                pi.color = orderInfo.innerColor;
                            }
                            if (pi.face_type == FaceType.FaceType_1) {
                                pi.color = orderInfo.outterColor;
                            }
                            if (pi.linked_profile_id > 0 && pi.LinkProfileData != null) {
                                pi.LinkProfileData.cc_profile_item.ForEach(lpi => {
                                    if (lpi.face_type == FaceType.FaceType_2) {
                                        lpi.color = orderInfo.innerColor;
                                    }
                                    if (lpi.face_type == FaceType.FaceType_1) {
                                        lpi.color = orderInfo.outterColor;
                                    }
                                });
                            }
                        } else {
                            if (pi.face_type == FaceType.FaceType_2) {
                                pi.color = ScreenLeafs[0].LeafOpenWay.GetDescription().Contains("外")
                                    ? orderInfo.innerColor
                                    : orderInfo.outterColor;
                            }
                            if (pi.face_type == FaceType.FaceType_1) {
                                pi.color = ScreenLeafs[0].LeafOpenWay.GetDescription().Contains("内")
                                    ? orderInfo.innerColor
                                    : orderInfo.outterColor;
                            }
                            if (pi.linked_profile_id > 0 && pi.LinkProfileData != null) {
                                pi.LinkProfileData.cc_profile_item.ForEach(lpi => {
                                    if (lpi.face_type == FaceType.FaceType_2) {
                                        lpi.color = ScreenLeafs[0].LeafOpenWay.GetDescription().Contains("外")
                                            ? orderInfo.innerColor
                                            : orderInfo.outterColor;
                                    }
                                    if (lpi.face_type == FaceType.FaceType_1) {
                                        lpi.color = ScreenLeafs[0].LeafOpenWay.GetDescription().Contains("内")
                                            ? orderInfo.innerColor
                                            : orderInfo.outterColor;
                                    }
                                });
                            }
                        }
                    });
                }
                // A set surface colour then overrides the bar colour and the colour of its yufuzhi
                // items. Zifuzhi items that have their own surface colour use that instead.
                var surfaceColor = bar.ProfileData.surface_color;
                if (surfaceColor != SurfaceColorType.None) {
                    bar.ProfileData.color = surfaceColor.GetDescription();
                    bar.ProfileData.cc_profile_item.ForEach(pi => {
                        if (pi.bom_type == ProfileItemType.yufuzhi) {
                            pi.color = bar.ProfileData.surface_color.GetDescription();
                        }
                    });
                }
                bar.ProfileData.cc_profile_item.ForEach(pi => {
                    if (pi.bom_type == ProfileItemType.zifuzhi && pi.surface_color != SurfaceColorType.None) {
                        pi.color = pi.surface_color.GetDescription();
                    }
                });
            });
            ScreenLeafs.ForEach(lf => lf.CalcColor(orderInfo));
        }
        #endregion

        #region IHaveBars Members

        public List<Bar> AllBars {
            get {
                // Every read tags all the collected bars, including the leaves' bars, with the
                // FoldScreen BOM usage.
                var bars = new List<Bar>();
                if (ScreenLeafs != null && ScreenLeafs.Any()) {
                    bars.AddRange(ScreenLeafs.SelectMany(lf => lf.AllBars));
                }
                if (Couples != null && Couples.Any()) {
                    bars.AddRange(Couples);
                }
                if (FakeMullions != null && FakeMullions.Any()) {
                    bars.AddRange(FakeMullions);
                }
                if (HasFlip && Flip != null) {
                    bars.AddRange(Flip.Bars);
                }
                bars.ForEach(b => b.BarUsage = BomUsage.FoldScreen);
                return bars;
            }
        }

        #endregion


        #region 获取打印标记
        public static void SetMark(List<FoldScreenLeaf> foldScreenLeafLists)
        {
            // Each fake mullion copies the Mark of the first fly screen of the door's first leaf,
            // or gets an empty string when that leaf has no fly screen. Doors without leaves keep
            // their marks unchanged.
            foldScreenLeafLists.ForEach(lf =>
            {
                lf.FakeMullions.ForEach(fm =>
                {
                    var Leafs = lf.ScreenLeafs.FirstOrDefault();
                    if (Leafs != null)
                    {
                        var FlyScreens = Leafs.FlyScreens.FirstOrDefault();
                        fm.Mark = FlyScreens != null ? FlyScreens.Mark : "";
                    }
                });
            });
        }
        #endregion
    }
}
