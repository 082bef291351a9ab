/*
 * A sliding sash fills one frame cell with glass leaves and screen leaves built from its open-way
 * string. AnalyseSashViaOpenWayString creates the leaves. GrowToContainer then gives them colour
 * and frame, lays the glass leaves side by side across the sash's points, and puts each screen
 * over the glass leaf it names. Drawing orders glass leaves by track and adds the frame's grille
 * when its middle falls inside the sash, and SortBars groups the leaves' bars by role. Only the
 * open-way string and the two leaf lists carry ProtoMember.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas.DrawTools;
using ProtoBuf;
using CydeTo.DataTools.Addon;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 推拉窗：在框的一格里，按开启方式字符串(如 "TwoLeaf_01_10")排玻扇和纱扇，
    /// 不同轨道相邻的扇搭接 OverLap
    /// </summary>
    public partial class Sash : ClosedObjectLite, IHasLeafWindows, IHasScreenLeafs
    {
        public static string ObjectType
        {
            get { return "sash"; }
        }

        public static string MenuName = "Sash";

        /// <summary>
        /// Index plus one is the leaf count named by the first part of the open-way string; a name
        /// not in the table gives −1 + 1 = 0 glass leaves.
        /// </summary>
        private static readonly string[] LeafCountNames = { "OneLeaf", "TwoLeaf", "ThreeLeaf", "FourLeaf", "FiveLeaf", "SixLeaf", "SevenLeaf", "EightLeaf" };

        public Sash()
        {
            LeafWindows = new List<LeafWindow>();
            ScreenLeafs = new List<ScreenLeaf>();
            FakeMullions = new List<Bar>();
        }

        [ProtoMember(1)]
        private string _sashOpenWay;

        public string SashOpenWay
        {
            get { return _sashOpenWay; }
            set { _sashOpenWay = value; }
        }

        /// <summary>
        /// Decides whether the bars where two leaves meet go to the overlap or the collide list in
        /// SortBars.
        /// </summary>
        public bool HasHook { get; set; }

        [ProtoMember(2)]
        public List<LeafWindow> LeafWindows { get; private set; }

        [ProtoMember(3)]
        public List<ScreenLeaf> ScreenLeafs { get; private set; }

        public List<Bar> FakeMullions { get; private set; }

        public List<Leaf> Leafs
        {
            // Built anew on each read, glass leaves first; the leaves are shared, but changes to
            // the list itself are lost.
            get { return LeafWindows.Cast<Leaf>().Concat(ScreenLeafs).ToList(); }
        }

        public int MaxTrackNo
        {
            // Highest track over glass and screen leaves; 0 when there are none.
            get { return Leafs.Count == 0 ? 0 : Leafs.Max(l => l.TrackNo); }
        }

        public double OverLap
        {
            // The overlap between leaves on different tracks is the first glass leaf's bar width,
            // or 0 with no glass leaves.
            get { return LeafWindows.Count == 0 ? 0 : LeafWindows[0].LeafBarWidth; }
        }

        public UnitPoint Center
        {
            get { return HitUtil.CenterPointFrom2Points(m_p1, m_p2); }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        public override DrawingLayer Layer
        {
            get { return base.Layer; }
            set
            {
                base.Layer = value;
                // Keeps every leaf on the sash's layer.
                Leafs.ForEach(l => l.Layer = value);
            }
        }

        /// <summary>
        /// 按开启方式重建扇：第一段是扇数，随后每段是一扇玻扇(位置号 + 轨道号)，
        /// 再后是纱扇(位置号 + 轨道号 + 对齐的玻扇序号)
        /// </summary>
        public void AnalyseSashViaOpenWayString()
        {
            // Clearing first makes each call rebuild from scratch, and an empty string leaves the
            // sash with no leaves.
            LeafWindows.Clear();
            ScreenLeafs.Clear();
            if (string.IsNullOrEmpty(_sashOpenWay)) return;
            var parts = _sashOpenWay.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            int count = Array.IndexOf(LeafCountNames, parts[0]) + 1;
            // For "TwoLeaf_01_10" the count is 2. Part "01" drops its position prefix "0" and
            // gives track 1; part "10" drops "1" and gives track 0. The prefix has as many
            // characters as the index has digits, and only one track digit is read.
            for (int i = 0; i < count && i + 1 < parts.Length; i++)
            {
                string token = parts[i + 1].Substring(i.ToString().Length);
                LeafWindows.Add(new LeafWindow { LeafSourceType = LeafSourceType.SashLeaf, TrackNo = int.Parse(token.Substring(0, 1)), Color = Color, Width = Width, Layer = Layer, DockingFrame = DockingFrame });
            }
            // Screens take the parts after the glass ones, with position number i − 1. In
            // "TwoLeaf_01_10_211", part "211" drops "2" and reads track 1; the remaining "1" is
            // the glass leaf that ScreenIndex returns.
            for (int i = count + 1; i < parts.Length; i++)
            {
                string token = parts[i].Substring((i - 1).ToString().Length);
                ScreenLeafs.Add(new ScreenLeaf { LeafSourceType = LeafSourceType.SashLeaf, TrackNo = int.Parse(token.Substring(0, 1)), Color = Color, Width = Width, Layer = Layer, DockingFrame = DockingFrame });
            }
            // A leaf opens away from a neighbour on a higher track.
            for (int i = 0; i < LeafWindows.Count; i++)
                LeafWindows[i].IsLeftOpen = i > 0 && (i == LeafWindows.Count - 1 || LeafWindows[i - 1].TrackNo > LeafWindows[i].TrackNo);
        }

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            base.InitializeFromModel(canvas, point, layer, snap);
            Selected = true;
            // A new sash without an open way starts with two leaves, on tracks 1 and 0.
            if (string.IsNullOrEmpty(_sashOpenWay))
                _sashOpenWay = "TwoLeaf_01_10";
            AnalyseSashViaOpenWayString();
        }

        /// <summary>
        /// 放进点所在的格子，原来在那里的固定玻璃由扇代替
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            var frame = Frame.FindFrame(canvas, Layer, point);
            // Removes the sash when no frame holds the point or AddOpening returns null; otherwise
            // the sash is deselected.
            if (frame == null || frame.AddOpening(this, point) == null)
                return eDrawObjectMouseDown.FinishCommand_RemoveObject;
            Selected = false;
            return eDrawObjectMouseDown.DoneRepeat;
        }

        public override void GrowToContainer()
        {
            base.GrowToContainer();
            // Leaves are built from the string only when none were read back, so a loaded sash
            // keeps its own leaves.
            if (LeafWindows.Count + ScreenLeafs.Count == 0) AnalyseSashViaOpenWayString();
            // Leaves read back with their sash take its colour and frame, which are not saved.
            Leafs.ForEach(l => { l.Color = Color; l.DockingFrame = DockingFrame; });
            // Only the glass leaves are laid out; each screen then copies the points of its glass
            // leaf.
            LayOut(LeafWindows.Cast<Leaf>().ToList());
            for (int i = 0; i < ScreenLeafs.Count; i++)
            {
                // A missing leaf at the named index falls back to the last glass leaf, and with no
                // glass leaves the screen is skipped.
                var glassLeaf = LeafWindows.ElementAtOrDefault(ScreenIndex(i)) ?? LeafWindows.LastOrDefault();
                if (glassLeaf == null) continue;
                ScreenLeafs[i].P1 = ScreenLeafs[i].P1A = glassLeaf.P1;
                ScreenLeafs[i].P2 = ScreenLeafs[i].P2A = glassLeaf.P2;
                ScreenLeafs[i].ReCorrectSelfBars();
            }
        }

        private int ScreenIndex(int screen)
        {
            // Re-reads the string on each call. Screen i sits at part LeafWindows.Count + i + 1,
            // behind its position prefix. Digits after the track digit name its glass leaf; if
            // there are none or they do not parse, the screen's own index is used.
            var parts = _sashOpenWay.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            int pos = LeafWindows.Count + screen;
            string token = parts[pos + 1].Substring(pos.ToString().Length);
            int index;
            return token.Length > 1 && int.TryParse(token.Substring(1), out index) ? index : screen;
        }

        /// <summary>
        /// 扇等宽排开：轨道不同的相邻两扇搭接 OverLap，同轨的对接；扇随扇组停靠在它的框上
        /// </summary>
        private void LayOut(List<Leaf> leaves)
        {
            if (leaves.Count == 0) return;
            // cross counts track changes between neighbours. Each change adds one OverLap of width
            // to share out, so together the leaves still span TotalWidth from m_p1.X.
            int cross = 0;
            for (int i = 1; i < leaves.Count; i++)
                if (leaves[i].TrackNo != leaves[i - 1].TrackNo) cross++;
            // With TotalWidth 1500, two leaves on different tracks and OverLap 50, leafWidth is
            // 775. Leaf 0 spans 0–775, and leaf 1 steps back 50 to span 725–1500.
            double leafWidth = (TotalWidth + cross * OverLap) / leaves.Count;
            double x = m_p1.X;
            for (int i = 0; i < leaves.Count; i++)
            {
                if (i > 0 && leaves[i].TrackNo != leaves[i - 1].TrackNo) x -= OverLap;
                leaves[i].P1 = leaves[i].P1A = new UnitPoint(x, m_p1.Y);
                leaves[i].P2 = leaves[i].P2A = new UnitPoint(x + leafWidth, m_p2.Y);
                leaves[i].DockingFrame = DockingFrame;
                leaves[i].ReCorrectSelfBars();
                x += leafWidth;
            }
        }

        public override bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            // A point counts as on the sash only when some glass or screen leaf takes it.
            return Leafs.Any(l => l.PointInObject(canvas, point));
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // Higher tracks are drawn last, so they lie in front.
            foreach (var leaf in LeafWindows.OrderBy(l => l.TrackNo))
            {
                // Leaves draw with the sash's selection state.
                leaf.Selected = Selected;
                leaf.Draw(canvas, unitrect);
            }
            foreach (var leaf in ScreenLeafs)
            {
                leaf.Selected = Selected;
                leaf.Draw(canvas, unitrect);
            }
            // The grille designed over this sash's leaves (kept on its frame, which may hold other sashes) lies on them,
            // whatever their number: its middle lies within the sash, which they fill.
            var grille = DockingFrame == null ? null : DockingFrame.GridFrame;
            if (grille != null && LeafWindows.Count > 0 && Math.Min(m_p1.X, m_p2.X) <= (grille.P1.X + grille.P2.X) / 2 && (grille.P1.X + grille.P2.X) / 2 <= Math.Max(m_p1.X, m_p2.X))
                grille.AllBars.ForEach(bar => bar.Draw(canvas, unitrect));
        }

        public override IDrawObject Clone()
        {
            var sash = new Sash { SashOpenWay = SashOpenWay };
            sash.Copy(this);
            return sash;
        }
    }
}

namespace Canvas.MyDrawTools
{
    // A sliding sash's locks and handles, and its leaves' bars sorted by what they do.
    public partial class Sash
    {
        /// <summary>
        /// Starts empty and carries no ProtoMember.
        /// </summary>
        public List<LockAndHandle> Handles { get; set; } = new List<LockAndHandle>();

        public SashLeafBar SashLeafBar
        {
            get
            {
                // Built anew on every read from the current glass leaves.
                var bars = new SashLeafBar();
                SortBars(LeafWindows.Cast<Leaf>().ToList(), bars.SideBars, bars.OverlapBars, bars.CollidBars, bars.UpBars, bars.DownBars);
                return bars;
            }
        }

        public SashScreenBar SashScreenBar
        {
            get
            {
                // Same sorting, applied to the screen leaves and stored in a SashScreenBar.
                var bars = new SashScreenBar();
                SortBars(ScreenLeafs.Cast<Leaf>().ToList(), bars.SideBars, bars.OverlapBars, bars.CollidBars, bars.upBars, bars.downBars);
                return bars;
            }
        }

        /// <summary>
        /// Of leaves side by side: the outer bars of the outermost two are side bars, the bars where two leaves meet
        /// overlap (hook) when the sash has hooks and else collide; tops are up bars, bottoms down bars.
        /// </summary>
        private void SortBars(List<Leaf> leaves, List<Bar> side, List<Bar> overlap, List<Bar> collid, List<Bar> up, List<Bar> down)
        {
            // Leaves without a left bar are left out; the rest are taken in order of Left,
            // whatever their list order.
            var ordered = leaves.Where(l => l.LeftBar != null).OrderBy(l => l.Left).ToList();
            // With three leaves and no hook, leaf 0's left bar and leaf 2's right bar are side
            // bars and the four inner bars are collide bars. A single leaf puts both of its bars
            // among the side bars.
            for (var i = 0; i < ordered.Count; i++)
            {
                var leaf = ordered[i];
                up.Add(leaf.TopBar);
                down.Add(leaf.BottomBar);
                (i == 0 ? side : HasHook ? overlap : collid).Add(leaf.LeftBar);
                (i == ordered.Count - 1 ? side : HasHook ? overlap : collid).Add(leaf.RightBar);
            }
        }
    }

    public partial class SashLeafBar
    {
        public List<Bar> SideBars { get; } = new List<Bar>();
        public List<Bar> OverlapBars { get; } = new List<Bar>();
        public List<Bar> CollidBars { get; } = new List<Bar>();
        public List<Bar> UpBars { get; } = new List<Bar>();
        public List<Bar> DownBars { get; } = new List<Bar>();
    }

    public class SashScreenBar
    {
        public List<Bar> SideBars { get; } = new List<Bar>();
        public List<Bar> OverlapBars { get; } = new List<Bar>();
        public List<Bar> CollidBars { get; } = new List<Bar>();
        public List<Bar> upBars { get; } = new List<Bar>();
        public List<Bar> downBars { get; } = new List<Bar>();
    }
}
