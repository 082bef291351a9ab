/*
 * Models a sliding louver sash that fills one opening of a frame. It owns the LouverWindow leaves,
 * the fake mullions between same-track neighbours and the hook bars, lays them out across the
 * opening, and supplies drawing, dimension editing, info text and material data. The open-way
 * string drives setup: SetSashViaOpenWay sizes the leaf list, SetSash derives tracks, fake
 * mullions, hook counts and handles, and GrowToContainer reads the container bars and runs
 * CalcSash. CalcSash must keep its order, because leaf widths need the track pair counts, fake
 * mullions and hooks copy leaf coordinates, and formula strings read the final sizes. Per-leaf
 * fixed widths in _fixedLeafSize are shared by layout, formulas and the dimension editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas.DrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    [ProtoContract]
    public partial class LouverSash : ClosedObjectLite, IFrameDockable, IAuxBarCaculator, IOpening, IGrowableDrawObject, IColorCaculator
    {
        #region Field

        /// <summary>
        /// Outer corner on the left and bottom side: X is the left container bar's Right and Y the
        /// bottom container bar's Top, as set by GrowFromAnyPoint and GrowToContainer. TotalWidth,
        /// TotalHeight and the bounding rectangle are measured between this and m_p2.
        /// </summary>
        [ProtoMember(1)]
        protected UnitPoint m_p1;
        /// <summary>
        /// Opposite outer corner: X is the right container bar's Left and Y the top container bar's
        /// Bottom.
        /// </summary>
        [ProtoMember(2)]
        protected UnitPoint m_p2;

        /// <summary>
        /// Open-way code that the layout is built from, such as "TwoScreenLeaf_01_10". The part
        /// before the first underscore chooses the leaf count, and each following segment gives one
        /// leaf its track number (see CalcTrackNo).
        /// </summary>
        [ProtoMember(11)]
        private string _sashOpenWay;

        /// <summary>
        /// Number of adjacent leaf pairs on different tracks, recounted by CalcCrossCollid.
        /// GetLeafWidth adds OverLap once per such pair to the width being shared out, because
        /// those leaves overlap.
        /// </summary>
        private int _crossPointCount;

        /// <summary>
        /// Number of adjacent leaf pairs on the same track. Each such pair has a fake mullion
        /// between it, so GetLeafWidth subtracts one mullion profile width per pair.
        /// </summary>
        private int _collidPointCount;

        /// <summary>
        /// Backing field for DockingFrame; the setter also pushes the frame to every leaf.
        /// </summary>
        private Frame _dockingFrame;


        /// <summary>
        /// Fixed width per leaf, indexed like LouverLeafs. A 0 means the leaf takes its share from
        /// the ratio, and a positive value is used as the leaf width as is. EditDim writes it and
        /// refuses to fix every leaf.
        /// </summary>
        [ProtoMember(7)]
        private List<double> _fixedLeafSize;
        #endregion

        #region Property

        public UnitPoint Center
        {
            get
            {
                return HitUtil.CenterPointFrom2Points(m_p1, m_p2);
            }
        }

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

        [ProtoMember(5)]
        public UnitPoint P1A
        {
            // Falls back to m_p1 when no actual corner has been set and stores it, so the first
            // read also fills the field. ActualWidth and ActualHeight read the field directly, not
            // through this getter.
            get
            {

                if (m_p1A.IsEmpty)
                    m_p1A = m_p1;
                return m_p1A;
            }
            set { m_p1A = value; }
        }

        [ProtoMember(6)]
        public UnitPoint P2A
        {
            // Same fallback as P1A: an empty field takes m_p2 on first read.
            get
            {
                if (m_p2A.IsEmpty)
                    m_p2A = m_p2;
                return m_p2A;
            }
            set { m_p2A = value; }
        }

        public double ActualWidth
        {
            // Measured between the actual corners, which reach into the left and right container
            // bars by their insert lengths, so it can differ from TotalWidth.
            get { return m_p2A.X - m_p1A.X; }
        }

        public double ActualHeight
        {
            get { return m_p2A.Y - m_p1A.Y; }
        }

        public List<Leaf> Leafs
        {
            get
            {
                // Builds a new list on every read, viewing each LouverWindow as a Leaf. Adding to
                // or removing from the returned list leaves LouverLeafs unchanged.
                return LouverLeafs.OfType<Leaf>().ToList();
            }
        }

        /// <summary>
        /// Leaves in left-to-right order. Indexes in this list line up with _fixedLeafSize,
        /// ActualRatios, GetUnitLens and the order of same-track fake mullions used by the layout.
        /// </summary>
        [ProtoMember(8)]
        public List<LouverWindow> LouverLeafs { get; set; }

        /// <summary>
        /// Sash-level hook bars. CalcAuxBar adds them to the material calculation only when HasHook
        /// is set, and SetLeafCount clears them. Leaf-level hook bars are positioned separately by
        /// CalcHook.
        /// </summary>
        [ProtoMember(9)]
        public List<Bar> HookBars { get; set; }

        [ProtoMember(10)]
        public bool HasHook { get; set; }

        /// <summary>
        /// Fake mullions between adjacent same-track leaves, rebuilt by SetFakeMullion. The nth bar
        /// with BarType FakeMullionScreen serves the nth same-track pair in CalcLeafViaWidth.
        /// </summary>
        [ProtoMember(4)]
        public List<Bar> FakeMullions { get; set; }

        public double TotalWidth
        {
            get { return m_p2.X - m_p1.X; }
            // Keeps m_p1 and moves m_p2.X. For example, with P1.X 100 and value 1500, P2.X becomes
            // 1600.
            set { m_p2.X = value + m_p1.X; }
        }

        /// <summary>
        /// 门窗总高
        /// </summary>
        public double TotalHeight
        {
            get { return m_p2.Y - m_p1.Y; }
            set { m_p2.Y = m_p1.Y + value; }
        }

        public static string ObjectType
        {
            get { return "louverSash"; }
        }
        public bool SingleTrackMode
        {
            // Reads as true whenever any leaf is hidden, so hiding done through
            // SetSingleLeafPosition also counts as single-track mode.
            get { return LouverLeafs.Any(o => o.IsHidden); }
            set
            {
                // Only two- and four-leaf sashes change. Two leaves hide the second, as
                // SetSingleLeafPosition(true) does, and four leaves hide the outer two while
                // keeping the middle pair. Other counts stay as they are, and turning the mode off
                // shows every leaf.
                if (value)
                {
                    if (LouverLeafs.Count == 2)
                        SetSingleLeafPosition(true);
                    if (LouverLeafs.Count == 4)
                    {
                        LouverLeafs[0].IsHidden = true; LouverLeafs[1].IsHidden = false; LouverLeafs[2].IsHidden = false; LouverLeafs[3].IsHidden = true;
                    }
                }
                else
                {
                    LouverLeafs.ForEach(o => o.IsHidden = false);
                }
            }
        }
        public string SashOpenWay { get { return _sashOpenWay; } set { _sashOpenWay = value; } }
        [ProtoMember(12)]
        public string SashRatio { get; set; }
        [ProtoMember(13)]
        public SashRatioBy SashRatioBy { get; set; }
        [ProtoMember(14)]
        public override ComponentType ComponentType
        {
            get
            {
                return base.ComponentType;
            }
            set
            {
                // Copies the type to every leaf so the leaves follow the sash. The null and empty
                // checks let the setter run before any leaves exist.
                base.ComponentType = value;
                if (LouverLeafs != null && LouverLeafs.Any())
                {
                    LouverLeafs.ForEach(sl => sl.ComponentType = value);
                }
            }
        }


        public List<int> ActualRatios
        {
            get
            {
                // Parses SashRatio such as "2:1" into integers, pads with 1 for missing leaves and
                // cuts extra entries. "2:1" with three leaves gives [2,1,1], and with one leaf
                // [2]; an empty ratio gives all 1s. A part that is not an integer makes int.Parse
                // throw.
                var ratioList = !string.IsNullOrEmpty(SashRatio) ? SashRatio.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries).ToList().ConvertAll(int.Parse) : new List<int>();
                var addLens = LouverLeafs.Count - ratioList.Count;
                for (var i = 0; i < addLens; i++)
                {
                    ratioList.Add(1);
                }
                return ratioList.Take(LouverLeafs.Count).ToList();
            }
        }


        public bool IfRatioByUpLeaf
        {
            // Up-leaf mode needs every leaf to use Contained joins and SashRatioBy to be UpLeaf.
            // In this mode GetLeafWidth removes VWidthSum before splitting by ratio, and
            // GetUnitLens adds each leaf's share back afterwards.
            get { return LouverLeafs.All(o => o.BarJoinType == BarJoinType.Contained) && SashRatioBy == SashRatioBy.UpLeaf; }
        }

        public double OverLap
        {
            get
            {
                // Overlap between neighbouring leaves on different tracks, read from the first
                // leaf's right bar profile for the current leaf count. When the profile gives
                // zero, the profile width is used instead. Needs at least one leaf.
                var result = LouverLeafs[0].RightBar.ProfileData.GetOverLap(LouverLeafs.Count);
                return !MyMath.IsZero(result) ? result : LouverLeafs[0].RightBar.ProfileData.ProfileWidth;
            }
        }

        public List<double> VWidthSum
        {
            get
            {
                // Per leaf: both side profile widths minus how far each side bar inserts into the
                // top bar's profile. For example, sides 50 wide with inserts of 5 each give 90.
                // This is the amount GetUnitLens adds back to each leaf in up-leaf mode.
                return LouverLeafs.ConvertAll(o => o.LeftBar.ProfileData.ProfileWidth + o.RightBar.ProfileData.ProfileWidth -
                                                   o.LeftBar.QueryInsertLength(o.TopBar.ProfileData) -
                                                   o.RightBar.QueryInsertLength(o.TopBar.ProfileData));
            }
        }
        /// <summary>
        /// Rebuilds the sash from SashOpenWay and returns at once when it is empty. The prefix sets
        /// the leaf count, and the list is resized only when the count differs. SetSash(true) then
        /// reapplies tracks, fake mullions, hooks and default handles, and GrowToContainer lays
        /// everything out again, so the container bars must already be set.
        /// </summary>
        private void SetSashViaOpenWay()
        {
            if (string.IsNullOrEmpty(SashOpenWay))
                return;

            var openWay = _sashOpenWay.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            var leafCount = 0;
            // A prefix that matches no case leaves leafCount at 0, and AddLeaf then applies that
            // count.
            switch (openWay[0])
            {
                case "OneScreenLeaf":
                    leafCount = 1; break;
                case "TwoScreenLeaf":
                    leafCount = 2; break;
                case "ThreeScreenLeaf":
                    leafCount = 3; break;
                case "FourScreenLeaf":
                    leafCount = 4; break;
                case "FiveScreenLeaf":
                    leafCount = 5; break;
                case "SixScreenLeaf":
                    leafCount = 6; break;
                case "SevenScreenLeaf":
                    leafCount = 7; break;
                case "EightScreenLeaf":
                    leafCount = 8; break;
            }

            if (leafCount != LouverLeafs.Count)
                AddLeaf(leafCount);

            SetSash(true);
            GrowToContainer();
        }

        /// <summary>
        /// Resizes LouverLeafs to leafCount by appending or trimming at the end. New leaves copy
        /// the sash colour, frame and layer and take the first leaf's join type (Rectangular when
        /// the list was empty). They also put the first leaf's left bar profile on all their bars.
        /// When the count changes, the fixed widths are reset to zeros, so earlier fixed leaf
        /// widths are lost. Every leaf finally takes the sash ComponentType.
        /// </summary>
        private void AddLeaf(int leafCount)
        {
            var current = LouverLeafs.Count;
            if (current != leafCount)
            {
                _fixedLeafSize = new List<double>();
                for (int i = 0; i < leafCount; i++)
                {
                    _fixedLeafSize.Add(0);
                }
            }
            for (var i = 0; i < leafCount - current; i++)
            {
                LouverLeafs.Add(new LouverWindow() { Color = Color, LeafOpenWay = LeafOpenWay.NormalLeft, DockingFrame = DockingFrame, Layer = Layer, LeafSourceType = LeafSourceType.SashLeaf, BarJoinType = LouverLeafs.Count == 0 ? BarJoinType.Rectangular : LouverLeafs[0].BarJoinType });
                // Each new leaf's DimType comes from its own default after construction.
                LouverLeafs[i + current].DimType = LouverLeafs[i + current].DefaultDimType;
                LouverLeafs[i + current].Bars.ForEach(bar => bar.ProfileData = LouverLeafs[0].LeftBar.ProfileData);
                _fixedLeafSize.Add(0);
            }
            if (LouverLeafs.Count - leafCount > 0)
            {
                LouverLeafs.RemoveRange(leafCount, LouverLeafs.Count - leafCount);
                _fixedLeafSize.RemoveRange(leafCount, _fixedLeafSize.Count - leafCount);
            }
            LouverLeafs.ForEach(lf => lf.ComponentType = ComponentType);
        }

        private void SetSash(bool isdefault = false)
        {
            // Track numbers come first because SetFakeMullion and SetHook both compare the TrackNo
            // of neighbouring leaves. A user parameter can switch the ratio to up-leaf mode, and
            // handles are reset only when isdefault is true.
            CalcTrackNo();
            SetFakeMullion();
            SetHook();
            if (Program.CurrentUserEntity.Parameters.cc_useSashUpRadio)
                SashRatioBy = SashRatioBy.UpLeaf;
            if (isdefault)
                SetHandle();
        }

        /// <summary>
        /// Reads one track number per leaf from the segments after the prefix. Segment i+1 drops
        /// its first i.ToString().Length characters, and the next digit is the track. For
        /// "TwoScreenLeaf_01_10", leaf 0 reads "01" without one character and gets 1, and leaf 1
        /// reads "10" and gets 0. Returns with nothing changed when the string has fewer parts than
        /// there are leaves.
        /// </summary>
        private void CalcTrackNo()
        {
            var openWay = SashOpenWay.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            if (openWay.Count() < LouverLeafs.Count)
                return;
            for (var i = 0; i < LouverLeafs.Count; i++)
            {
                var leafNo = openWay[i + 1].Substring(i.ToString().Length);
                LouverLeafs[i].TrackNo = int.Parse(leafNo[0].ToString());
            }
        }

        /// <summary>
        /// Clears and rebuilds FakeMullions with one bar for every adjacent pair on the same track,
        /// in left-to-right pair order. Each bar gets the sash Width and Color and a mitre cut, and
        /// CalcLeafViaWidth sets its coordinates later. For example, tracks [1,1,0] produce one
        /// bar.
        /// </summary>
        private void SetFakeMullion()
        {
            FakeMullions.Clear();
            LouverLeafs.ForEach(o =>
            {
                var current = LouverLeafs.IndexOf(o);
                if (current > 0)
                {
                    var lastLeaf = LouverLeafs[current - 1];
                    if (o.TrackNo == lastLeaf.TrackNo)
                    {
                        var bar = new Bar(new UnitPoint(0, 0), new UnitPoint(0, 10), Width, Color, BarDirType.IBarVertical, BarType.FakeMullionScreen) { CutType = BarCutType.MiterCut };
                        FakeMullions.Add(bar);
                    }
                }
            });
        }
        /// <summary>
        /// For each leaf, counts the neighbours on either side whose track number differs by
        /// exactly one, giving 0, 1 or 2. That count is passed as the first argument of
        /// SetHookCount, with 0 as the second. For tracks [1,0,1], the middle leaf gets 2 and each
        /// end gets 1.
        /// </summary>
        private void SetHook()
        {
            LouverLeafs.ForEach(o =>
            {
                //计算左右执手个数
                var leftCount = 0;
                var rightCount = 0;
                var current = LouverLeafs.IndexOf(o);
                //向右
                if (current >= 0)
                {
                    if (current + 1 < LouverLeafs.Count)
                    {
                        //不带拉手的跟带拉手的配对
                        //判断是否有执手
                        var nextLeaf = LouverLeafs[current + 1];
                        if (nextLeaf.TrackNo == o.TrackNo - 1 || nextLeaf.TrackNo == o.TrackNo + 1)
                        {
                            leftCount++;
                        }
                    }

                    //向左
                    if (current - 1 >= 0)
                    {
                        //判断是否有执手
                        var lastLeaf = LouverLeafs[current - 1];
                        if (lastLeaf.TrackNo == o.TrackNo - 1 || lastLeaf.TrackNo == o.TrackNo + 1)
                        {
                            leftCount++;
                        }
                    }
                    o.SetHookCount(leftCount, rightCount);
                }
            });
        }


        /// <summary>
        /// Highest TrackNo over all leaves, or 0 when there are none. SetHandle compares against it
        /// so that push handles go only on same-track pairs on the highest track.
        /// </summary>
        public int MaxTrackNo
        {
            get
            {
                var maxLeft = LouverLeafs.Count == 0 ? 0 : LouverLeafs.Max(o => o.TrackNo);
                var maxRight = LouverLeafs.Count == 0 ? 0 : LouverLeafs.Max(o => o.TrackNo);
                return Math.Max(maxLeft, maxRight);
            }
        }

        /// <summary>
        /// Clears every leaf's handles, then sets them by position. The first leaf gets left-side
        /// handles and FixLeft, and the last gets right-side handles and NormalLeft. A middle leaf
        /// sharing the previous leaf's track gets left lock and normal handles, and on the highest
        /// track both meeting edges get push handles. Each Hide*Handle property switches its handle
        /// off. With one leaf, only the first-leaf branch runs.
        /// </summary>
        public void SetHandle()
        {
            LouverLeafs.ForEach(o =>//单个窗的
            {
                o.HandlePosition = HandleVisible.None;
                o.LockHandlePosition = HandleVisible.None;
                o.NormalHandlePosition = HandleVisible.None;
                o.CrescentLockPosition = HandleVisible.None;
                o.HideHandle = HidePushHandle;
                var current = LouverLeafs.IndexOf(o);
                if (current > 0 && current < LouverLeafs.Count - 1)//中间的窗
                {
                    var lastLeaf = LouverLeafs[current - 1];
                    //窗的开启方式
                    o.LeafOpenWay = lastLeaf.LeafOpenWay == LeafOpenWay.FixLeft ? LeafOpenWay.NormalLeft : LeafOpenWay.FixLeft;
                    if (o.TrackNo == lastLeaf.TrackNo)
                    {
                        //窗拉手位置
                        o.LockHandlePosition = HideLockHandle ? HandleVisible.None : HandleVisible.Left;
                        o.NormalHandlePosition = HideNormalHandle ? HandleVisible.None : HandleVisible.Left;
                        if (current == 1)
                            o.LeafOpenWay = lastLeaf.LeafOpenWay;
                        if (o.TrackNo == MaxTrackNo)
                        {
                            o.HandlePosition = HidePushHandle ? HandleVisible.None : HandleVisible.Left;
                            lastLeaf.HandlePosition = HidePushHandle ? HandleVisible.None : HandleVisible.Right;
                        }
                    }
                    else
                    {
                        if (Program.CurrentUserEntity.Parameters.cc_sashAnotherOpenWay)
                        {
                            o.LeafOpenWay = lastLeaf.LeafOpenWay;
                        }
                    }
                }
                else//边上的窗
                {
                    if (current == 0)
                    {
                        o.LockHandlePosition = HideLockHandle ? HandleVisible.None : HandleVisible.Left;
                        o.HandlePosition = HidePushHandle ? HandleVisible.None : HandleVisible.Left;
                        o.NormalHandlePosition = HideNormalHandle ? HandleVisible.None : HandleVisible.Left;
                        o.LeafOpenWay = LeafOpenWay.FixLeft;
                    }
                    else if (current == LouverLeafs.Count - 1)
                    {
                        o.LockHandlePosition = HideLockHandle ? HandleVisible.None : HandleVisible.Right;
                        o.HandlePosition = HidePushHandle ? HandleVisible.None : HandleVisible.Right;
                        o.NormalHandlePosition = HideNormalHandle ? HandleVisible.None : HandleVisible.Right;
                        o.LeafOpenWay = LeafOpenWay.NormalLeft;
                    }
                }
            });
        }

        /// <summary>
        /// Public entry for changing the open way: rebuilds the sash, then notifies the frame and
        /// layer so they refresh.
        /// </summary>
        public void SetSashOpenWay(string openWay)
        {
            SashOpenWay = openWay;
            SetSashViaOpenWay();
            ConponentChanged();
        }

        /// <summary>
        /// Notifies the docking frame first and then the layer, skipping whichever is not set.
        /// </summary>
        private void ConponentChanged()
        {
            if (DockingFrame != null)
                DockingFrame.OnComponentChanged();
            if (Layer != null)
                Layer.TriggerContentChanged();
        }

        /// <summary>
        /// Only stores the values. Widths change at the next CalcSash, for example through
        /// GrowToContainer.
        /// </summary>
        public void SetRatio(string ratio, SashRatioBy sashRatioBy)
        {
            SashRatio = ratio;
            SashRatioBy = sashRatioBy;
        }

        /// <summary>
        /// Hides one of the first two leaves: true keeps the first visible, and false keeps the
        /// second. Needs at least two leaves.
        /// </summary>
        public void SetSingleLeafPosition(bool isLeft)
        {
            LouverLeafs[0].IsHidden = !isLeft;
            LouverLeafs[1].IsHidden = isLeft;
        }

        /// <summary>
        /// Maps a count from 1 to 8 to a preset open-way string and rebuilds from it. Any other
        /// count keeps the current SashOpenWay and rebuilds from that. For 3 the preset gives
        /// tracks 0, 1 and 0 through CalcTrackNo. Sash-level HookBars are cleared afterwards.
        /// </summary>
        public void SetLeafCount(int count)
        {

            switch (count)
            {

                case 1: SashOpenWay = "OneScreenLeaf_10"; break;
                case 2: SashOpenWay = "TwoScreenLeaf_01_10"; break;
                case 3: SashOpenWay = "ThreeScreenLeaf_00_11_20"; break;
                case 4: SashOpenWay = "FourScreenLeaf_01_10_20_31"; break;
                case 5: SashOpenWay = "FiveScreenLeaf_01_11_20_30_41_522_623"; break;
                case 6: SashOpenWay = "SixScreenLeaf_00_11_22_32_41_50"; break;
                case 7: SashOpenWay = "SevenScreenLeaf_02_11_21_32_42_51_60"; break;
                case 8: SashOpenWay = "EightScreenLeaf_00_11_20_31_41_50_61_70"; break;
            }
            SetSashViaOpenWay();
            HookBars.Clear();
            ConponentChanged();
        }

        #endregion

        #region 计算

        /// <summary>
        /// The order matters. The pair counts feed GetLeafWidth, leaves must be placed before fake
        /// mullions and hooks copy their coordinates, and the formula strings read the final
        /// positions. Needs the container top and bottom bars and at least one leaf.
        /// </summary>
        private void CalcSash()
        {
            CalcCrossCollid();
            CalcLouverLeaf();
            CalcFakeMullion();
            CalcHook();
            SetFormulaString();
        }

        private void SetFormulaString()
        {
            SetLeafFormulaString();
            SetHookFormulaString();
            SetFakeMullionFormulaString();
        }

        /// <summary>
        /// Builds each leaf bar's cut formula and a matching tooltip. Top and bottom bars start
        /// from the leaf width, or from the fixed width when one is set; side bars start from the
        /// container height. Where the join type calls for it, a part subtracting profile widths
        /// and adding insert lengths is appended. Numbers use "+0.##;-0.##", so 12.5 prints "+12.5"
        /// and -40 prints "-40".
        /// </summary>
        private void SetLeafFormulaString()
        {
            LouverLeafs.ForEach(leaf =>
            {
                leaf.Bars.ForEach(bar =>
                {
                    if (bar.Position == BarPosition.IBarUp || bar.Position == BarPosition.IBarDown)
                    {
                        var glassAddon = "";
                        var glassTooltip = "";
                        // Top and bottom bars get the extra part with Contained joins; with
                        // Rectangular joins only the bottom bar does. A side bar with the same
                        // profile as the top or bottom bar uses self_insert_len; otherwise
                        // QueryInsertLength is used.
                        if (leaf.BarJoinType == BarJoinType.Contained || (leaf.BarJoinType == BarJoinType.Rectangular && bar.Position == BarPosition.IBarDown))
                        {
                            var subBar = bar.Position == BarPosition.IBarUp ? leaf.TopBar : leaf.BottomBar;
                            var leftAddon = leaf.LeftBar.ProfileData == subBar.ProfileData ? leaf.LeftBar.ProfileData.self_insert_len : leaf.LeftBar.QueryInsertLength(subBar.ProfileData);
                            var rightAddon = leaf.RightBar.ProfileData == subBar.ProfileData ? leaf.RightBar.ProfileData.self_insert_len : leaf.RightBar.QueryInsertLength(subBar.ProfileData);
                            glassAddon = string.Format("{0}{1}{2}{3}", (-leaf.LeftBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), (-leaf.RightBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), leftAddon.ToString("+0.##;-0.##"), rightAddon.ToString("+0.##;-0.##"));
                            glassTooltip = string.Format("{0}(扇左料宽){1}(扇右料宽){2}(扇左边搭接量){3}(扇右边搭接量)", (-leaf.LeftBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), (-leaf.RightBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), leftAddon.ToString("+0.##;-0.##"), rightAddon.ToString("+0.##;-0.##"));
                        }
                        // A fixed width prints as a bare number, without the bracketed leaf label
                        // that a computed width carries in the formula; the tooltip keeps the
                        // label.
                        if (_fixedLeafSize[LouverLeafs.IndexOf(leaf)] > 0)
                        {
                            bar.FormulaString = string.Format("{0}{1}",_fixedLeafSize[LouverLeafs.IndexOf(leaf)], glassAddon);
                            bar.FormulaTooltip = string.Format("{0}[第{1}纱扇宽]{2}", _fixedLeafSize[LouverLeafs.IndexOf(leaf)],LouverLeafs.IndexOf(leaf) + 1, glassTooltip);
                        }
                        else
                        {
                            bar.FormulaString = string.Format("{0}[第{1}纱扇宽]{2}", leaf.ActualWidth, LouverLeafs.IndexOf(leaf) + 1, glassAddon);
                            bar.FormulaTooltip = string.Format("{0}[第{1}纱扇宽]{2}", leaf.ActualWidth, LouverLeafs.IndexOf(leaf) + 1, glassTooltip);
                        }
                    }
                    if (bar.Position == BarPosition.IBarRight || bar.Position == BarPosition.IBarLeft)
                    {
                        var glassAddon = "";
                        var glassTooltip = "";
                        // Side bars get the extra part only with Rectangular joins, built from the
                        // bottom and top profiles.
                        if (leaf.BarJoinType == BarJoinType.Rectangular)
                        {
                            var subBar = bar.Position == BarPosition.IBarLeft ? leaf.LeftBar : leaf.RightBar;
                            var topAddon = leaf.TopBar.ProfileData == subBar.ProfileData ? leaf.TopBar.ProfileData.self_insert_len : leaf.TopBar.QueryInsertLength(subBar.ProfileData);
                            var bottomAddon = leaf.BottomBar.ProfileData == subBar.ProfileData ? leaf.BottomBar.ProfileData.self_insert_len : leaf.BottomBar.QueryInsertLength(subBar.ProfileData);
                            glassAddon = string.Format("{0}{1}{2}{3}", (-leaf.BottomBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), (-leaf.TopBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), bottomAddon.ToString("+0.##;-0.##"), topAddon.ToString("+0.##;-0.##"));
                            glassTooltip = string.Format("{0}(扇下料宽){1}(扇上料宽){2}(扇下边搭接量){3}(扇上边搭接量)", (-leaf.BottomBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), (-leaf.TopBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##"), bottomAddon.ToString("+0.##;-0.##"), topAddon.ToString("+0.##;-0.##"));
                        }
                        if (ContainerBottomBar != null && ContainerTopBar != null)
                        {
                            // When the bottom container bar is a Mullion, only its part above its
                            // Y line counts (TopA - Y); otherwise its VirtualWidth is used, or the
                            // profile width when that is null. The top bar is handled the same way
                            // with Y - BottomA. The printed total is the gap between the bars plus
                            // both widths. The widths are then subtracted again and the
                            // track-specific insert lengths added.
                            var containerBottomLength = ContainerBottomBar.VirtualWidth ?? ContainerBottomBar.ProfileData.ProfileWidth;
                            //推拉窗要用隔料查值，取出料宽度，而不要用原料宽度
                            
                            var bottomWidth = ContainerBottomBar is Mullion? ContainerBottomBar.TopA - ContainerBottomBar.Y: containerBottomLength;
                            var topWidth = ContainerTopBar is Mullion? ContainerTopBar.Y - ContainerTopBar.BottomA : ContainerTopBar.ProfileData.ProfileWidth;
                            var glassHeight = ContainerTopBar.BottomA - ContainerBottomBar.TopA;
                            var containter = glassHeight + topWidth + bottomWidth;
                            bar.FormulaString = string.Format("{0}-{1}-{2}{3}{4}{5}", containter.ToString("0.##"), bottomWidth.ToString("0.##"), topWidth.ToString("0.##"), ContainerBottomBar.QueryInsertLengthByTrackNo(leaf.BottomBar.ProfileData, leaf.TrackNo).ToString("+0.##;-0.##"), ContainerTopBar.QueryInsertLengthV(leaf.TopBar.ProfileData).ToString("+0.##;-0.##"), glassAddon);
                            bar.FormulaTooltip = string.Format("{0}(扇总高)-{1}(扇下边料宽)-{2}(扇上边料宽){3}(扇下边框搭接量){4}(扇上边框搭接量){5}", containter.ToString("0.##"), bottomWidth.ToString("0.##"), topWidth.ToString("0.##"), ContainerBottomBar.QueryInsertLengthByTrackNo(leaf.BottomBar.ProfileData, leaf.TrackNo).ToString("+0.##;-0.##"), ContainerTopBar.QueryInsertLengthV(leaf.TopBar.ProfileData).ToString("+0.##;-0.##"), glassTooltip);
                        }
                        else
                        {
                            // Without both container bars, the side length comes from the leaf's
                            // own outer bars, TopBar.TopA - BottomBar.BottomA.
                            bar.FormulaString = (leaf.TopBar.TopA - leaf.BottomBar.BottomA).ToString("0.##") + glassAddon;
                            bar.FormulaTooltip = (leaf.TopBar.TopA - leaf.BottomBar.BottomA).ToString("0.##") + "(扇总高)" + glassTooltip;
                        }
                    }
                    // A non-zero profile remnant is added once per end, hence the "*2".
                    if (Math.Abs(bar.ProfileData.remnant) > 0)
                    {
                        bar.FormulaString += string.Format("{0}*2", bar.ProfileData.remnant.ToString("+0.##;-0.##"));
                        bar.FormulaTooltip += string.Format("{0}*2(料头)", bar.ProfileData.remnant.ToString("+0.##;-0.##"));
                    }
                });
            });
        }

        /// <summary>
        /// Each leaf hook bar's formula is the leaf's actual height with a bracketed leaf number,
        /// plus twice the remnant when there is one.
        /// </summary>
        private void SetHookFormulaString()
        {
            LouverLeafs.ForEach(leaf =>
            {
                var index = LouverLeafs.IndexOf(leaf);
                leaf.HookBars.ForEach(bar =>
                {
                    bar.FormulaString = string.Format("{0}[第{1}纱扇高]", leaf.ActualHeight, index + 1);
                    if (Math.Abs(bar.ProfileData.remnant) > 0)
                        bar.FormulaString += string.Format("{0}*2", bar.ProfileData.remnant.ToString("+0.##;-0.##"));
                });
            });
        }

        /// <summary>
        /// Only fake mullions whose Mark parses as an integer below the leaf count get a formula.
        /// It is built from that leaf's actual height, the insert of its right bar into the mullion
        /// profile, and twice any remnant. All other fake mullions keep their current text.
        /// </summary>
        private void SetFakeMullionFormulaString()
        {
            var fms = FakeMullions.Where(o => o.BarType == BarType.FakeMullionScreen).ToList();
            fms.ForEach(fml =>
            {
                int current;
                if (int.TryParse(fml.Mark, out current))
                {
                    if (current < LouverLeafs.Count)
                    {
                        fml.FormulaString = string.Format("{0}[第{1}扇高]", LouverLeafs[current].ActualHeight, current + 1);
                        var glassAddon = LouverLeafs[current].RightBar.QueryInsertLengthV(fml.ProfileData);
                        fml.FormulaString += string.Format("{0}", glassAddon.ToString("+0.##;-0.##"));
                        if (Math.Abs(fml.ProfileData.remnant) > 0)
                            fml.FormulaString += string.Format("{0}*2", fml.ProfileData.remnant.ToString("+0.##;-0.##"));
                    }
                }
            });
        }
        /// <summary>
        /// Aligns each fake mullion vertically with the leaf whose Right equals the mullion's Left.
        /// The actual top also gets the right bar's vertical insert length added. A mullion with no
        /// such leaf keeps its Y values.
        /// </summary>
        private void CalcFakeMullion()
        {
            var fms = FakeMullions.Where(o => o.BarType == BarType.FakeMullionScreen).ToList();
            fms.ForEach(fml =>
            {
                var leaf = LouverLeafs.FirstOrDefault(lf => MyMath.IsEqual(fml.Left, lf.Right));
                if (leaf != null)
                {
                    fml.P1 = new UnitPoint(fml.P1.X, leaf.P1.Y);
                    fml.P1A = new UnitPoint(fml.P1A.X, leaf.P1A.Y);
                    fml.P2 = new UnitPoint(fml.P2.X, leaf.P2.Y);
                    fml.P2A = new UnitPoint(fml.P2A.X, leaf.P2A.Y + leaf.RightBar.QueryInsertLengthV(fml.ProfileData));
                }
            });
        }

        /// <summary>
        /// Places every leaf hook bar on the right edge of its own leaf, running the full outer and
        /// actual height. Leaves with a null hook list are skipped.
        /// </summary>
        private void CalcHook()
        {
            LouverLeafs.ForEach(leaf =>
            {
                if (leaf.HookBars != null)
                {
                    leaf.HookBars.ForEach(h =>
                    {
                        h.P1 = new UnitPoint(leaf.P2.X, leaf.P1.Y);
                        h.P1A = new UnitPoint(leaf.P2A.X, leaf.P1A.Y);
                        h.P2 = new UnitPoint(h.P1.X, leaf.P2.Y);
                        h.P2A = new UnitPoint(h.P1A.X, leaf.P2A.Y);
                    });
                }
            });
        }

        /// <summary>
        /// Sorts adjacent pairs into cross pairs (different tracks) and collide pairs (same track);
        /// the first leaf has no predecessor and is skipped. Tracks [1,0,0,1] give 2 cross pairs
        /// and 1 collide pair.
        /// </summary>
        private void CalcCrossCollid()
        {
            _crossPointCount = 0;
            _collidPointCount = 0;
            LouverLeafs.ForEach(o =>
            {
                var current = LouverLeafs.IndexOf(o);
                if (current <= 0) return;
                var lastLeaf = LouverLeafs[current - 1];
                if (o.TrackNo != lastLeaf.TrackNo)
                    _crossPointCount++;
                else
                    _collidPointCount++;
            });
        }

        /// <summary>
        /// 算扇坐标
        /// </summary>
        private void CalcLouverLeaf()
        {
            // Lays the leaves out between the sash's outer and actual left and right X values.
            CalcLeafViaWidth(m_p1.X, m_p2.X,m_p1A.X,m_p2A.X);
        }

        /// <summary>
        /// Shares a width among leaves by ratio. Same-track pairs each subtract one fake mullion
        /// width, and cross pairs each add OverLap back. Fixed widths, and VWidthSum in up-leaf
        /// mode, are removed, then the rest is divided by the ratio total minus the fixed count.
        /// For example, width 2000, tracks [1,0], OverLap 50 and ratio 1:1 give (2000 + 50) / 2 =
        /// 1025 per leaf. The actual width is shared the same way.
        /// </summary>
        private Tuple<List<double>, List<double>> GetLeafWidth(double width, double widthA)
        {
            var actualTotalRatio = ActualRatios.Sum();
            // A missing or empty fixed-width list is rebuilt with one 0 per leaf, so the index
            // lookups in the layout stay valid.
            if (_fixedLeafSize == null || _fixedLeafSize.Count == 0)
            {
                _fixedLeafSize = new List<double>();
                LouverLeafs.ForEach(o => _fixedLeafSize.Add(0));
            }
            var totalFixLeafSize = _fixedLeafSize.Sum();
            var fixCount = _fixedLeafSize.Count(d => d > 0);

            // Every fake mullion is taken to have the first one's profile width; with no fake
            // mullions the width is 0.
            var mullionWidth = FakeMullions == null || FakeMullions.Count == 0 ? 0 : FakeMullions[0].ProfileData.ProfileWidth;
            var unitLens = IfRatioByUpLeaf
                ? (width - _collidPointCount * mullionWidth + _crossPointCount * OverLap - totalFixLeafSize - VWidthSum.Sum()) / (actualTotalRatio - fixCount) : (width - _collidPointCount * mullionWidth + _crossPointCount * OverLap - totalFixLeafSize) / (actualTotalRatio - fixCount);
            var unitLenAs = IfRatioByUpLeaf
                ? (widthA - _collidPointCount * mullionWidth + _crossPointCount * OverLap - totalFixLeafSize - VWidthSum.Sum()) / (actualTotalRatio - fixCount) : (widthA - _collidPointCount * mullionWidth + _crossPointCount * OverLap - totalFixLeafSize) / (actualTotalRatio - fixCount);
            var unitLensList = GetUnitLens(unitLens);
            var unitLenAsList = GetUnitLens(unitLenAs);
            return new Tuple<List<double>, List<double>>(unitLensList, unitLenAsList);
        }

        /// <summary>
        /// 根据总宽算扇
        /// </summary>
        private void CalcLeafViaWidth(double left, double right, double leftA, double rightA)
        {
            // Places the leaves left to right. Each leaf's outer Y runs from the sash bottom to
            // the top container bar's Bottom. Its actual Y reaches into the bottom bar by a
            // track-specific insert and into the top bar by its insert. Each next leaf starts
            // OverLap before the previous leaf's end when tracks differ, or after a fake mullion
            // when they match. A leaf uses its fixed width when set, otherwise its ratio share.
            var lp1 = new UnitPoint(left, m_p1.Y);
            var lp1A = new UnitPoint(leftA, m_p1.Y);
            var y1A = ContainerBottomBar.TopA;
            var y2A = ContainerTopBar.BottomA;
            var y2 = ContainerTopBar.Bottom;

            var unitLensTuple = GetLeafWidth(right - left, rightA - leftA);
            var unitLens = unitLensTuple.Item1;
            var unitLenAs = unitLensTuple.Item2;

            #region 第一片
            LouverLeafs[0].P1 = lp1;
            var insBottom = ContainerBottomBar.QueryInsertLengthByTrackNo(LouverLeafs[0].BottomBar.ProfileData, LouverLeafs[0].TrackNo);
            var insTop = ContainerTopBar.QueryInsertLengthV(LouverLeafs[0].TopBar.ProfileData);
            LouverLeafs[0].P1A = new UnitPoint(lp1A.X, y1A - insBottom);
            LouverLeafs[0].P2 = new UnitPoint(LouverLeafs[0].P1.X + (_fixedLeafSize[0] > 0 ? _fixedLeafSize[0] : unitLens[0]), y2);
            LouverLeafs[0].P2A = new UnitPoint(LouverLeafs[0].P1A.X + (_fixedLeafSize[0] > 0 ? _fixedLeafSize[0] : unitLenAs[0]), y2A + insTop);
            LouverLeafs[0].ReCorrectSelfBars();
            #endregion
            #region 后面片
            var fmidx = 0;
            LouverLeafs.ForEach(o =>
            {
                var current = LouverLeafs.IndexOf(o);
                if (current > 0)
                {
                    var lastLeaf = LouverLeafs[current - 1];
                    if (o.TrackNo != lastLeaf.TrackNo)
                    {
                        // For example, if the previous leaf ends at 1025 and OverLap is 50, this
                        // leaf starts at 975. With a width of 1025 it ends at 2000, the right edge
                        // of a 2000-wide opening.
                        o.P1 = new UnitPoint(lastLeaf.P2.X - OverLap, m_p1.Y);
                        insBottom = ContainerBottomBar.QueryInsertLengthByTrackNo(o.BottomBar.ProfileData, o.TrackNo);
                        insTop = ContainerTopBar.QueryInsertLengthV(o.TopBar.ProfileData);
                        o.P1A = new UnitPoint(lastLeaf.P2A.X - OverLap, y1A - insBottom);
                        o.P2 = new UnitPoint(o.P1.X + (_fixedLeafSize[current] > 0 ? _fixedLeafSize[current] : unitLens[current]), y2);
                        o.P2A = new UnitPoint(o.P1A.X + (_fixedLeafSize[current] > 0 ? _fixedLeafSize[current] : unitLenAs[current]), y2A + insTop);
                        o.ReCorrectSelfBars();
                    }
                    else
                    {
                        // fmidx counts the same-track pairs met so far, so the nth pair uses the
                        // nth FakeMullionScreen bar, in the order SetFakeMullion created them.
                        fmidx += 1;
                        var fm = FakeMullions.Where(f => f.BarType == BarType.FakeMullionScreen).Skip(fmidx - 1).FirstOrDefault();
                        if (fm != null)
                        {
                            // The mullion's centre line sits half its profile width after the
                            // previous leaf, and the next leaf starts half a width further on, so
                            // the mullion occupies its full width between them. For example, a
                            // previous leaf ending at 900 with a profile of 40 puts the mullion at
                            // 920 and the next leaf at 940.
                            fm.P1 = new UnitPoint(lastLeaf.P2.X + fm.ProfileData.ProfileWidth / 2, lastLeaf.P1.Y);
                            fm.P1A = new UnitPoint(lastLeaf.P2A.X + fm.ProfileData.ProfileWidth / 2, lastLeaf.P1A.Y);
                            fm.P2 = new UnitPoint(fm.P1.X, lastLeaf.P2.Y);
                            fm.P2A = new UnitPoint(fm.P1A.X, lastLeaf.P2A.Y);
                            o.P1 = new UnitPoint(fm.P2.X + fm.ProfileData.ProfileWidth / 2, m_p1.Y);
                            insBottom = ContainerBottomBar.QueryInsertLengthByTrackNo(o.BottomBar.ProfileData, o.TrackNo);
                            insTop = ContainerTopBar.QueryInsertLengthV(o.TopBar.ProfileData);
                            o.P1A = new UnitPoint(fm.P2A.X + fm.ProfileData.ProfileWidth / 2, y1A - insBottom);
                            o.P2 = new UnitPoint(o.P1.X + (_fixedLeafSize[current] > 0 ? _fixedLeafSize[current] : unitLens[current]), y2);
                            o.P2A = new UnitPoint(o.P1A.X + (_fixedLeafSize[current] > 0 ? _fixedLeafSize[current] : unitLenAs[current]), y2A + insTop);
                            o.ReCorrectSelfBars();
                        }
                        else
                        {
                            // Without a matching fake mullion, the leaf starts exactly where the
                            // previous one ended.
                            o.P1 = new UnitPoint(lastLeaf.P2.X, m_p1.Y);
                            insBottom = ContainerBottomBar.QueryInsertLengthByTrackNo(o.BottomBar.ProfileData, o.TrackNo);
                            insTop = ContainerTopBar.QueryInsertLengthV(o.TopBar.ProfileData);
                            o.P1A = new UnitPoint(lastLeaf.P2A.X, y1A - insBottom);
                            o.P2 = new UnitPoint(o.P1.X + (_fixedLeafSize[current] > 0 ? _fixedLeafSize[current] : unitLens[current]), y2);
                            o.P2A = new UnitPoint(o.P1A.X + (_fixedLeafSize[current] > 0 ? _fixedLeafSize[current] : unitLenAs[current]), y2A + insTop);
                            o.ReCorrectSelfBars();
                        }
                    }
                }
                // Every leaf's shutter, including the first leaf's, is grown again after the leaf
                // has moved.
                o.Shutter.GrowToContainer();
            });
            #endregion
        }

        /// <summary>
        /// Picks the door or window default handle string from user parameters according to
        /// ComponentType. The push handle is hidden when the string is empty or lacks that shape's
        /// description. HideLockHandle and HideNormalHandle apply the same rule to their own
        /// shapes.
        /// </summary>
        private bool HidePushHandle
        {
            get
            {
                var type = ComponentType == ComponentType.Door
                    ? Program.CurrentUserEntity.Parameters.cc_defaultPushHandleDoor
                    : Program.CurrentUserEntity.Parameters.cc_defaultPushHandle;
                return string.IsNullOrEmpty(type) || !type.Contains(HandleShape.PushHandle.GetDescription(false));
            }
        }

        private bool HideLockHandle
        {
            get
            {
                var type = ComponentType == ComponentType.Door
                    ? Program.CurrentUserEntity.Parameters.cc_defaultPushHandleDoor
                    : Program.CurrentUserEntity.Parameters.cc_defaultPushHandle;
                return string.IsNullOrEmpty(type) || !type.Contains(HandleShape.LockHandle.GetDescription(false));
            }
        }

        private bool HideNormalHandle
        {
            get
            {
                var type = ComponentType == ComponentType.Door
                    ? Program.CurrentUserEntity.Parameters.cc_defaultPushHandleDoor
                    : Program.CurrentUserEntity.Parameters.cc_defaultPushHandle;
                return string.IsNullOrEmpty(type) || !type.Contains(HandleShape.NormalHandle.GetDescription(false));
            }
        }

        /// <summary>
        /// Turns one ratio unit into a width per leaf: the leaf's ratio times the unit, plus that
        /// leaf's VWidthSum in up-leaf mode. With a unit of 500 and ratios [2,1], this gives 1000
        /// and 500; adding a VWidthSum of 90 each in up-leaf mode gives 1090 and 590. The list
        /// length follows ActualRatios, so there is one entry per leaf.
        /// </summary>
        private List<double> GetUnitLens(double unitLens)
        {
            var ratios = ActualRatios;
            var lens = new List<double>();
            for (var i = 0; i < ratios.Count; i++)
            {
                if (IfRatioByUpLeaf)
                    lens.Add(ratios[i] * unitLens + VWidthSum[i]);
                else
                    lens.Add(ratios[i] * unitLens);
            }
            return lens;
        }

        #endregion

        #region method

        /// <summary>
        /// Each leaf works out its own colour from the order colour info.
        /// </summary>
        public void CalcColor(IColorInfo orderInfo)
        {
            LouverLeafs.ForEach(lf => lf.CalcColor(orderInfo));
        }

        #endregion


        #region 实现基类抽像方法

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// Screen rectangle of the background behind the most recently drawn width label; each
        /// DrawHorizontalLine call overwrites it.
        /// </summary>
        private RectangleF _DimRect = RectangleF.Empty;  // Rectangle的尺寸
        /// <summary>
        /// Maps each drawn width label's screen rectangle to its leaf. DrawLeafDim clears and
        /// refills it, and EditDim hit-tests against it, so editing works only on labels from the
        /// last draw.
        /// </summary>
        private Dictionary<RectangleF, LouverWindow> _dimHotspots = new Dictionary<RectangleF, LouverWindow>();
        /// <summary>
        /// Actual corners behind P1A and P2A. They stay Empty until set, which those getters treat
        /// as "use the outer corner".
        /// </summary>
        private UnitPoint m_p1A = UnitPoint.Empty;
        private UnitPoint m_p2A = UnitPoint.Empty;

        //外部尺寸的热点， 这个字典保存着尺寸所在的矩形和所属的窗，计算每个尺寸的位置，当点击鼠标时进行判断

        public LouverSash()
        {
            // Makes sure the lists exist before any method calls ForEach, Clear or Add on them.
            if (LouverLeafs == null)
            {
                LouverLeafs = new List<LouverWindow>();
                _fixedLeafSize = new List<double>();
            }
            if (HookBars == null)
                HookBars = new List<Bar>();
            if (FakeMullions == null)

                FakeMullions = new List<Bar>();
        }

        /// <summary>
        /// Sets up a newly placed sash. It takes width and colour from the layer, selects the sash
        /// and turns hooks on. When there are no leaves, it creates two from the two-leaf preset.
        /// It then applies the default tracks, mullions, hooks and handles, and grows into the
        /// frame under the point when one is found.
        /// </summary>
        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            ////根据原始数据确定尺寸
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;
            HasHook = true;
            if (LouverLeafs.Count == 0)
            {
                SashOpenWay = "TwoScreenLeaf_01_10";
                AddLeaf(2);
            }
            SetSash(true);
            var frame = Frame.FindFrame(canvas, layer, point);
            if (frame != null)
                GrowFromAnyPoint(frame, point);
        }

        public override IDrawObject Clone()
        {
            LouverSash clone = new LouverSash();
            return clone;
        }

        /// <summary>
        /// Rectangle in model units with its origin at (P1.X, P2.Y), and width and height taken as
        /// the differences between the two outer corners.
        /// </summary>
        private RectangleF _GetUnitRect()
        {
            var x = (float)m_p1.X;
            var y = (float)m_p2.Y;
            var width = (float)(m_p2.X - m_p1.X);
            var height = (float)(m_p2.Y - m_p1.Y);
            return new RectangleF(x, y, width, height);
        }

        /// <summary>
        /// Returns whether the point is inside the sash's screen rectangle, and also updates
        /// selection. Leaves are hit-tested from the highest track down. Once one leaf has a
        /// selected bar, bars selected in later, lower-track leaves are deselected, so the leaf
        /// drawn on top wins. Each fake mullion's selection is set from its own hit test.
        /// </summary>
        public override bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            RectangleF rect = _GetUnitRect();
            RectangleF screenRect = ScreenUtils.ToScreen(canvas, rect);
            bool contains = screenRect.Contains(canvas.ToScreen(point));
            var bars = new List<Leaf>();
            bars.AddRange(LouverLeafs);
            var focused = false;
            bars.OrderByDescending(lf => lf.TrackNo).ForEach(lf =>
            {
                lf.PointInObject(canvas, point);
                if (focused && lf.SelectedBar != null)
                    lf.SelectedBar.Selected = false;
                if (lf.SelectedBar != null)
                    focused = true;
            });
            FakeMullions.ForEach(fm => fm.Selected = fm.PointInObject(canvas, point));
            return contains;
        }

        public override bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            if (anyPoint)
            {
                return rect.ToScreen(canvas).IntersectsWith(GetBoundingRect(canvas));
            }
            else
            {
                return rect.Contains(GetBoundingRect(canvas));
            }
        }

        public override RectangleF GetBoundingRect(ICanvas canvas)
        {
            return ScreenUtils.ToScreen(canvas, _GetUnitRect());
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // Hidden leaves are skipped. The rest are drawn in ascending track order, so higher
            // tracks paint over lower ones, and fake mullions are drawn last. Each leaf takes the
            // sash's selection state.
            var leafs = LouverLeafs.Where(o => !o.IsHidden).ToList();
            leafs.OrderBy(lf => lf.TrackNo).ForEach(lf =>
            {
                lf.Selected = Selected;
                lf.Draw(canvas, unitrect);
            });
            FakeMullions.ForEach(fm => fm.Draw(canvas, unitrect));
        }

        /// <summary>
        /// Draws each leaf's own dimensions first, then the leaf width labels and the handle
        /// heights.
        /// </summary>
        public void DrawDim(ICanvas canvas, System.Drawing.Font font)
        {
            LouverLeafs.ForEach(lf => lf.DrawDim(canvas, font));
            DrawLeafDim(canvas, font);
            DrawHandleDim(canvas, font);
        }
        /// <summary>
        /// Draws one height dimension per distinct handle height, using the first leaf in each
        /// group. A user parameter chooses what is grouped: leaves with handle or lock addons,
        /// which also get lock heights, or non-fixed leaves that have a handle.
        /// </summary>
        private void DrawHandleDim(ICanvas canvas, Font font)
        {
            var sash = new List<Leaf>();
            sash.AddRange(Leafs);
            sash.AddRange(LouverLeafs);
            if (Program.CurrentUserEntity.Parameters.cc_new_addon_solution)
            {
                sash.Where(lf => lf.Addons != null && lf.Addons.Any(a => Leaf.LeafAddonType.Handle == a.AddonType)).ToLookup(lf => lf.HandleHeight, lf => lf).ForEach(kv => kv.First().DrawHandleDim(canvas, font));
                sash.Where(lf => lf.Addons != null && lf.Addons.Any(a => Leaf.LeafAddonType.Lock == a.AddonType)).ToLookup(lf => lf.LockHeight, lf => lf).ForEach(kv => kv.First().DrawLockDim(canvas, font));
            }
            else
            {
                sash.Where(lf => !lf.IsFix && lf.HasHandle).ToLookup(lf => lf.HandleHeight, lf => lf).ForEach(kv => kv.First().DrawHandleDim(canvas, font));
            }
        }
        private void DrawLeafDim(ICanvas canvas, System.Drawing.Font font)
        {
            // The && binds tighter than ||. Labels are therefore skipped whenever the sash is
            // selected, and while printing only when the parameter disallows leaf dimensions. The
            // hotspot map is rebuilt on each call.
            if (Selected || DrawObjectBase.IsPrint && !Program.CurrentUserEntity.Parameters.cc_allowDrawLeafDim)
                return;
            _dimHotspots.Clear();
            LouverLeafs.Where(o => !o.IsHidden).OrderBy(lf => lf.TrackNo).ForEach(lf =>
            {
                // A NaN actual width falls back to the outer width for the label text, while the
                // line itself always spans the outer width.
                var width = double.IsNaN(lf.ActualWidth) ? lf.TotalWidth : lf.ActualWidth;
                DrawHorizontalLine(canvas, new UnitPoint(lf.P1.X, lf.P1.Y + lf.BottomBar.ProfileData.ProfileWidth),
                    lf.TotalWidth, width.ToString("0.##"), font, lf);
            });
        }
        /// <summary>
        /// Draws a width dimension: extension lines rising 60 units from each end, and arrow
        /// segments from each end toward the centred text. An arrow segment is drawn only when the
        /// text leaves room for it. The text sits on a TransparentWhiteBrush box, and its area is
        /// recorded as a hotspot for the leaf.
        /// </summary>
        private void DrawHorizontalLine(ICanvas canvas, UnitPoint startPoint, double distance, string str, Font font, LouverWindow leaf)
        {
            //准备上面的线和箭头
            var pen = CreateDimArrowPen(canvas);
            //准备底部的线
            var pen1 = CreateDimNormalPen(canvas);

            UnitPoint start = startPoint;
            UnitPoint end = new UnitPoint(start.X, start.Y + 60);
            UnitPoint end1 = new UnitPoint(end.X + distance, end.Y);
            UnitPoint base1 = new UnitPoint(end1.X, start.Y);
            UnitPoint mid = HitUtil.LineMidpoint(end, end1);

            // Draw lines.
            canvas.Graphics.DrawLine(pen1, canvas.ToScreen(start), canvas.ToScreen(end));
            // Draw height string.
            var size = canvas.Graphics.MeasureString(str, font);
            var smid = canvas.ToScreen(mid);
            var sEnd = canvas.ToScreen(end);
            var ssEnd = canvas.ToScreen(end1);
            if (sEnd.X < smid.X - size.Width / 2f)
                canvas.Graphics.DrawLine(pen, sEnd, new PointF(smid.X - size.Width / 2f, sEnd.Y));
            if (ssEnd.X > smid.X + size.Width / 2f)
                canvas.Graphics.DrawLine(pen, ssEnd, new PointF(smid.X + size.Width / 2f, sEnd.Y));
            canvas.Graphics.DrawLine(pen1, canvas.ToScreen(end1), canvas.ToScreen(base1));
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // The background box is 70% of the text height, while the hotspot uses the full
            // height, so clicks just above or below the box still hit.
            _DimRect = new RectangleF(smid.X - size.Width / 2, smid.Y - (float)(size.Height * 0.7) / 2, size.Width, (float)(size.Height * 0.7));
            canvas.Graphics.FillRectangle(DrawUtils.TransparentWhiteBrush, _DimRect);
            canvas.Graphics.DrawString(str, font, new SolidBrush(Color), smid, stringFormat);
            _dimHotspots.Add(new RectangleF(smid.X - size.Width / 2, smid.Y - size.Height / 2, size.Width, size.Height), leaf);
        }

        /// <summary>
        /// Opens the leaf editor for the width label under the point. A miss yields a default entry
        /// with a null leaf, and nothing opens. The callback stores the new fixed width (0 unfixes)
        /// and open way, then recalculates. With three leaves and two fixed, fixing the third is
        /// refused with a message, because GetLeafWidth needs one ratio-sized leaf. Setting any
        /// leaf to 0 is always allowed.
        /// </summary>
        public void EditDim(ICanvas canvas, UnitPoint point)
        {
            var p = canvas.ToScreen(point);
            var kvp = _dimHotspots.FirstOrDefault(k => k.Key.Contains(p));
            if (kvp.Value != null)
            {
                var idx = LouverLeafs.IndexOf(kvp.Value);
                var isFix = _fixedLeafSize[idx] > 0;
                using (var form = new UiTools.LouverSashPropertyEditor(kvp.Value,isFix))
                {
                    form.OnFixedWidthDetermined += (width, openWay) =>
                    {
                        if (_fixedLeafSize.Count(d => d > 0) == _fixedLeafSize.Count - 1 && MyMath.IsEqual(_fixedLeafSize[idx], 0) && !MyMath.IsEqual(width,0))
                        {
                            XtraMessageBox.Show("不能固定所有推拉窗扇", Program.Vendor);
                            return;
                        }
                        _fixedLeafSize[idx] = width;
                        kvp.Value.LeafOpenWay = openWay;
                        CalcSash();
                    };
                    form.ShowDialog();
                }
            }
        }
        #endregion

        #region method
        /// <summary>
        /// Builds the status text and needs all four container bars; otherwise it returns empty. If
        /// a leaf's bead has a selected bar, that bead's text is returned. Otherwise the selected
        /// bar, or else the first leaf's left bar, decides the detail. By default the detail is the
        /// overlap; for top or bottom bars it is the insert length into that container bar, and for
        /// left or right bars it is the insert only at the sash's outer edge.
        /// </summary>
        public override string GetInfoAsString()
        {
            if (ContainerLeftBar == null || ContainerRightBar == null || ContainerTopBar == null || ContainerBottomBar == null)
            {
                return string.Empty;
            }
            var info = "";
            var bars = new List<Bar>();
            LouverLeafs.ForEach(lf =>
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
            LouverLeafs.ForEach(sl =>
            {
                bars.AddRange(sl.Bars);
                if (sl.HasBead && sl.DockingBead != null)
                {
                    bars.AddRange(sl.DockingBead.Bars);
                    if (sl.DockingBead.SelectedBar != null)
                    {
                        info = sl.DockingBead.GetInfoAsString();
                    }
                }
            });
            if (!string.IsNullOrEmpty(info))
            {
                return info;
            }
            bars.AddRange(FakeMullions);
            var sbar = bars.FirstOrDefault(b => b.Selected) ??
                       LouverLeafs[0].LeftBar;
            info = string.Format("{0}：{1}mm", "重叠位", sbar.ProfileData.GetOverLap(LouverLeafs.Count));
            if (sbar.Position == BarPosition.IBarUp)
            {
                info = string.Format("{0}：{1}mm", "搭接量", ContainerTopBar.QueryInsertLength(sbar.ProfileData).ToString("0.##"));
            }
            if (sbar.Position == BarPosition.IBarDown)
            {
                info = string.Format("{0}：{1}mm", "搭接量", ContainerBottomBar.QueryInsertLength(sbar.ProfileData).ToString("0.##"));
            }
            if (sbar.Position == BarPosition.IBarLeft)
            {
                if (MyMath.IsEqual(sbar.Left, P1.X))
                {
                    info = string.Format("{0}：{1}mm", "搭接量", ContainerLeftBar.QueryInsertLength(sbar.ProfileData).ToString("0.##"));
                }
            }
            if (sbar.Position == BarPosition.IBarRight)
            {
                if (MyMath.IsEqual(sbar.Right, P2.X))
                {
                    info = string.Format("{0}：{1}mm", "搭接量", ContainerRightBar.QueryInsertLength(sbar.ProfileData).ToString("0.##"));
                }
            }

            // With hooks on, the first leaf's handle height is appended.
            if (HasHook)
            {
                var leaf = LouverLeafs.FirstOrDefault();
                if (leaf != null)
                {
                    info += string.Format("{0}:{1}mm", "护栏扇扇执手高度", leaf.HandleHeight);
                }
            }
            var str = string.Format("{0}@起点 {1}{2}：{3} X {4} {5}：{6}/{7} {8}：{9}mm {10}：{11}mm {12}",
                        OpeningType,
                        m_p1.PosAsString(),
                        "实际高宽",
                        ActualHeight.ToString("0.##"),
                        ActualWidth.ToString("0.##"),
                        "材料",
                        sbar.ProfileData.name,
                        sbar.ProfileData.code,
                        "宽",
                        sbar.ProfileData.ProfileWidth,
                        "护栏扇插入量",
                        sbar.GlassInsertLen.ToString("0.##"),
                        info);
            return str;
        }
        #endregion
        #region Frame联动

        /// <summary>
        /// The setter passes the frame to every leaf; leaf shutters receive theirs from the leaf in
        /// GrowToContainer.
        /// </summary>
        public Frame DockingFrame
        {
            get { return _dockingFrame; }
            set
            {

                _dockingFrame = value;
                if (LouverLeafs != null)
                {
                    LouverLeafs.ForEach(sf => sf.DockingFrame = value);
                }

            }
        }
        [ProtoMember(15)]
        public override string DockingFrameId { get; set; }
        [ProtoMember(16)]
        public override string ContainerId { get; set; }
        public override UnitPoint GrowPoint
        {
            get
            {
                return HitUtil.CenterPointFrom2Points(m_p1, m_p2);
            }
        }

        /// <summary>
        /// Docks the sash into the closed area of the frame around the point. Outer edges come from
        /// the container bars' inner faces. Actual edges reach into those bars by the first or last
        /// leaf's insert length, with the bottom insert chosen by track. The sash registers as
        /// growable on all four bars, so all four sides must be found. CalcSash runs before the
        /// base class finishes.
        /// </summary>
        public override void GrowFromAnyPoint(Frame frame, UnitPoint p)
        {
            DockingFrame = frame;
            #region 重新定义子框
            double left = 0, top = 0, down = 0, right = 0;
            double leftA = 0, downA = 0, rightA = 0, topA = 0;
            IContainer container = frame.FindClosedFromAnyPoint(p, null, this);
            if (container.Bottom != null)
            {
                var bottomBar = container.Bottom;
                top = bottomBar.Top;
                downA = bottomBar.TopA - bottomBar.QueryInsertLengthByTrackNo(LouverLeafs.First().BottomBar.ProfileData, LouverLeafs.First().TrackNo);
                ContainerBottomBar = bottomBar;
            }
            if (container.Left != null)
            {
                var leftBar = container.Left;
                left = leftBar.Right;
                leftA = leftBar.RightA - leftBar.QueryInsertLength(LouverLeafs.First().LeftBar.ProfileData);
                ContainerLeftBar = leftBar;
            }
            if (container.Top != null)
            {
                var topBar = container.Top;
                down = topBar.Bottom;
                topA = topBar.BottomA + topBar.QueryInsertLength(LouverLeafs.First().TopBar.ProfileData);
                ContainerTopBar = topBar;
            }
            if (container.Right != null)
            {
                var rightBar = container.Right;
                right = rightBar.Left;
                rightA = rightBar.LeftA + rightBar.QueryInsertLength(LouverLeafs.Last().RightBar.ProfileData);
                ContainerRightBar = rightBar;
            }
            //加入父容器
            ContainerTopBar.DownGrowables.Add(this);
            ContainerBottomBar.UpGrowables.Add(this);
            ContainerLeftBar.RightGrowables.Add(this);
            ContainerRightBar.LeftGrowables.Add(this);
            m_p1 = new UnitPoint(left, top);
            m_p2 = new UnitPoint(right, down);

            m_p1A = new UnitPoint(leftA, downA);
            m_p2A = new UnitPoint(rightA, topA);

            CalcSash();
            #endregion
            base.GrowFromAnyPoint(frame, p);

        }

        /// <summary>
        /// Delegates to GrowToContainer.
        /// </summary>
        public override void GrowToContainer2()
        {
            GrowToContainer();
        }

        /// <summary>
        /// Recomputes the outer and actual corners from the stored container bars, the same way
        /// GrowFromAnyPoint does, and runs CalcSash. It then copies the first leaf's shutter gap
        /// and mode to every leaf and docks each shutter inside its own leaf's bars before growing
        /// it. Requires all four container bars and at least one leaf.
        /// </summary>
        public override void GrowToContainer()
        {
            var top = ContainerBottomBar.Top;
            var downA = ContainerBottomBar.TopA - ContainerBottomBar.QueryInsertLengthByTrackNo(LouverLeafs.First().BottomBar.ProfileData, LouverLeafs.First().TrackNo);
            var left = ContainerLeftBar.Right;
            var leftA = ContainerLeftBar.RightA - ContainerLeftBar.QueryInsertLength(LouverLeafs.First().LeftBar.ProfileData);
            var down = ContainerTopBar.Bottom;
            var topA = ContainerTopBar.BottomA + ContainerTopBar.QueryInsertLength(LouverLeafs.First().TopBar.ProfileData);
            var right = ContainerRightBar.Left;
            var rightA = ContainerRightBar.LeftA + ContainerRightBar.QueryInsertLength(LouverLeafs.Last().RightBar.ProfileData);

            m_p1 = new UnitPoint(left, top);
            m_p2 = new UnitPoint(right, down);

            m_p1A = new UnitPoint(leftA, downA);
            m_p2A = new UnitPoint(rightA, topA);

            CalcSash();
            var shutterBlankWidth = LouverLeafs[0].Shutter.GridGap;
            var mode = LouverLeafs[0].Shutter.Mode;
            LouverLeafs.ForEach(fs =>
            {
                fs.Shutter.GridGap = shutterBlankWidth;
                fs.Shutter.Mode = mode;
                fs.Shutter.DockingFrame = fs.DockingFrame;
                fs.Shutter.ContainerBottomBar = fs.BottomBar;
                fs.Shutter.ContainerTopBar = fs.TopBar;
                fs.Shutter.ContainerLeftBar = fs.LeftBar;
                fs.Shutter.ContainerRightBar = fs.RightBar;
                fs.Shutter.GrowToContainer();

            });

        }

        #endregion

        #region CutoptLight
        /// <summary>
        /// Feeds the material compiler with the source, the leaf count, leaf widths and
        /// with/without flags, plus the hook bars when HasHook is set. Each container bar gets its
        /// Position before it is passed to calcAuxBar. The inner width is produced before the top
        /// and bottom bars and the inner height after them, under the same key. Track parameters,
        /// side bars and visible leaves follow.
        /// </summary>
        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar)
        {
            compiler.Produce("来源", "护栏推拉扇");
            compiler.Produce("扇数", LouverLeafs.Count);
            var fixLeaf = LouverLeafs.FirstOrDefault(o => o.LeafOpenWay == LeafOpenWay.None);
            if (fixLeaf != null)
            {
                compiler.Produce("固定扇宽", fixLeaf.ActualWidth);
            }

            compiler.Produce("扇宽", LouverLeafs[0].ActualWidth);
            compiler.Produce("护栏扇宽", LouverLeafs[0].ActualWidth);

            compiler.Produce("固定", (LouverLeafs.Any(o => o.LeafOpenWay == LeafOpenWay.None)) ? "带" : "不带");
            compiler.Produce("护栏窗", LouverLeafs.Count > 0 ? "带" : "不带");
            compiler.Produce("护栏扇", LouverLeafs.Count > 0 ? "带" : "不带");
            if (HasHook)
            {
                HookBars.ForEach(bar => calcAuxBar(bar, compiler));
            }
            compiler.Produce("内空", ContainerRightBar.LeftA - ContainerLeftBar.RightA);
            ContainerTopBar.Position = BarPosition.IBarUp;
            ContainerBottomBar.Position = BarPosition.IBarDown;
            ContainerLeftBar.Position = BarPosition.IBarLeft;
            ContainerRightBar.Position = BarPosition.IBarRight;
            calcAuxBar(ContainerTopBar, compiler);
            calcAuxBar(ContainerBottomBar, compiler);
            compiler.Produce("内空", ContainerTopBar.BottomA - ContainerBottomBar.TopA);
            //推拉窗料型轨道参数
            ParseAuxTrackParam(compiler);

            calcAuxBar(ContainerLeftBar, compiler);
            calcAuxBar(ContainerRightBar, compiler);
            //推拉窗扇中的件打条
            LouverLeafs.Where(s => !s.IsHidden).ForEach(sl => sl.CalcLeafAuxBar(compiler, calcAuxBar));
        }

        /// <summary>
        /// Runs only for a DoorCill bottom profile that has a track parameter string. It splits on
        /// ASCII or full-width commas and produces one numbered value per track, using "0" where
        /// the list is short. For example, "12,15" with three tracks gives 12, 15 and 0.
        /// </summary>
        private void ParseAuxTrackParam(Compiler compiler)
        {
            var bottomProfile = ContainerBottomBar.ProfileData;
            if (bottomProfile.profile_type != BarType.DoorCill || string.IsNullOrEmpty(bottomProfile.aux_track_param))
                return;
            var trackParam = bottomProfile.aux_track_param.Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            for (var i = 0; i < bottomProfile.track_count; i++)
            {
                compiler.Produce(string.Format("{0}号轨道参数", i + 1), trackParam.Count > i ? trackParam[i] : "0");
            }
        }
        #endregion
        public static string MenuName = "LouverSash";

        #region Opening

        public string OpeningType
        {
            get { return "护栏推拉扇"; }
        }

        /// <summary>
        /// 门窗洞口宽
        /// </summary>
        public double OpeningWidth
        {
            get
            {
                // Distance between the X values of the left and right container bars.
                var left = ContainerLeftBar.X;
                var right = ContainerRightBar.X;
                return right - left;
            }
        }

        /// <summary>
        /// 门窗洞口高
        /// </summary>
        public double OpeningHeight
        {
            get
            {
                // Distance between the Y values of the top and bottom container bars.
                var top = ContainerTopBar.Y;
                var bottom = ContainerBottomBar.Y;
                return top - bottom;
            }
        }

        /// <summary>
        /// 门窗洞口面积
        /// </summary>
        public double OpeningArea
        {
            // Multiplies width by height and scales by 0.000001, turning square millimetres into
            // square metres.
            get { return OpeningWidth * OpeningHeight * 0.000001d; }
        }

        public double OpeningAreaConverter
        {
            get
            {
                // Divides each side by the user's unit converter and rounds it up with the
                // configured rounding before multiplying, so rounding applies per side, not to the
                // area.
                return MyMath.Ceiling(OpeningWidth / Program.CurrentUserEntity.Parameters.unitConverter
                    , Program.CurrentUserEntity.Parameters.unitConverterRound) * MyMath.Ceiling(OpeningHeight / Program.CurrentUserEntity.Parameters.unitConverter
                    , Program.CurrentUserEntity.Parameters.unitConverterRound);
            }
        }

        /// <summary>
        /// 门窗扇个数
        /// </summary>
        public int OpeningWindowCount
        {
            get { return LouverLeafs.Count; }
        }

        public void SetProfiles(List<ProfileData> profiles, ProductSeriesData seriesData)
        {
            // Each leaf picks its own profiles. The first FakeMullionScreen profile, when there is
            // one, replaces the profile of every fake mullion of that type.
            LouverLeafs.ForEach(leaf => leaf.SetProfiles(profiles, seriesData));
            var fakeMullionScreenProfile = profiles.FirstOrDefault(t => t.profile_type == BarType.FakeMullionScreen);
            if (fakeMullionScreenProfile != null)
                FakeMullions.Where(p => p.BarType == BarType.FakeMullionScreen).ForEach(p => p.ProfileData = fakeMullionScreenProfile);
        }

        public bool HideContainerBottomBar { get; set; }

        /// <summary>
        /// HasFlip is always false and its setter ignores the value.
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

        public override List<IDrawObject> GetComponets()
        {
            var list = new List<IDrawObject>();
            // Only visible leaves are returned; fake mullions are not included.
            if (LouverLeafs.Any())
            {
                list.AddRange(LouverLeafs.Where(s => !s.IsHidden).ToList());
            }
            return list;
        }
        /// <summary>
        /// 生成五金单，外开
        /// </summary>
        public bool IsOut
        {
            get { return false; }
        }
        /// <summary>
        /// 生成五金单，内开
        /// </summary>
        public bool IsInner
        {
            get { return false; }
        }
        /// <summary>
        /// 是否生成材料单
        /// </summary>
        public bool IsMove
        {
            get { return true; }
        }

        /// <summary>
        /// 所有单体
        /// </summary>
        public List<Bar> AllBars
        {
            get
            {
                // Collects the bars of visible leaves plus all fake mullions. Flip bars are never
                // added, because HasFlip is always false.
                var list = new List<Bar>();
                if (LouverLeafs != null && LouverLeafs.Any())
                {
                    list.AddRange(LouverLeafs.Where(s => !s.IsHidden).SelectMany(lf=>lf.AllBars));
                }
                if (FakeMullions != null && FakeMullions.Any())
                {
                    list.AddRange(FakeMullions);
                }
                if(HasFlip && Flip!=null)
                    list.AddRange(Flip.Bars);
                return list;
            }
        }
        #endregion
    }
}
