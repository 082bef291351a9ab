/*
 * Models a folding louver leaf unit that fills one closed area of a frame: a left and a right
 * group of LouverWindow leaves, optional coupling bars between neighbouring leaves of a side, and
 * optional fake mullions between the two groups. GrowFromAnyPoint or GrowToContainer derive a
 * nominal rectangle from the container bars and an actual "A" rectangle shifted by insert lengths.
 * CalcLouverLeafSize then lays every part out left to right and rebuilds the bar formula strings.
 * SetLeafProperties and SetProfiles change counts or profiles and then re-grow, so the four
 * container bars must be set before either runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using Canvas.DrawTools;
using Canvas.UiTools;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    [ProtoContract]
    public partial class FoldLouverLeaf : ClosedObjectLite, IFrameDockable, IAuxBarCaculator, IOpening
    {
        public static string MenuName = "FoldLouverLeaf";

        /// <summary>
        /// Runs after protobuf deserialization, once the leaf lists and ActiveSide are restored, so
        /// the single Active leaf is recomputed from them.
        /// </summary>
        [ProtoAfterDeserialization]
        private void Init()
        {
            SetActiveWindow();
        }

        /// <summary>
        /// Midpoint of the nominal corners; GrowPoint returns the same point.
        /// </summary>
        public UnitPoint Center
        {
            get { return HitUtil.CenterPointFrom2Points(m_p1, m_p2); }
        }

        /// <summary>
        /// Nominal bottom-left corner, taken from the left bar's Right and the bottom bar's Top.
        /// m_p2 is the top-right corner, so Y grows upward and TotalWidth and TotalHeight are plain
        /// differences.
        /// </summary>
        [ProtoMember(1)]
        protected UnitPoint m_p1;
        public UnitPoint P1
        {
            get { return m_p1; }
            set { m_p1 = value; }
        }

        [ProtoMember(2)]
        protected UnitPoint m_p2;
        public UnitPoint P2
        {
            get { return m_p2; }
            set { m_p2 = value; }
        }

        /// <summary>
        /// Leaves folding to the left, kept sorted by P1.X by SetLouverLeafHandle, so the last
        /// entry is the one at the meeting point. The getter creates an empty list on first read,
        /// so callers never get null from it.
        /// </summary>
        private List<LouverWindow> _leftLeafs;
        [ProtoMember(6)]
        public List<LouverWindow> LeftLeafs
        {
            get { return _leftLeafs ?? (_leftLeafs = new List<LouverWindow>()); }
            set { _leftLeafs = value; }
        }

        /// <summary>
        /// Leaves folding to the right, also sorted by P1.X, so the first entry meets the last left
        /// leaf.
        /// </summary>
        private List<LouverWindow> _rightLeafs;
        [ProtoMember(7)]
        public List<LouverWindow> RightLeafs
        {
            get { return _rightLeafs ?? (_rightLeafs = new List<LouverWindow>()); }
            set { _rightLeafs = value; }
        }

        /// <summary>
        /// The same leaves as LouverWindows, typed as Leaf, in a fresh list on each read.
        /// </summary>
        public List<Leaf> LouverLeafs
        {
            get
            {
                return LouverWindows.Cast<Leaf>().ToList();
            }
        }

        /// <summary>
        /// Left leaves followed by right leaves, in a fresh list on every read, so adding to or
        /// removing from the result changes neither group. Indexes into this list are the indexes
        /// used by _fixedLeafSize, and LouverWindows.IndexOf maps a leaf back to its fixed width.
        /// </summary>
        [ProtoMember(10)]
        public List<LouverWindow> LouverWindows
        {
            get
            {
                var leafs = new List<LouverWindow>();
                if (LeftLeafs != null)
                {
                    leafs.AddRange(LeftLeafs);
                }
                if (RightLeafs != null)
                {
                    leafs.AddRange(RightLeafs);
                }
                return leafs;
            }
        }

        /// <summary>
        /// Coupling bars between neighbouring leaves of the same side. CalcCoupleCount sizes it to
        /// (left - 1) + (right - 1), counting only sides with two or more leaves.
        /// CalcLouverLeafSize consumes it in order, the left side's couples first and the right
        /// side's after.
        /// </summary>
        private List<Bar> _couples;
        [ProtoMember(8)]
        public List<Bar> Couples
        {
            get { return _couples ?? (_couples = new List<Bar>()); }
            set { _couples = value; }
        }

        /// <summary>
        /// The first (left - 1)/2 + (right - 1)/2 couples, using integer division. For 3 left and 1
        /// right leaf that is 1 + 0 = 1; for 5 and 3 it is 2 + 1 = 3. A side with no leaves gives
        /// (0 - 1)/2, which is 0 in C#.
        /// </summary>
        public List<Bar> OnTrackCouples
        {
            get
            {
                if (Couples.Count == 0) return new List<Bar>();
                var onTrackCount = (LeftLeafs.Count - 1) / 2 + (RightLeafs.Count - 1) / 2;
                return Couples.GetRange(0, onTrackCount);
            }
        }

        /// <summary>
        /// Every couple not in OnTrackCouples; Except also drops repeated entries.
        /// </summary>
        public List<Bar> OutsideTrackCouples
        {
            get
            {
                if (Couples.Count == 0) return new List<Bar>();
                return Couples.Except(OnTrackCouples).ToList();
            }
        }

        /// <summary>
        /// Bars placed between the left and right groups. It can be null after deserialization, so
        /// CalcLouverLeafSize creates an empty list before it sums the widths.
        /// </summary>
        [ProtoMember(9)]
        public List<Bar> FakeMullions { get; set; }

        /// <summary>
        /// The setter moves only the right edge and keeps m_p1 fixed; TotalHeight moves only the
        /// top edge in the same way.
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
        /// Classifies the split by the parity of each side's count. Example: 3+1 gives "单单", 2+2
        /// gives "双双", and 2+1 and 1+2 both give "双单". With one side empty only the parity of the
        /// total counts, so 2+0 and 0+2 give "双零" and 3+0 gives "单零".
        /// </summary>
        public string FoldWay
        {
            get
            {
                var result = string.Empty;
                if (LeftLeafs.Count * RightLeafs.Count == 0)//单折
                {
                    result = (LeftLeafs.Count + RightLeafs.Count) % 2 == 0 ? "双零" : "单零";
                }
                else
                {
                    if (LeftLeafs.Count % 2 == 0 && RightLeafs.Count % 2 == 0)
                    {
                        result = "双双";
                    }
                    else if (LeftLeafs.Count % 2 != 0 && RightLeafs.Count % 2 != 0)
                    {
                        result = "单单";
                    }
                    else
                    {
                        result = "双单";
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Like FoldWay, but keeps the side order with the left parity first. Example: 0+3 gives
        /// "零单", 2+3 gives "双单" and 3+2 gives "单双". With no leaves on either side the left count is
        /// 0 and the right count 0 is even, giving "零双".
        /// </summary>
        public string FoldOpenWay
        {
            get
            {
                var result = string.Empty;
                if (LeftLeafs.Count * RightLeafs.Count == 0)//单折
                {
                    result = LeftLeafs.Count == 0 ? RightLeafs.Count % 2 == 0 ? "零双" : "零单" : LeftLeafs.Count % 2 == 0 ? "双零" : "单零";
                }
                else
                {
                    if (LeftLeafs.Count % 2 == 0 && RightLeafs.Count % 2 == 0)
                    {
                        result = "双双";
                    }
                    else if (LeftLeafs.Count % 2 != 0 && RightLeafs.Count % 2 != 0)
                    {
                        result = "单单";
                    }
                    else if (LeftLeafs.Count % 2 == 0 && RightLeafs.Count % 2 != 0)
                    {
                        result = "双单";
                    }
                    else if (LeftLeafs.Count % 2 != 0 && RightLeafs.Count % 2 == 0)
                    {
                        result = "单双";
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The left and right counts joined by a plus, e.g. "3+1".
        /// </summary>
        public string FoldWayNum
        {
            get
            {
                return string.Format("{0}+{1}", LeftLeafs.Count, RightLeafs.Count);
            }
        }

        /// <summary>
        /// Setting the layer also pushes it to every couple, leaf and fake mullion. FakeMullions is
        /// checked for null because it has no lazy getter.
        /// </summary>
        public override DrawingLayer Layer
        {
            get
            {
                return base.Layer;
            }
            set
            {
                base.Layer = value;
                if (Couples != null)
                {
                    Couples.ForEach(sl => { sl.Layer = value; });
                }
                if (LouverWindows != null)
                {
                    LouverWindows.ForEach(lf => { lf.Layer = value; });
                }
                if (FakeMullions != null)
                {
                    FakeMullions.ForEach(sl => { sl.Layer = value; });
                }
            }
        }

        /// <summary>
        /// Writing the side immediately re-picks the active leaf, so it has effect only once the
        /// leaf lists exist, as in InitializeFromModel.
        /// </summary>
        private ActiveSide _activeSide;
        [ProtoMember(11)]
        public ActiveSide ActiveSide
        {
            get { return _activeSide; }
            set
            {
                _activeSide = value;
                SetActiveWindow();
            }
        }

        /// <summary>
        /// Also returned by Id.
        /// </summary>
        public static string ObjectType
        {
            get { return "foldLouverLeaf"; }
        }

        /// <summary>
        /// Actual corners after insert lengths are applied. The P1A and P2A getters fall back to
        /// the nominal corners while the field is empty and store that value. ActualWidth and
        /// ActualHeight read the fields directly, so they do not get that fallback.
        /// </summary>
        private UnitPoint m_p1A = UnitPoint.Empty;
        private UnitPoint m_p2A = UnitPoint.Empty;
        [ProtoMember(4)]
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
        [ProtoMember(5)]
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

        /// <summary>
        /// Fixed width per leaf in LouverWindows order, where 0 means the leaf shares the remaining
        /// span. It is serialized as a private field. CalcLouverLeafSize rebuilds it as all zeros
        /// whenever its length stops matching the leaf count.
        /// </summary>
        [ProtoMember(15)]
        private List<double> _fixedLeafSize;

        /// <summary>
        /// Clears Active on all leaves, then marks at most one. For the left side it takes the
        /// left-opening leaf with the largest Left; for the right side it takes the right-opening
        /// leaf with the smallest Left. If no leaf opens to that side, no leaf is active.
        /// </summary>
        private void SetActiveWindow()
        {
            LouverWindows.ForEach(f => { f.Active = false; });
            LouverWindow activeWindow = null;
            if (ActiveSide == ActiveSide.Left)
            {
                activeWindow = LouverWindows.Where(f => f.IsLeftOpen).OrderBy(x => x.Left).LastOrDefault();
            }
            else
            {
                activeWindow = LouverWindows.Where(f => f.IsRightOpen).OrderBy(f => f.Left).FirstOrDefault();
            }
            if (activeWindow != null)
                activeWindow.Active = true;
        }

        /// <summary>
        /// Width between the actual corners, which CalcLouverLeafSize shares among the leaves in
        /// the actual row.
        /// </summary>
        public double ActualWidth
        {
            get { return m_p2A.X - m_p1A.X; }
        }

        public double ActualHeight
        {
            get { return m_p2A.Y - m_p1A.Y; }
        }

        /// <summary>
        /// Maps the screen rectangle of each width label drawn by DrawLeafDim to its leaf. It is
        /// cleared and refilled on every DrawLeafDim, so EditDim hit-tests against the last drawn
        /// view only.
        /// </summary>
        private Dictionary<RectangleF, LouverWindow> _dimHotspots = new Dictionary<RectangleF, LouverWindow>();

        public FoldLouverLeaf()
        {

        }
        /// <summary>
        /// Changes the leaf and couple counts and the open way in a set order. Resizing the lists
        /// re-sorts them and resets handles, and SetLouverLeafOpenWay then overwrites HideHandle.
        /// GrowToContainer runs last and recomputes all geometry and formulas, so the container
        /// bars must already be set. Example: lc = 2 and rc = 2 with hasCouple give two couples.
        /// </summary>
        public void SetLeafProperties(int lc, int rc, bool hasCouple, string openway)
        {
            CalcLouverWindowCount(LeftLeafs, lc);
            CalcLouverWindowCount(RightLeafs, rc);
            CalcCoupleCount(Couples, hasCouple, lc, rc);

            if (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 7)
            {
                // When cc_vipCustomer is 7, a one-sided layout has no fake mullion and a two-sided
                // one keeps exactly one. Any other count is replaced by a single TZ21 bar, while
                // an existing single bar is kept whatever its type.
                if (lc * rc == 0)
                {
                    FakeMullions.Clear();
                }
                else
                {
                    if (FakeMullions.Count != 1)
                    {
                        FakeMullions.Clear();
                        FakeMullions.Add(new Bar(BarType.TZ21));
                    }
                }
            }

            SetLouverLeafOpenWay(openway);
            // The frame is notified before the re-grow below.
            if (DockingFrame != null)
            {
                DockingFrame.OnComponentChanged();
            }
            GrowToContainer();
        }

        /// <summary>
        /// Reads the first left leaf when there is one, otherwise the first right leaf; with no
        /// leaves the result is false. At and Ab are the values SetLouverLeafOpenWay gives for any
        /// open way other than 内开.
        /// </summary>
        public bool IsOutterOpen
        {
            get
            {
                if (LeftLeafs.Any()) return LeftLeafs[0].LeafOpenWay == LeafOpenWay.At;
                return RightLeafs.Any() && RightLeafs[0].LeafOpenWay == LeafOpenWay.Ab;
            }
        }

        private void SetLouverLeafOpenWay(string openway)
        {
            // Only the exact string 内开 selects Bt and Bb. Every other string, including 外开,
            // selects At and Ab for all leaves.
            var isinner = openway == "内开";
            for (int i = 0; i < LeftLeafs.Count; i++)
            {
                LeftLeafs[i].LeafOpenWay = isinner ? LeafOpenWay.Bt : LeafOpenWay.At;
                // Only the two leaves nearest the meeting point keep a handle: the last two left
                // leaves and the first two right leaves. This overwrites the alternation set by
                // SetLouverLeafHandle, so the two must run in that order.
                LeftLeafs[i].HideHandle = !((LeftLeafs.Count - 1 - i) / 2 == 0);
            }
            // Each index is set independently, so walking the right leaves backwards gives the
            // same result as walking forward.
            for (int i = RightLeafs.Count - 1; i >= 0; i--)
            {
                RightLeafs[i].LeafOpenWay = isinner ? LeafOpenWay.Bb : LeafOpenWay.Ab;
                RightLeafs[i].HideHandle = !(i / 2 == 0);
            }
        }

        /// <summary>
        /// With isExist false, all couples are removed. Otherwise each side with two or more leaves
        /// needs one couple per neighbouring pair, so lc = 3 and rc = 1 need 2 + 0 = 2. Extra
        /// couples are cut from the end, and missing ones are appended as ZR40 bars with this
        /// object's colour and layer. Existing couples and their profiles therefore stay at the
        /// front.
        /// </summary>
        private void CalcCoupleCount(List<Bar> couples, bool isExist, int lc, int rc)
        {
            if (!isExist)
            {
                couples.Clear();
                return;
            }
            var cc = 0;
            if (lc >= 2) cc += (lc - 1);
            if (rc >= 2) cc += (rc - 1);
            if (couples.Count > cc)
            {
                couples.RemoveRange(cc, couples.Count - cc);
                return;
            }
            if (couples.Count < cc)
            {
                var c = cc - couples.Count;
                for (int i = 0; i < c; i++)
                {
                    couples.Add(new Bar(BarType.ZR40) { Color = Color, Layer = Layer });
                }
            }

        }

        /// <summary>
        /// Trims leaves from the end, or appends new butt-joined leaves that copy this object's
        /// colour, docking frame and layer. It then re-sorts and resets handles on both sides, not
        /// only the list passed in, so each call leaves both groups ordered by P1.X.
        /// </summary>
        private void CalcLouverWindowCount(List<LouverWindow> leafs, int count)
        {
            if (leafs.Count > count)
            {
                leafs.RemoveRange(count, leafs.Count - count);
            }
            else if (leafs.Count < count)
            {
                var c = count - leafs.Count;
                for (int i = 0; i < c; i++)
                {
                    leafs.Add(new LouverWindow()
                    {
                        Color = Color,
                        BarJoinType = BarJoinType.Butt,
                        DockingFrame = DockingFrame,
                        Layer = Layer
                    });
                }
            }
            SetLouverLeafHandle(LeftLeafs, true);
            SetLouverLeafHandle(RightLeafs, false);
        }

        /// <summary>
        /// Writes each leaf bar's FormulaString, a text expression for its cut length. Horizontal
        /// bars share one divided-span formula when both side container bars are known. Vertical
        /// bars use the container top and bottom bars. Either kind falls back to a plain number
        /// from the leaf's own bars. It reads leaf geometry, so it runs at the end of
        /// CalcLouverLeafSize.
        /// </summary>
        private void LeafBarFormulaString()
        {
            LouverWindows.ForEach(leaf =>
            {
                leaf.Bars.ForEach(bar =>
                {
                    if (bar.Position == BarPosition.Top || bar.Position == BarPosition.Bottom)
                    {
                        var o = "";
                        // For Overlap joins, and for the bottom bar of Slide joins, the suffix o
                        // subtracts both stile widths and adds how far each stile inserts into
                        // this bar. A stile with the same profile as the bar uses that profile's
                        // self_insert_len instead of a lookup.
                        if (leaf.BarJoinType == BarJoinType.Overlap || (leaf.BarJoinType == BarJoinType.Slide && bar.Position == BarPosition.Bottom))
                        {
                            var refBar = bar.Position == BarPosition.Top ? leaf.TopBar : leaf.BottomBar;
                            var a = leaf.LeftBar.ProfileData == refBar.ProfileData
                               ? leaf.LeftBar.ProfileData.self_insert_len
                               : leaf.LeftBar.QueryInsertLength(refBar.ProfileData);
                            var b = leaf.RightBar.ProfileData == refBar.ProfileData
                               ? leaf.RightBar.ProfileData.self_insert_len
                               : leaf.RightBar.QueryInsertLength(refBar.ProfileData);
                            // The format "+0.##;-0.##" prints a sign on every term, so 50 becomes
                            // "+50" and -50 becomes "-50". The four terms then join directly, e.g.
                            // "-50-50+8+8".
                            o = string.Format("{0}{1}{2}{3}", (-leaf.LeftBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), (-leaf.RightBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), a.ToString("+0.##;-0.##"), b.ToString("+0.##;-0.##"));
                        }
                        if (ContainerLeftBar != null && ContainerRightBar != null)
                        {
                            // A mullion counts only the part from its centre X to its facing edge,
                            // while a frame bar counts its full profile width. Example: a mullion
                            // at X = 1000 with RightA = 1030 gives 30.
                            var leftWidth = ContainerLeftBar is Mullion ? ContainerLeftBar.RightA - ContainerLeftBar.X : ContainerLeftBar.ProfileData.ProfileWidth;
                            var rightWidth = ContainerRightBar is Mullion ? ContainerRightBar.X - ContainerRightBar.LeftA : ContainerRightBar.ProfileData.ProfileWidth;
                            // The clear gap plus both widths gives the span out to the frame bars'
                            // outer faces or the mullion centres. The formula then takes those
                            // widths off again as separate terms.
                            var leftrightGap = ContainerRightBar.LeftA - ContainerLeftBar.RightA;
                            var totalLen = leftrightGap + rightWidth + leftWidth;
                            // The inserts come from the outermost stiles: the first leaf's left
                            // bar and the last leaf's right bar. Each is printed only when its
                            // side has leaves.
                            var leftInsertLen = ContainerLeftBar.QueryInsertLength(LouverLeafs[0].LeftBar.ProfileData);
                            var rightInsertLen = ContainerRightBar.QueryInsertLength(LouverLeafs[LouverLeafs.Count - 1].RightBar.ProfileData);
                            string coupleStr = string.Empty;

                            if (Couples.Any())
                            {
                                // Couples are grouped by profile width. One group prints as
                                // "-40*2" and several as "-(40*1+50*2)".
                                var gps = Couples.GroupBy(x => x.ProfileData.ProfileWidth);
                                if (gps.Count() == 1)
                                {
                                    coupleStr = string.Format("-{0}*{1}", Couples[0].ProfileData.ProfileWidth, Couples.Count);
                                }
                                else
                                {
                                    coupleStr = "-(";
                                    gps.ForEach(g =>
                                    {
                                        coupleStr += string.Format("{0}*{1}+", g.Key, g.Count());
                                    });
                                    coupleStr = coupleStr.TrimEnd('+');
                                    coupleStr += ")";
                                }
                            }
                            string overlapStr = string.Empty;
                            // Each side loses one overlap per joint between its leaves, using the
                            // magnitude of its first leaf's right stile OverlapD for the whole
                            // side. Example: 3 left leaves with OverlapD 20 give "-20*2". The
                            // right side's term is appended with no separator.
                            if (LeftLeafs.Count > 1)
                            {
                                var overlapD = -Math.Abs(LeftLeafs[0].RightBar.ProfileData.OverlapD);
                                overlapStr = overlapD.ToString("+0.##;-0.##") + "*" + (LeftLeafs.Count - 1);
                            }
                            if (RightLeafs.Count > 1)
                            {
                                var overlapD = -Math.Abs(RightLeafs[0].RightBar.ProfileData.OverlapD);
                                overlapStr = overlapStr + overlapD.ToString("+0.##;-0.##") + "*" + (RightLeafs.Count - 1);
                            }
                            // Top and bottom bars share one formula: (span - left - right +
                            // inserts - fake mullion - couples - overlaps)/leaf count. The overlap
                            // term {8} comes before the divisor {7}. Example:
                            // "(2100-50-50+10+10-50-40*2-20*2)/4" for 3 left and 1 right leaf. The
                            // sign format puts + or - on each term, so they can be joined with no
                            // separators.
                            bar.FormulaString = string.Format("({0}-{1}-{2}{3}{4}{5}{6}{8})/{7}", totalLen.ToString("0.##"), leftWidth.ToString("0.##"), rightWidth.ToString("0.##"), (LeftLeafs.Count > 0 ? leftInsertLen.ToString("+0.##;-0.##") : ""), (RightLeafs.Count > 0 ? rightInsertLen.ToString("+0.##;-0.##") : ""), (FakeMullions.Any() ? -FakeMullions[0].ProfileData.ProfileWidth : 0).ToString("+0.##;-0.##"), coupleStr, LouverLeafs.Count, overlapStr);
                            // With an overlap suffix, the shared formula is bracketed and o
                            // follows it, e.g. "[(...)/4]-50-50+8+8".
                            if (!string.IsNullOrEmpty(o)) bar.FormulaString = string.Format("[{0}]{1}", bar.FormulaString, o);
                        }
                        else
                        {
                            // Without both side container bars, the formula is a number from the
                            // leaf's own stile edges plus any overlap suffix.
                            bar.FormulaString = (leaf.LeftBar.TopA - leaf.RightBar.BottomA).ToString("0.##") + o;
                        }
                    }

                    if (bar.Position == BarPosition.Right || bar.Position == BarPosition.Left)
                    {
                        var o = "";
                        // OverlapV is the vertical counterpart: the suffix removes both rail
                        // widths and adds the rails' insert depth into this stile.
                        if (leaf.BarJoinType == BarJoinType.OverlapV)
                        {
                            var refBar = bar.Position == BarPosition.Left ? leaf.LeftBar : leaf.RightBar;
                            var a = leaf.TopBar.ProfileData == refBar.ProfileData
                               ? leaf.TopBar.ProfileData.self_insert_len
                               : leaf.TopBar.QueryInsertLengthV(refBar.ProfileData);
                            var b = leaf.BottomBar.ProfileData == refBar.ProfileData
                               ? leaf.BottomBar.ProfileData.self_insert_len
                               : leaf.BottomBar.QueryInsertLengthV(refBar.ProfileData);
                            o = string.Format("{0}{1}{2}{3}", (-leaf.BottomBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), (-leaf.TopBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), b.ToString("+0.##;-0.##"), a.ToString("+0.##;-0.##"));
                        }

                        if (ContainerBottomBar != null && ContainerTopBar != null)
                        {
                            // The bottom bar uses its VirtualWidth when that is set and its
                            // profile width otherwise. A mullion again counts only the part from
                            // its centre to its facing edge.
                            var bottomWidth = ContainerBottomBar is Mullion ? ContainerBottomBar.TopA - ContainerBottomBar.Y : ContainerBottomBar.VirtualWidth ?? ContainerBottomBar.ProfileData.ProfileWidth;
                            var topWidth = ContainerTopBar is Mullion ? ContainerTopBar.Y - ContainerTopBar.BottomA : ContainerTopBar.ProfileData.ProfileWidth;
                            var topbottomGap = ContainerTopBar.BottomA - ContainerBottomBar.TopA;
                            var totalLen = topbottomGap + topWidth + bottomWidth;
                            // Vertical bars span the full height, so this formula has no divisor.
                            // Its two insert lengths are those of the leaf's rails into the
                            // container bars.
                            bar.FormulaString = string.Format("{0}-{1}-{2}{3}{4}{5}", totalLen.ToString("0.##"), bottomWidth.ToString("0.##"), topWidth.ToString("0.##"), ContainerBottomBar.QueryInsertLengthV(leaf.BottomBar.ProfileData).ToString("+0.##;-0.##"), ContainerTopBar.QueryInsertLengthV(leaf.TopBar.ProfileData).ToString("+0.##;-0.##"), o);
                        }
                        else
                        {
                            bar.FormulaString = (leaf.TopBar.TopA - leaf.BottomBar.BottomA).ToString("0.##") + o;
                        }
                    }

                    // A non-zero remnant is added once per end; e.g. a remnant of 1.5 appends
                    // "+1.5*2".
                    if (Math.Abs(bar.ProfileData.remnant) > 0)
                    {
                        bar.FormulaString += string.Format("{0}*2", bar.ProfileData.remnant.ToString("+0.##;-0.##"));
                    }

                });
            });
        }

        /// <summary>
        /// Lays out leaves, couples and fake mullions left to right in both the nominal and the
        /// actual rectangle. Free leaves share what is left after couples, fake mullions and fixed
        /// widths, and the actual width also loses every overlap. Example: ActualWidth 2000, 3 left
        /// and 1 right leaf, two 40 couples, one 50 fake mullion, OverlapD 20 and no fixed widths
        /// give (2000 - 40 - 80 - 50) / 4 = 457.5 per leaf.
        /// </summary>
        private void CalcLouverLeafSize()
        {
            // Overlap joints are counted per side, Count - 1 each, and only for sides with two or
            // more leaves.
            double overlapLen = 0;
            if (LeftLeafs.Count > 1)
            {
                overlapLen += Math.Abs(LeftLeafs[0].RightBar.ProfileData.OverlapD) * (LeftLeafs.Count - 1);
            }
            if (RightLeafs.Count > 1)
            {
                overlapLen += Math.Abs(RightLeafs[0].RightBar.ProfileData.OverlapD) * (RightLeafs.Count - 1);
            }

            // The list is indexed in LouverWindows order, left leaves then right. When its length
            // differs from the leaf count, every fixed width is dropped and all leaves go back to
            // sharing the span.
            if (_fixedLeafSize == null || _fixedLeafSize.Count == 0 || _fixedLeafSize.Count != LouverWindows.Count)
            {
                _fixedLeafSize = new List<double>();
                LouverWindows.ForEach(o => _fixedLeafSize.Add(0));
            }

            if (FakeMullions == null)
            {
                FakeMullions = new List<Bar>();
            }

            // Fixed widths are taken from the total before it is divided by the number of free
            // leaves. EditDim refuses to fix the last free leaf, which keeps that divisor above
            // zero along that path.
            var fixedLeafWidth = _fixedLeafSize.Sum();
            var fixedLeafCount = _fixedLeafSize.Count(d => d > 0);

            double unitLen = (TotalWidth - Couples.Sum(x => x.ProfileData.ProfileWidth) - FakeMullions.Sum(f => f.ProfileData.ProfileWidth) - fixedLeafWidth) / (LouverWindows.Count - fixedLeafCount);
            double unitLenA = (ActualWidth - overlapLen - Couples.Sum(x => x.ProfileData.ProfileWidth) - FakeMullions.Sum(f => f.ProfileData.ProfileWidth) - fixedLeafWidth) / (LouverWindows.Count - fixedLeafCount);
            // Two cursors walk the nominal and actual rows from their left edges, and each placed
            // part moves them past itself.
            UnitPoint lp = m_p1, lpa = m_p1A;
            int coupleIdx = 0;
            LouverWindow curLeaf = null;
            // The delegate is created once and reused for every left leaf. It reads the loop
            // variable i when invoked, so it lays out LeftLeafs[i] for the current i. The couple
            // index and the cursors are shared with the right-side loop.
            Action a = null;
            for (int i = 0; i < LeftLeafs.Count; i++)
            {
                var w = LeftLeafs[i];
                w.ApplyHandleHeightRuleAfterDoAction(a ?? (a = () =>
                            {
                                curLeaf = LeftLeafs[i];
                                curLeaf.P1 = lp;
                                curLeaf.P1A = lpa;

                                var curIdx = LouverWindows.IndexOf(curLeaf);
                                // A fixed width replaces both the nominal and the actual share, so
                                // a fixed leaf has the same width in both rows.
                                var unitLeafWidth = _fixedLeafSize[curIdx] > 0 ? _fixedLeafSize[curIdx] : unitLen;
                                var unitLeafWidthA = _fixedLeafSize[curIdx] > 0 ? _fixedLeafSize[curIdx] : unitLenA;

                                // Each leaf runs from the cursor height to the top of its row.
                                curLeaf.P2 = new UnitPoint(curLeaf.P1.X + unitLeafWidth, m_p2.Y);
                                curLeaf.P2A = new UnitPoint(curLeaf.P1A.X + unitLeafWidthA, m_p2A.Y);

                                curLeaf.ReCorrectSelfBars();

                                lp = new UnitPoint(curLeaf.P2.X, curLeaf.P1.Y);
                                lpa = new UnitPoint(curLeaf.P2A.X, curLeaf.P1A.Y);

                                // A couple follows every left leaf except the last and is centred
                                // on the gap. Its axis sits half a width past the leaf edge, and
                                // the cursor then moves a full width. Example: a leaf edge at 500
                                // and a couple width of 40 put the couple at 520 and the next leaf
                                // at 540.
                                if (i < LeftLeafs.Count - 1 && Couples.Any())
                                {
                                    var fmWidthCp = Couples[coupleIdx].ProfileData.ProfileWidth;
                                    Couples[coupleIdx].P1 = new UnitPoint(lp.X + fmWidthCp / 2, curLeaf.P1.Y);
                                    Couples[coupleIdx].P1A = new UnitPoint(lpa.X + fmWidthCp / 2, curLeaf.P1A.Y);
                                    Couples[coupleIdx].P2 = new UnitPoint(lp.X + fmWidthCp / 2, curLeaf.P2.Y);
                                    Couples[coupleIdx].P2A = new UnitPoint(lpa.X + fmWidthCp / 2, curLeaf.P2A.Y);

                                    lp = new UnitPoint(lp.X + fmWidthCp, curLeaf.P1.Y);
                                    lpa = new UnitPoint(lpa.X + fmWidthCp, curLeaf.P1A.Y);
                                    coupleIdx += 1;
                                }
                            }));

            }

            // Fake mullions sit between the last left leaf and the first right leaf. Each is
            // centred half its width past the cursor and runs the full height of both rows.
            FakeMullions.ForEach(fm =>
            {
                var w = fm.ProfileData.ProfileWidth;
                fm.P1 = new UnitPoint(lp.X + w / 2, m_p1.Y);
                fm.P1A = new UnitPoint(lpa.X + w / 2, m_p1A.Y);
                fm.P2 = new UnitPoint(lp.X + w / 2, m_p2.Y);
                fm.P2A = new UnitPoint(lpa.X + w / 2, m_p2A.Y);
                lp = new UnitPoint(lp.X + w, m_p1.Y);
                lpa = new UnitPoint(lpa.X + w, m_p1A.Y);
            });

            // The same layout for the right leaves, continuing from the cursors and the couple
            // index left by the left side and the fake mullions.
            Action b = null;
            for (int i = 0; i < RightLeafs.Count; i++)
            {
                var w = RightLeafs[i];
                w.ApplyHandleHeightRuleAfterDoAction(b ?? (b = () =>
                {
                    curLeaf = RightLeafs[i];

                    curLeaf.P1 = lp;
                    curLeaf.P1A = lpa;

                    var curIdx = LouverWindows.IndexOf(curLeaf);
                    // Unlike the left loop, the right loop checks the index against the list
                    // length before it reads a fixed width.
                    var unitLeafWidth = curIdx < _fixedLeafSize.Count && _fixedLeafSize[curIdx] > 0 ? _fixedLeafSize[curIdx] : unitLen;
                    var unitLeafWidthA = curIdx < _fixedLeafSize.Count && _fixedLeafSize[curIdx] > 0 ? _fixedLeafSize[curIdx] : unitLenA;

                    curLeaf.P2 = new UnitPoint(curLeaf.P1.X + unitLeafWidth, m_p2.Y);
                    curLeaf.P2A = new UnitPoint(curLeaf.P1A.X + unitLeafWidthA, m_p2A.Y);

                    curLeaf.ReCorrectSelfBars();

                    lp = new UnitPoint(curLeaf.P2.X, curLeaf.P1.Y);
                    lpa = new UnitPoint(curLeaf.P2A.X, curLeaf.P1A.Y);

                    if (i < RightLeafs.Count - 1 && Couples.Any())
                    {
                        var fmWidthCp = Couples[coupleIdx].ProfileData.ProfileWidth;
                        Couples[coupleIdx].P1 = new UnitPoint(lp.X + fmWidthCp / 2, curLeaf.P1.Y);
                        Couples[coupleIdx].P1A = new UnitPoint(lpa.X + fmWidthCp / 2, curLeaf.P1A.Y);
                        Couples[coupleIdx].P2 = new UnitPoint(lp.X + fmWidthCp / 2, curLeaf.P2.Y);
                        Couples[coupleIdx].P2A = new UnitPoint(lpa.X + fmWidthCp / 2, curLeaf.P2A.Y);

                        lp = new UnitPoint(lp.X + fmWidthCp, curLeaf.P1.Y);
                        lpa = new UnitPoint(lpa.X + fmWidthCp, curLeaf.P1A.Y);
                        coupleIdx += 1;
                    }
                }));

            }
            // Formulas read the leaf bars' new positions, so they are rebuilt only after all parts
            // are placed.
            LeafBarFormulaString();
        }


        /// <summary>
        /// Opens the width editor for the leaf whose dimension label contains the clicked point,
        /// using the hotspots from the last DrawLeafDim. A width of 0 returns the leaf to an even
        /// share. Any other width fixes the leaf and re-lays all leaves.
        /// </summary>
        public void EditDim(ICanvas canvas, UnitPoint point)
        {
            var ps = canvas.ToScreen(point);
            var item = _dimHotspots.FirstOrDefault(kv => kv.Key.Contains(ps));
            if (item.Value != null)
            {
                var idx = LouverWindows.IndexOf(item.Value);
                var fw = _fixedLeafSize[idx];
                using (var editor = new FoldLouverLeafWidthPropertyEditor(item.Value))
                {
                    editor.OnFixedWidthDetermined += width =>
                    {
                       // The largest allowed width is the actual span from the first leaf's left
                       // edge to the last leaf's right edge, less the widths fixed on other
                       // leaves. Example: a span of 2000 with 600 fixed elsewhere allows at most
                       // 1400.
                       var maxWidth = LouverWindows[LouverWindows.Count -1].P2A.X - LouverWindows[0].P1A.X - (_fixedLeafSize.Sum() - _fixedLeafSize[idx]);
                       if (width > maxWidth)
                       {
                           XtraMessageBox.Show("超过最大可折叠宽度：" + maxWidth.ToString("0.##"), Program.Vendor);
                           return;
                       }
                       // Fixing the only leaf that is still free would leave no leaf to take the
                       // rest of the span, so it is refused. Changing an already fixed leaf or
                       // clearing one is allowed. Example: with 4 leaves and 3 of them fixed, the
                       // fourth cannot be fixed.
                       if (_fixedLeafSize.Count(d => d > 0) == _fixedLeafSize.Count - 1 && _fixedLeafSize[idx].IsEqual(0) && !width.IsEqual(0))
                        {
                            XtraMessageBox.Show("不能固定该折叠扇", Program.Vendor);
                            return;
                        }

                        // The new width is stored before the re-layout. Each leaf's shutter is
                        // re-grown afterwards because the leaf sizes have changed.
                        _fixedLeafSize[idx] = width;
                        CalcLouverLeafSize();
                        LouverWindows.ForEach(lf => lf.Shutter.GrowToContainer());

                    };
                    // The handler runs while the modal dialog is open, before the editor is
                    // disposed.
                    editor.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Sorts one side by P1.X and sets each leaf's dimension type, handle visibility and handle
        /// direction. Left handles alternate leftward from the meeting point: with 3 left leaves,
        /// indexes 2 and 0 show and index 1 hides. Right handles alternate from index 0, which
        /// shows. Only the first right leaf aligns its handle left; all others align right.
        /// </summary>
        private void SetLouverLeafHandle(List<LouverWindow> leafs, bool isLeft)
        {
            if (isLeft)
            {
                // Both sides are ordered left to right, as the layout places them, so the meeting
                // point is the last left leaf and the first right leaf. Handles then alternate
                // outward from it.
                leafs.Sort((l1, l2) => l1.P1.X < l2.P1.X ? -1 : 1);
            }
            else
            {
                leafs.Sort((l1, l2) => l1.P1.X < l2.P1.X ? -1 : 1);
            }

            var hide = false;
            for (int i = 0; i < leafs.Count; i++)
            {
                leafs[i].DimType = leafs[i].DefaultDimType;
                leafs[i].HideHandle = isLeft ? (leafs.Count - 1 - i) % 2 != 0 : hide;
                leafs[i].HandleDirection = i == 0 && !isLeft ? HandleAlignment.Align_left : HandleAlignment.Align_right;
                hide = !hide;
            }
        }

        public override String Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// Builds the default unit: 3 left leaves and 1 right leaf, one TZ7 fake mullion, couples
        /// when the user parameter cc_foldLeafWithCouple is set, the 外开 open way and the left side
        /// active. ActiveSide is set after the leaves exist so SetActiveWindow finds them. The unit
        /// is grown only when a frame is found at the point.
        /// </summary>
        public override void InitializeFromModel(ICanvas canvas,
           UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            LeftLeafs = new List<LouverWindow>();
            RightLeafs = new List<LouverWindow>();
            Couples = new List<Bar>();
            FakeMullions = new List<Bar>() { new Bar(BarType.TZ7) };

            Width = layer.Width;
            Color = layer.Color;
            Selected = true;

            CalcLouverWindowCount(LeftLeafs, 3);
            CalcLouverWindowCount(RightLeafs, 1);
            CalcCoupleCount(Couples, Program.CurrentUserEntity.Parameters.cc_foldLeafWithCouple, 3, 1);
            SetLouverLeafOpenWay("外开");
            ActiveSide = ActiveSide.Left;

            Frame frame = Frame.FindFrame(canvas, layer, point);
            if (frame != null)
            {
                GrowFromAnyPoint(frame, point);
            }
        }

        public override IDrawObject Clone()
        {
            FoldLouverLeaf clonedDraw = new FoldLouverLeaf();
            return clonedDraw;
        }

        /// <summary>
        /// Unit rectangle whose Y is the top edge m_p2.Y, with positive width and height. This is
        /// the form passed to ScreenUtils.ToScreen for hit tests and bounds.
        /// </summary>
        private RectangleF _GetUnitRect()
        {
            var x = (float)m_p1.X;
            var y = (float)m_p2.Y;
            var w = (float)(m_p2.X - m_p1.X);
            var h = (float)(m_p2.Y - m_p1.Y);
            RectangleF r = new RectangleF(x, y, w, h);
            return r;
        }

        /// <summary>
        /// Each leaf's PointInObject is called on every hit test, but the result comes only from
        /// this unit's own rectangle.
        /// </summary>
        public override bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            RectangleF unitrect = _GetUnitRect();
            RectangleF rect = ScreenUtils.ToScreen(canvas, unitrect);
            var result = rect.Contains(canvas.ToScreen(point));

            LouverWindows.ForEach(lf =>
            {
                lf.PointInObject(canvas, point);
            });

            return result;
        }

        public override bool ObjectInRectangle(ICanvas canvas, System.Drawing.RectangleF rect, bool anyPoint)
        {
            // With anyPoint, the unit is hit when the converted rectangle overlaps its bounds at
            // all; otherwise rect must contain the whole bounds.
            if (anyPoint) return rect.ToScreen(canvas).IntersectsWith(GetBoundingRect(canvas));

            return rect.Contains(GetBoundingRect(canvas));
        }

        public override System.Drawing.RectangleF GetBoundingRect(ICanvas canvas)
        {
            return ScreenUtils.ToScreen(canvas, _GetUnitRect());
        }

        /// <summary>
        /// Draws leaves, then couples, then fake mullions, each taking this unit's selection state.
        /// When couples exist, leaves other than the two at the meeting point are drawn with their
        /// handle hidden. The flag is restored afterwards, because their handles are drawn on the
        /// couples below.
        /// </summary>
        public override void Draw(ICanvas canvas, System.Drawing.RectangleF unitrect)
        {
            LouverWindows.ForEach(lf =>
            {
                var h = lf.HideHandle;
                if (lf != LeftLeafs.LastOrDefault() && lf != RightLeafs.FirstOrDefault() && Couples.Any())
                {
                    lf.HideHandle = true;
                }
                lf.Selected = Selected;
                lf.Draw(canvas, unitrect);
                lf.HideHandle = h;
            });

            Couples.ForEach(c =>
            {
                c.Selected = Selected;
                c.Draw(canvas, unitrect);
            });

            FakeMullions.ForEach(fm =>
            {
                fm.Selected = Selected;
                fm.Draw(canvas, unitrect);
            });

            // A visible handle on a left leaf other than the last is drawn on the nearest couple
            // to its right. A visible handle on a right leaf other than the first is drawn on the
            // nearest couple to its left. The height is the leaf's handle height to ground plus
            // its wall offset. Example: a left leaf ending at 500, with couples at 520 and 1040,
            // gets its handle at 520.
            if (Couples.Any())
            {
                var couples = Couples.OrderBy(x => x.P1.X).ToList();

                Bar leftHBar = null, rightHBar = null;
                for (int i = 0; i < LeftLeafs.Count - 1; i++)
                {
                    if (LeftLeafs[i].HideHandle == false)
                    {
                        leftHBar = couples.FirstOrDefault(x => x.P1.X > LeftLeafs[i].P2.X);
                        if (leftHBar != null) DrawUtils.DrawHandle(canvas, new UnitPoint(leftHBar.P1.X, LeftLeafs[i].HandleHeightToGround + LeftLeafs[i].HandleHeightIncludeWallOffset), false, leftHBar.ProfileData.ProfileWidth);
                    }
                }

                for (int i = RightLeafs.Count - 1; i > 0; i--)
                {
                    if (RightLeafs[i].HideHandle == false)
                    {
                        rightHBar = couples.LastOrDefault(x => x.P1.X < RightLeafs[i].P2.X);
                        if (rightHBar != null) DrawUtils.DrawHandle(canvas, new UnitPoint(rightHBar.P1.X, RightLeafs[i].HandleHeightToGround + RightLeafs[i].HandleHeightIncludeWallOffset), true, rightHBar.ProfileData.ProfileWidth);
                    }
                }
            }
        }

        /// <summary>
        /// Leaf dimensions come first; DrawLeafDim then adds the editable width labels.
        /// </summary>
        public void DrawDim(ICanvas canvas, Font font)
        {
            LouverWindows.ForEach(lf => lf.DrawDim(canvas, font));
            DrawLeafDim(canvas, font);
        }

        /// <summary>
        /// Only the last left leaf and the first right leaf get an editable width label, drawn
        /// along their bottom edge. The width shown is ActualWidth unless that is NaN, in which
        /// case TotalWidth is shown. When printing, no labels are drawn and the hotspots keep their
        /// previous contents.
        /// </summary>
        private void DrawLeafDim(ICanvas canvas, Font font)
        {
            if (IsPrint) return;
            _dimHotspots.Clear();
            var dims = new List<LouverWindow>();
            if (LeftLeafs.Count > 0) dims.Add(LeftLeafs[LeftLeafs.Count - 1]);
            if (RightLeafs.Count > 0) dims.Add(RightLeafs[0]);
            dims.ForEach(lf =>
            {
                var w = double.IsNaN(lf.ActualWidth) ? lf.TotalWidth : lf.ActualWidth;
                RectangleF r;
                DrawUtils.DrawDim(canvas, Color.Black, w.ToString("0.#"), new UnitPoint(lf.P1.X, lf.P1.Y), new UnitPoint(lf.P2.X, lf.P1.Y), -1, font, out r, false);
                _dimHotspots[r] = lf;
            });
        }

        /// <summary>
        /// Returns an empty string until all four container bars are known. A selected bead bar
        /// takes precedence: the last leaf with a selected bead bar supplies the whole text.
        /// Otherwise the selected leaf bar, or the first leaf's left stile, is described along with
        /// its insert length into the container bar it meets.
        /// </summary>
        public override string GetInfoAsString()
        {
            if (ContainerLeftBar == null || ContainerRightBar == null || ContainerTopBar == null || ContainerBottomBar == null)
            {
                return string.Empty;
            }

            var info = "";
            var bars = new List<Bar>();
            LouverWindows.ForEach(lf =>
            {
                bars.AddRange(lf.Bars);
                if (lf.HasBead && lf.DockingBead != null)
                {
                    bars.AddRange(lf.DockingBead.Bars);
                    if (lf.DockingBead.SelectedBar != null)
                    {
                        info = lf.DockingBead.GetInfoAsString();
                    }
                }
            });

            if (!string.IsNullOrEmpty(info))
            {
                return info;
            }

            var selBar = bars.FirstOrDefault(b => b.Selected);
            if (selBar == null)
            {
                selBar = LouverWindows[0].LeftBar;
            }

            if (selBar.Position == BarPosition.Top)
            {
                const string inf = "搭接量：{0}mm";
                var ink = ContainerTopBar.QueryInsertLengthV(selBar.ProfileData);
                info = string.Format(inf, ink.ToString("0.##"));
            }
            if (selBar.Position == BarPosition.Bottom)
            {
                const string inf = "搭接量：{0}mm";
                var ink = ContainerBottomBar.QueryInsertLengthV(selBar.ProfileData);
                info = string.Format(inf, ink.ToString("0.##"));
            }
            // Side stiles report an insert length only when they lie on the unit's outer edge,
            // against the container's left or right bar.
            if (selBar.Position == BarPosition.Left && selBar.Left.IsEqual(P1.X))
            {
                const string inf = "搭接量：{0}mm";
                var ink = ContainerLeftBar.QueryInsertLength(selBar.ProfileData);
                info = string.Format(inf, ink.ToString("0.##"));
            }
            if (selBar.Position == BarPosition.Right && selBar.Right.IsEqual(P2.X))
            {
                const string inf = "搭接量：{0}mm";
                var ink = ContainerRightBar.QueryInsertLength(selBar.ProfileData);
                info = string.Format(inf, ink.ToString("0.##"));
            }

            return string.Format("折叠护栏扇@起点 {0} 实际高宽：{1} X {2} 材料：{3}/{4} 宽：{5}mm 纱扇插入量：{6}mm {7}", 
                                    m_p1.PosAsString(), 
                                    ActualHeight.ToString("0.##"), 
                                    ActualWidth.ToString("0.##"), 
                                    selBar.ProfileData.name,
                                    selBar.ProfileData.code, 
                                    selBar.ProfileData.ProfileWidth, 
                                    selBar.GlassInsertLenFloat.ToString("0.##"),
                                    info);
        }

        /// <summary>
        /// Setting the component type also sets it on every leaf.
        /// </summary>
        [ProtoMember(14)]
        public override ComponentType ComponentType
        {
            get
            {
                return base.ComponentType;
            }
            set
            {
                base.ComponentType = value;
                if (LouverWindows != null && LouverWindows.Any())
                {
                    LouverWindows.ForEach(lf =>
                    {
                        lf.ComponentType = value;
                    });
                }
            }
        }

        /// <summary>
        /// Returns only the leaves; couples and fake mullions are not included.
        /// </summary>
        public override List<IDrawObject> GetComponets()
        {
            var leafs = new List<IDrawObject>();
            if (LouverWindows.Any())
            {
                leafs.AddRange(LouverWindows);
            }
            return leafs;
        }

        /// <summary>
        /// Taken from the first leaf; First() throws when there are no leaves, and IsInner below
        /// does the same.
        /// </summary>
        public bool IsOut
        {
            get
            {
                return LouverWindows.First().IsOut;
            }
        }

        public bool IsInner
        {
            get
            {
                return LouverWindows.First().IsInner;
            }
        }

        public bool IsMove
        {
            get { return false; }
        }

        /// <summary>
        /// Setting the frame also sets it on every current leaf. Leaves added later by
        /// CalcLouverWindowCount copy it when they are created.
        /// </summary>
        private Frame _dockingFrame;
        public Frame DockingFrame
        {
            get { return _dockingFrame; }
            set
            {
                _dockingFrame = value;
                if (LouverWindows != null)
                {
                    LouverWindows.ForEach(lf => lf.DockingFrame = value);
                }
            }
        }

        [ProtoMember(12)]
        public override String DockingFrameId { get; set; }

        [ProtoMember(13)]
        public override String ContainerId { get; set; }

        public override UnitPoint GrowPoint
        {
            get
            {
                return HitUtil.CenterPointFrom2Points(m_p1, m_p2);
            }
        }

        /// <summary>
        /// Attaches the unit to the closed area of frame around p. Each side that is found gives a
        /// nominal edge and an actual edge moved outward by the insert length of the facing leaf
        /// bar. Example: a left bar with RightA 1030 and an insert of 8 gives x1a = 1022. The unit
        /// is then registered on all four bars and laid out, and each leaf's shutter is grown.
        /// </summary>
        public override void GrowFromAnyPoint(Frame frame, UnitPoint p)
        {
            DockingFrame = frame;

            double x1 = 0, y1 = 0, x1a = 0, y1a = 0;
            double x2 = 0, y2 = 0, x2a = 0, y2a = 0;
            IContainer cont = frame.FindClosedFromAnyPoint(p, null, this, null);
            if (cont.Bottom != null)
            {
                IBar bar = cont.Bottom;
                y1 = bar.Top;
                // The actual bottom edge uses the first leaf's bottom rail, and the actual top
                // edge uses its top rail, for the whole unit.
                y1a = bar.TopA - bar.QueryInsertLengthV(LouverWindows.First().BottomBar.ProfileData);
                ContainerBottomBar = bar;
            }
            if (cont.Left != null)
            {
                IBar bar = cont.Left;
                x1 = bar.Right;
                // With no left leaves, the actual left edge stays at the bar's RightA; the right
                // side below likewise stays at LeftA when there are no right leaves.
                x1a = LeftLeafs.Any() ? bar.RightA - bar.QueryInsertLength(LeftLeafs.First().LeftBar.ProfileData) : bar.RightA;
                ContainerLeftBar = bar;
            }
            if (cont.Top != null)
            {
                IBar bar = cont.Top;
                y2 = bar.Bottom;
                y2a = bar.BottomA + bar.QueryInsertLengthV(LouverWindows.First().TopBar.ProfileData);
                ContainerTopBar = bar;
            }
            if (cont.Right != null)
            {
                IBar bar = cont.Right;
                x2 = bar.Left;
                x2a = RightLeafs.Any() ? bar.LeftA + bar.QueryInsertLength(RightLeafs.Last().RightBar.ProfileData) : bar.LeftA;
                ContainerRightBar = bar;
            }

            // These four registrations read every container bar, so the area must have all four
            // sides. The growable lists filled here are the ones SetContainerProfile later
            // inspects.
            ContainerTopBar.DownGrowables.Add(this);
            ContainerBottomBar.UpGrowables.Add(this);
            ContainerLeftBar.RightGrowables.Add(this);
            ContainerRightBar.LeftGrowables.Add(this);

            m_p1 = new UnitPoint(x1, y1);
            m_p2 = new UnitPoint(x2, y2);
            m_p1A = new UnitPoint(x1a, y1a);
            m_p2A = new UnitPoint(x2a, y2a);

            // Layout needs the rectangles set just above. Here leaves receive only the top and
            // bottom container bars; the side bars go to the outermost leaves in GrowToContainer.
            CalcLouverLeafSize();
            LouverWindows.ForEach(lf =>
            {
                lf.ContainerTopBar = ContainerTopBar;
                lf.ContainerBottomBar = ContainerBottomBar;
                lf.Shutter.GrowToContainer();
            });

            base.GrowFromAnyPoint(frame, p);
        }

        public override void GrowToContainer2()
        {
            GrowToContainer();
        }

        /// <summary>
        /// Recomputes both rectangles from the stored container bars with the same insert rules as
        /// GrowFromAnyPoint, then re-lays the parts. Afterwards every leaf's shutter copies the
        /// first leaf's GridGap and Mode, is bounded by its own leaf's four bars and is re-grown.
        /// The first leaf's shutter settings therefore apply to all leaves.
        /// </summary>
        public override void GrowToContainer()
        {
            var gap = TotalHeight;
            var y1 = ContainerBottomBar.Top;
            var y1a = ContainerBottomBar.TopA - ContainerBottomBar.QueryInsertLengthV(LouverWindows.First().BottomBar.ProfileData);
            var x1 = ContainerLeftBar.Right;
            var x1a = ContainerLeftBar.RightA - (LeftLeafs.Any() ? ContainerLeftBar.QueryInsertLength(LouverWindows.First().LeftBar.ProfileData) : 0);
            var y2 = ContainerTopBar.Bottom;
            var y2a = ContainerTopBar.BottomA + ContainerTopBar.QueryInsertLengthV(LouverWindows.First().TopBar.ProfileData);
            var x2 = ContainerRightBar.Left;
            var x2a = ContainerRightBar.LeftA + (RightLeafs.Any() ? ContainerRightBar.QueryInsertLength(LouverWindows.Last().RightBar.ProfileData) : 0);
            m_p1 = new UnitPoint(x1, y1);
            m_p2 = new UnitPoint(x2, y2);
            m_p1A = new UnitPoint(x1a, y1a);
            m_p2A = new UnitPoint(x2a, y2a);
            CalcLouverLeafSize();

            var gap2 = LouverWindows[0].Shutter.GridGap;
            var mode2 = LouverWindows[0].Shutter.Mode;
            LouverWindows.ForEach(lf =>
            {
                // Only the outermost leaves are tied to the container's side bars.
                if (lf == LouverWindows.FirstOrDefault())
                {
                    lf.ContainerLeftBar = ContainerLeftBar;
                }
                if (lf == LouverWindows.LastOrDefault())
                {
                    lf.ContainerRightBar = ContainerRightBar;
                }
                lf.Shutter.GridGap = gap2;
                lf.Shutter.Mode = mode2;

                lf.Shutter.DockingFrame = lf.DockingFrame;
                lf.Shutter.ContainerBottomBar = lf.BottomBar;
                lf.Shutter.ContainerTopBar = lf.TopBar;
                lf.Shutter.ContainerLeftBar = lf.LeftBar;
                lf.Shutter.ContainerRightBar = lf.RightBar;
                lf.Shutter.GrowToContainer();
            });
        }

        /// <summary>
        /// Feeds BOM parameters to compiler in a set order, each Produce call made just before the
        /// calcAuxBar calls that use it. Container bars get their positions first. Then the top,
        /// bottom, left and right bars, the fake mullions and the couples are computed. The leaves
        /// come last, counted from the meeting point outward.
        /// </summary>
        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar)
        {
            compiler.Produce("来源", "折叠护栏扇");

            compiler.Produce("折叠护栏方式", FoldWay);
            compiler.Produce("折叠护栏类型", FoldWayNum);
            compiler.Produce("折叠护栏开向", FoldOpenWay);

            ContainerTopBar.Position = BarPosition.Top;
            ContainerBottomBar.Position = BarPosition.Bottom;
            ContainerLeftBar.Position = BarPosition.Left;
            ContainerRightBar.Position = BarPosition.Right;

            compiler.Produce("折叠护栏拉手数量", LouverWindows.Sum(l => l.PushHandleCount));
            compiler.Produce("折叠护栏执手数量", LouverWindows.Sum(l => l.NormalHandleCount));
            compiler.Produce("折叠护栏暗锁数量", LouverWindows.Sum(l => l.LockHandleCount));
            compiler.Produce("折叠护栏扣手数量", LouverWindows.Sum(l => l.LiftHandleCount));

            // The horizontal clear span is produced before the top and bottom bars. The same key
            // is then set to the vertical clear height before the side bars, with the bottom bar's
            // VirtualWidth added when that bar is not visible.
            compiler.Produce("内空", ContainerRightBar.LeftA - ContainerLeftBar.RightA);

            // 上
            calcAuxBar(ContainerTopBar, compiler);

            // 下 
            calcAuxBar(ContainerBottomBar, compiler);
            compiler.Produce("内空", ContainerTopBar.BottomA - ContainerBottomBar.TopA + (!ContainerBottomBar.IsVisibility ? ContainerBottomBar.VirtualWidth : 0));

            // 左
            compiler.Produce("连接扇数", LeftLeafs.Count);
            // The left bar sees 连接扇数 as the left leaf count; the right bar below sees it as the
            // right leaf count.
            calcAuxBar(ContainerLeftBar, compiler);

            // 右
            compiler.Produce("连接扇数", RightLeafs.Count);
            calcAuxBar(ContainerRightBar, compiler);

            FakeMullions.ForEach(f => calcAuxBar(f, compiler));
            Couples.ForEach(c => calcAuxBar(c, compiler));

            // 左扇
            var i = 1;
            // Left leaves are ordered by descending X, so 扇序 1 is the leaf at the meeting point
            // and 单双扇 follows the parity of that index. Example: with 3 left leaves the values run
            // 单, 双, 单 from the centre outward.
            LeftLeafs.OrderByDescending(lf => lf.P1.X).ForEach(lf =>
            {
                compiler.Produce("扇序", i);
                compiler.Produce("扇边", "左");
                compiler.Produce("单双扇", i % 2 == 0 ? "双" : "单");
                compiler.Produce("同向扇数", LeftLeafs.Count);
                lf.CalcLeafAuxBar(compiler, calcAuxBar);
                i++;
            });

            // 右扇
            i = 1;
            // Right leaves are ordered by ascending X, so their numbering also starts at the
            // meeting point.
            RightLeafs.OrderBy(lf => lf.P1.X).ForEach(lf =>
            {
                compiler.Produce("扇序", i);
                compiler.Produce("扇边", "右");
                compiler.Produce("单双扇", i % 2 == 0 ? "双" : "单");
                compiler.Produce("同向扇数", RightLeafs.Count);
                lf.CalcLeafAuxBar(compiler, calcAuxBar);
                i++;
            });
        }

        public string OpeningType
        {
            get { return "折叠护栏扇"; }
        }

        /// <summary>
        /// The distance between the side bars' centre X values, not the clear gap. OpeningHeight
        /// likewise uses the top and bottom bars' Y values.
        /// </summary>
        public double OpeningWidth
        {
            get
            {
                var x1 = ContainerLeftBar.X;
                var x2 = ContainerRightBar.X;
                return x2 - x1;
            }
        }

        public double OpeningHeight
        {
            get
            {
                var y1 = ContainerTopBar.Y;
                var y2 = ContainerBottomBar.Y;
                return y1 - y2;
            }
        }

        public int OpeningWindowCount
        {
            get { return LouverWindows.Count; }
        }

        /// <summary>
        /// Scales by 0.000001, turning square millimetres into square metres; e.g. 2000 by 1500
        /// gives 3.
        /// </summary>
        public double OpeningArea
        {
            get { return OpeningWidth * OpeningHeight * 0.000001; }
        }

        /// <summary>
        /// Each dimension is divided by unitConverter and rounded up with the unitConverterRound
        /// setting before the two are multiplied, so rounding applies to each side rather than to
        /// the area.
        /// </summary>
        public double OpeningAreaConverter
        {
            get
            {
                return
                    (OpeningWidth / Program.CurrentUserEntity.Parameters.unitConverter).Ceiling(Program.CurrentUserEntity.Parameters.unitConverterRound) *
                    (OpeningHeight / Program.CurrentUserEntity.Parameters.unitConverter).Ceiling(Program.CurrentUserEntity.Parameters.unitConverterRound);
            }
        }

        /// <summary>
        /// Sets the container profiles, then each leaf's, then the fake mullions and couples, and
        /// finally re-grows because profile widths feed the layout. When a TZ7 profile is offered,
        /// every fake mullion gets it, and one is added first if there are none and both sides have
        /// leaves. Without TZ7, all fake mullions are removed. Couples take the first ZR40 profile
        /// only when one is offered.
        /// </summary>
        public void SetProfiles(List<ProfileData> profiles, ProductSeriesData seriesData)
        {
            SetContainerProfile(profiles);
            LouverWindows.ForEach(louverWindow =>
            {
                louverWindow.SetProfiles(profiles, seriesData);
            });
            if (profiles.Any(p => p.profile_type == BarType.TZ7))
            {
                if (!FakeMullions.Any() && LeftLeafs.Count*RightLeafs.Count != 0)
                {
                    FakeMullions.Add(new Bar(BarType.TZ7));
                }
                var profile = profiles.First(p => p.profile_type == BarType.TZ7);
                FakeMullions.ForEach(mullion => mullion.ProfileData = profile);
            }else
            {
                FakeMullions.Clear();
            }
            if (profiles.Any(p => p.profile_type == BarType.ZR40) && Couples.Count > 0)
            {
                var profile = profiles.First(p => p.profile_type == BarType.ZR40);
                Couples.ForEach(couple => couple.ProfileData = profile);
            }
            GrowToContainer();
        }

        /// <summary>
        /// Lists one use type for every type test each growable passes. Growables matching no test
        /// add nothing, and a null argument gives an empty list. Glass and Fence map to glass
        /// types, and opening units map to sash or parallel-sash types by ComponentType.
        /// </summary>
        public List<BarUseType> GetBarUseTypes(IEnumerable<IGrowableDrawObject> Growables)
        {
            var barUseTypes = new List<BarUseType>();
            if (Growables == null)
            {
                return barUseTypes;
            }
            Growables.ForEach(o =>
            {
                var g = o as Glass;
                if (g != null)
                {
                    barUseTypes.Add(g.ComponentType == ComponentType.Out ? BarUseType.GlassOut : BarUseType.GlassInner);
                }
                var f = o as Fence;
                if (f != null)
                {
                    barUseTypes.Add(f.ComponentType == ComponentType.Out ? BarUseType.GlassOut : BarUseType.GlassInner);
                }
                var leaf = o as Leaf;
                if (leaf != null)
                {
                    barUseTypes.Add(leaf.UseContent);
                }
                var sash = o as Sash;
                if (sash != null && sash.LeafWindows.Count > 0 && sash.LeafWindows[0] != null)
                {
                    barUseTypes.Add(sash.LeafWindows[0].UseContent);
                }
                var dblf = o as DoubleLeaf;
                if (dblf != null && dblf.LeafWindows.Count > 0 && dblf.LeafWindows[0] != null)
                {
                    barUseTypes.Add(dblf.ComponentType == ComponentType.Out ? BarUseType.SashOut : BarUseType.SashInner);
                }
                var dblouflf = o as DoubleLouverLeaf;
                if (dblouflf != null && dblouflf.LouverWindows.Count > 0 && dblouflf.LouverWindows[0] != null)
                {
                    barUseTypes.Add(dblouflf.ComponentType == ComponentType.Out ? BarUseType.SashOut : BarUseType.SashInner);
                }
                var flf = o as FoldLeaf;
                if (flf != null && flf.LeafWindows.Count > 0 && flf.LeafWindows[0] != null)
                {
                    barUseTypes.Add(flf.ComponentType == ComponentType.Out ? BarUseType.ParallelSashOut : BarUseType.ParallelSashInner);
                }
                var foulflf = o as FoldLouverLeaf;
                if (foulflf != null && foulflf.LouverWindows.Count > 0 && foulflf.LouverWindows[0] != null)
                {
                    barUseTypes.Add(foulflf.ComponentType == ComponentType.Out ? BarUseType.ParallelSashOut : BarUseType.ParallelSashInner);
                }
                var dbscreenlf = o as DoubleScreenLeaf;
                if (dbscreenlf != null && dbscreenlf.Leafs.Count > 0 && dbscreenlf.Leafs[0] != null)
                {
                    barUseTypes.Add(dbscreenlf.ComponentType == ComponentType.Out ? BarUseType.SashOut : BarUseType.SashInner);
                }
                var foldscreenlf = o as FoldScreenLeaf;
                if (foldscreenlf != null && foldscreenlf.Leafs.Count > 0 && foldscreenlf.Leafs[0] != null)
                {
                    barUseTypes.Add(foldscreenlf.ComponentType == ComponentType.Out ? BarUseType.ParallelSashOut : BarUseType.ParallelSashInner);
                }
            });
            return barUseTypes;
        }

        /// <summary>
        /// True only when the profile accepts every use type; an empty list gives true.
        /// </summary>
        private bool CheckUseContent(ProfileData p, List<BarUseType> barusetypes)
        {
            foreach (var t in barusetypes)
            {
                if (!p.CheckUseContent(t))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Picks container bar profiles from the candidates. Within each bar type, later rules
        /// overwrite earlier ones, so the last matching leaf_type wins. Type 0 is the default, 2
        /// applies when the side holds only glass or fences, and 3 when it also has more than one
        /// growable and a mullion. Type 1 applies when the side holds only openings, and 4 when
        /// openings and glass are mixed. All() is true for an empty growable list.
        /// </summary>
        private void SetContainerProfile(List<ProfileData> profiles)
        {
            var dic = profiles.ToLookup(p => p.profile_type);

            if (dic.Contains(BarType.TZ15))
            {
                // The top bar is judged by what grows down from it; the bottom bar below is judged
                // by what grows up from it.
                var useTypes = GetBarUseTypes(ContainerTopBar.DownGrowables);
                var profile = dic[BarType.TZ15].FirstOrDefault(p => p.leaf_type == 0 && CheckUseContent(p, useTypes));
                if (profile != null)
                {
                    ContainerTopBar.ProfileData = profile;
                }
                profile = dic[BarType.TZ15].FirstOrDefault(p => p.leaf_type == 2 && CheckUseContent(p, useTypes));
                if (profile != null)
                {
                    if (ContainerTopBar.DownGrowables.All(g => g is Glass || g is Fence))
                    {
                        ContainerTopBar.ProfileData = profile;
                    }
                }
                profile = dic[BarType.TZ15].FirstOrDefault(p => p.leaf_type == 3 && CheckUseContent(p, useTypes));
                if (profile != null)
                {
                    if (ContainerTopBar.DownGrowables.All(g => g is Glass || g is Fence) && ContainerTopBar.DownGrowables.Count > 1 && ContainerTopBar.DownMullions.Count > 0)
                    {
                        ContainerTopBar.ProfileData = profile;
                    }
                }
                profile = dic[BarType.TZ15].FirstOrDefault(p => p.leaf_type == 1 && CheckUseContent(p, useTypes));
                if (profile != null)
                {
                    if (ContainerTopBar.DownGrowables.All(g => g is IOpening))
                    {
                        ContainerTopBar.ProfileData = profile;
                    }
                }
                profile = dic[BarType.TZ15].FirstOrDefault(p => p.leaf_type == 4 && CheckUseContent(p, useTypes));
                if (profile != null)
                {
                    if (ContainerTopBar.DownGrowables.Any(g => g is IOpening))
                    {
                        if (ContainerTopBar.DownGrowables.Any(g => g is Glass))
                        {
                            ContainerTopBar.ProfileData = profile;
                        }
                    }
                }
            }
            if (dic.Contains(BarType.TZ11))
            {
                var useTypes = GetBarUseTypes(ContainerBottomBar.UpGrowables);
                var profile = dic[BarType.TZ11].FirstOrDefault(p => p.leaf_type == 0 && CheckUseContent(p, useTypes));
                if (profile != null)
                {
                    ContainerBottomBar.ProfileData = profile;
                }
                profile = dic[BarType.TZ11].FirstOrDefault(p => p.leaf_type == 2 && CheckUseContent(p, useTypes));
                if (profile != null)
                {
                    if (ContainerBottomBar.UpGrowables.All(g => g is Glass || g is Fence))
                    {
                        ContainerBottomBar.ProfileData = profile;
                    }
                }
                profile = dic[BarType.TZ11].FirstOrDefault(p => p.leaf_type == 3 && CheckUseContent(p, useTypes));
                if (profile != null)
                {
                    if (ContainerBottomBar.UpGrowables.All(g => g is Glass || g is Fence) && ContainerBottomBar.UpGrowables.Count > 1 && ContainerBottomBar.UpMullions.Count > 0)
                    {
                        ContainerBottomBar.ProfileData = profile;
                    }
                }
                profile = dic[BarType.TZ11].FirstOrDefault(p => p.leaf_type == 1 && CheckUseContent(p, useTypes));
                if (profile != null)
                {
                    if (ContainerBottomBar.UpGrowables.All(g => g is IOpening))
                    {
                        ContainerBottomBar.ProfileData = profile;
                    }
                }
                profile = dic[BarType.TZ11].FirstOrDefault(p => p.leaf_type == 4 && CheckUseContent(p, useTypes));
                if (profile != null)
                {
                    if (ContainerBottomBar.UpGrowables.Any(g => g is IOpening))
                    {
                        if (ContainerBottomBar.UpGrowables.Any(g => g is Glass))
                        {
                            ContainerBottomBar.ProfileData = profile;
                        }
                    }
                }

            }
            if (dic.Contains(BarType.TZ16))
            {
                // Side bars follow the same order, but without use-type checks and without
                // leaf_type 3; the default profile goes to both side bars.
                var profile = dic[BarType.TZ16].FirstOrDefault(p => p.leaf_type == 0);
                if (profile != null)
                {
                    ContainerLeftBar.ProfileData = profile;
                    ContainerRightBar.ProfileData = profile;
                }
                profile = dic[BarType.TZ16].FirstOrDefault(p => p.leaf_type == 2);
                if (profile != null)
                {
                    if (ContainerLeftBar.RightGrowables.All(g => g is Glass || g is Fence))
                    {
                        ContainerLeftBar.ProfileData = profile;
                    }

                }
                // The same leaf_type 2 profile is tried on the right bar, judged by what grows to
                // its left.
                if (profile != null)
                {
                    if (ContainerRightBar.LeftGrowables.All(g => g is Glass || g is Fence))
                    {

                        ContainerRightBar.ProfileData = profile;
                    }
                }
                profile = dic[BarType.TZ16].FirstOrDefault(p => p.leaf_type == 1);
                if (profile != null)
                {
                    if (ContainerLeftBar.RightGrowables.All(g => g is IOpening))
                    {
                        ContainerLeftBar.ProfileData = profile;
                    }
                }
                if (profile != null)
                {
                    if (ContainerRightBar.LeftGrowables.All(g => g is IOpening))
                    {
                        ContainerRightBar.ProfileData = profile;
                    }
                }
                profile = dic[BarType.TZ16].FirstOrDefault(p => p.leaf_type == 4);
                if (profile != null)
                {
                    if (ContainerLeftBar.RightGrowables.Any(g => g is IOpening))
                    {
                        if (ContainerLeftBar.RightGrowables.Any(g => g is Glass))
                        {
                            ContainerLeftBar.ProfileData = profile;
                        }
                    }
                }
                if (profile != null)
                {
                    if (ContainerRightBar.LeftGrowables.Any(g => g is IOpening))
                    {
                        if (ContainerRightBar.LeftGrowables.Any(g => g is Glass))
                        {

                            ContainerRightBar.ProfileData = profile;
                        }
                    }
                }
            }
            // These rules run last and override all earlier choices. TZ24 applies when glass grows
            // above the top bar, TZ25 when glass grows below the bottom bar, and TZ26 when an
            // opening lies on the far side of either bar.
            if (dic.Contains(BarType.TZ24))
            {
                if (ContainerTopBar.UpGrowables.OfType<Glass>().Any())
                {
                    ContainerTopBar.ProfileData = dic[BarType.TZ24].First();
                }
            }
            if (dic.Contains(BarType.TZ25))
            {
                if (ContainerBottomBar.DownGrowables.OfType<Glass>().Any())
                {
                    ContainerBottomBar.ProfileData = dic[BarType.TZ25].First();
                }
            }
            if (dic.Contains(BarType.TZ26))
            {
                if (ContainerBottomBar.DownGrowables.OfType<IOpening>().Any())
                {
                    ContainerBottomBar.ProfileData = dic[BarType.TZ26].First();
                }
                if (ContainerTopBar.UpGrowables.OfType<IOpening>().Any())
                {
                    ContainerTopBar.ProfileData = dic[BarType.TZ26].First();
                }
            }
        }

        public bool HideContainerBottomBar { get; set; }

        /// <summary>
        /// HasFlip is always false and ignores writes, and Flip is null, so AllBars never adds flip
        /// bars.
        /// </summary>
        public bool HasFlip
        {
            get { return false; }
            set { }
        }

        public Flip Flip
        {
            get { return null; }
        }

        /// <summary>
        /// Colours the fake mullions, then lets each leaf colour itself. An alum-wood frame, or a
        /// profile item with bridge_cut_type 4, puts the bar in the outer colour, with type-4 items
        /// inner and the rest outer. Otherwise the colour follows the first leaf's open-way
        /// description and source type. A set surface colour then overrides the bar and its Profile
        /// items, and PE items with their own surface colour take it.
        /// </summary>
        public void CalcColor(IColorInfo orderInfo)
        {
            var isAlumWood = DockingFrame != null && DockingFrame.IsAlumWood;

            FakeMullions.ForEach(bar =>
            {
                bar.ProfileData.RefreshProfileItem();
                bar.ProfileData.cc_profile_item = bar.ProfileData.cc_profile_item ?? new List<ProfileItemData>();
                if (isAlumWood || bar.ProfileData.cc_profile_item.Any(pi => pi.bridge_cut_type == 4 && pi.bridge_cut_type != null))
                {
                    bar.ProfileData.color = orderInfo.outterColor;
                    bar.ProfileData.cc_profile_item.ForEach(pi =>
                    {
                        pi.color = pi.bridge_cut_type == 4 && pi.bridge_cut_type != null ? orderInfo.innerColor : orderInfo.outterColor;
                    });
                }
                else
                {
                    // A description containing 外 gives the outer colour; any other description
                    // gives the inner colour.
                    bar.ProfileData.color = LouverWindows[0].LeafOpenWay.GetDescription().Contains("外") ? orderInfo.outterColor : orderInfo.innerColor;
                    bar.ProfileData.cc_profile_item.ForEach(pi =>
                    {
                        // For MoveDoubleLeaf leaves, faces keep fixed colours, IN inner and OUT
                        // outer, on the item and on its linked profile's items.
                        if (LouverWindows[0].LeafSourceType == LeafSourceType.MoveDoubleLeaf)
                        {
                            if (pi.face_type == FaceType.IN)
                            {
                                pi.color = orderInfo.innerColor;
                            }
                            if (pi.face_type == FaceType.OUT)
                            {
                                pi.color = orderInfo.outterColor;
                            }
                            if (pi.linked_profile_id > 0 && pi.LinkProfileData != null)
                            {
                                pi.LinkProfileData.cc_profile_item.ForEach(lpi =>
                                {
                                    if (lpi.face_type == FaceType.IN)
                                    {
                                        lpi.color = orderInfo.innerColor;
                                    }
                                    if (lpi.face_type == FaceType.OUT)
                                    {
                                        lpi.color = orderInfo.outterColor;
                                    }
                                });
                            }
                        }
                        else
                        {
                            // Otherwise IN faces take the inner colour when the description
                            // contains 外, and OUT faces take the inner colour when it contains 内.
                            // Every other case gets the outer colour.
                            if (pi.face_type == FaceType.IN)
                            {
                                pi.color = LouverWindows[0].LeafOpenWay.GetDescription().Contains("外") ? orderInfo.innerColor : orderInfo.outterColor;
                            }
                            if (pi.face_type == FaceType.OUT)
                            {
                                pi.color = LouverWindows[0].LeafOpenWay.GetDescription().Contains("内") ? orderInfo.innerColor : orderInfo.outterColor;
                            }
                            if (pi.linked_profile_id > 0 && pi.LinkProfileData != null)
                            {
                                pi.LinkProfileData.cc_profile_item.ForEach(lpi =>
                                {
                                    if (lpi.face_type == FaceType.IN)
                                    {
                                        lpi.color = LouverWindows[0].LeafOpenWay.GetDescription().Contains("外") ? orderInfo.innerColor : orderInfo.outterColor;
                                    }
                                    if (lpi.face_type == FaceType.OUT)
                                    {
                                        lpi.color = LouverWindows[0].LeafOpenWay.GetDescription().Contains("内") ? orderInfo.innerColor : orderInfo.outterColor;
                                    }
                                });
                            }
                        }
                    });

                }
                // Runs after the branches above, so a set surface colour replaces the bar colour
                // they chose.
                if (bar.ProfileData.surface_color != SurfaceColorType.无)
                {
                    bar.ProfileData.color = bar.ProfileData.surface_color.GetDescription();
                    bar.ProfileData.cc_profile_item.ForEach(pi =>
                    {
                        if (pi.bom_type == ProfileItemType.Profile)
                        {
                            pi.color = bar.ProfileData.surface_color.GetDescription();
                        }
                    });
                }
                bar.ProfileData.cc_profile_item.ForEach(pi =>
                {
                    if (pi.bom_type == ProfileItemType.PE && pi.surface_color != SurfaceColorType.无)
                    {
                        pi.color = pi.surface_color.GetDescription();
                    }
                });
            });

            LouverWindows.ForEach(lf => lf.CalcColor(orderInfo));
        }

        /// <summary>
        /// Collects every leaf bar, couple and fake mullion into a new list. It marks each
        /// collected bar as AuxBar on every read, including the leaves' own bars.
        /// </summary>
        public List<Bar> AllBars
        {
            get
            {
                var bars = new List<Bar>();
                if (LouverWindows != null && LouverWindows.Any())
                {
                    bars.AddRange(LouverWindows.SelectMany(lf => lf.AllBars));
                }
                if (Couples != null && Couples.Any())
                {
                    bars.AddRange(Couples);
                }
                if (FakeMullions != null && FakeMullions.Any())
                {
                    bars.AddRange(FakeMullions);
                }
                if (HasFlip && Flip != null)
                {
                    bars.AddRange(Flip.Bars);
                }
                bars.ForEach(b => b.BarUsage = BomUsage.AuxBar);
                return bars;
            }
        }


    }
}
