/*
 * Models a two-leaf louver opening that docks into one cell of a frame. It holds two LouverWindow
 * leaves (index 0 is the left leaf, index 1 the right), optional fake mullions between them and an
 * optional Flip, and keeps all of them sized to the four container bars around the cell.
 * GrowToContainer reads those bars and sets the outer corners (m_p1/m_p2) and the actual corners
 * (m_p1A/m_p2A). It then runs the size calculator registered for the leaf count, which places both
 * leaves and the fake mullion and rewrites the cutting-formula text of every bar. _fixedLeafSize
 * holds an optional user-fixed width per leaf: EditDim sets it from a dialog opened on a dimension
 * hotspot that DrawLeafDim recorded, and then re-grows the object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using DevExpress.XtraEditors;
using ProtoBuf;
using Canvas.DrawTools;
using Canvas.UiTools;
using DevExpress.XtraPrinting.Native;

namespace Canvas.MyDrawTools
{
    [ProtoContract]
    public partial class DoubleLouverLeaf : ClosedObjectLite, IFrameDockable, IAuxBarCaculator, IColorCaculator, IOpening,
        IHaveDockingFrameId, IHaveRelation, ISupportReferenceLine, IStandardLeaf
    {
        /// <summary>
        /// 对外接口左下角点
        /// </summary>
        [ProtoMember(1)]
        protected UnitPoint m_p1;

        /// <summary>
        /// 对外接口右上角点
        /// </summary>
        [ProtoMember(2)]
        protected UnitPoint m_p2;

        /// <summary>
        /// 构件类型
        /// </summary>
        private ComponentType _componentType;
        /// <summary>
        /// Midpoint of the outer rectangle between m_p1 and m_p2; GrowPoint returns the same point.
        /// </summary>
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

        /// <summary>
        /// Builds a new list on every read, holding only the LouverWindows elements that are Leaf
        /// instances, so adding to the returned list does not change the leaves.
        /// </summary>
        public List<Leaf> Leafs
        {
            get { return LouverWindows.OfType<Leaf>().ToList(); }
        }
        /// <summary>
        /// Serialized leaf list. The layout, formula and dimension code reads indices 0 and 1
        /// directly, so it expects two leaves once the object is initialized.
        /// </summary>
        [ProtoMember(3)]
        public List<LouverWindow> LouverWindows { get; set; }
        /// <summary>
        /// Serialized list of mullion bars between the two leaves. The layout and width code reads
        /// only the first element's profile width, and ResetFakeMullions puts one bar back whenever
        /// the list is empty.
        /// </summary>
        [ProtoMember(4)]
        public List<Bar> FakeMullions { get; set; }

        /// <summary>
        /// Setting the component type also pushes the value to every leaf, so the LouverWindows
        /// list must already exist when this setter runs.
        /// </summary>
        [ProtoMember(8)]
        public override ComponentType ComponentType
        {
            get { return _componentType; }
            set
            {
                _componentType = value;
                SetLeafComponentType();
            }
        }

        /// <summary>
        /// Copies the stored component type onto each leaf, keeping the leaves consistent with the
        /// container.
        /// </summary>
        private void SetLeafComponentType()
        {
            LouverWindows.ForEach(f => f.ComponentType = _componentType);
        }

        /// <summary>
        /// 不固定扇宽度，可移动
        /// </summary>
        public bool IsMove
        {
            // True when the left leaf is LeftFixRightMove and the left container bar is a Mullion,
            // or when the right leaf is RightFixLeftMove and the right container bar is a Mullion.
            // Because || short-circuits, the second leaf is read only when the first test fails.
            get
            {
                // An empty leaf list counts as not movable, so no index is read.
                if (LouverWindows.Count == 0) return false;
                return LouverWindows[0].LeafOpenWay == LeafOpenWay.LeftFixRightMove && ContainerLeftBar is Mullion ||
                    LouverWindows[1].LeafOpenWay == LeafOpenWay.RightFixLeftMove && ContainerRightBar is Mullion;
            }
        }

        /// <summary>
        /// Outer width. Setting it moves only m_p2.X and keeps m_p1 fixed: with m_p1.X = 100,
        /// setting 1200 puts m_p2.X at 1300.
        /// </summary>
        public double TotalWidth
        {
            get { return m_p2.X - m_p1.X; }
            set { m_p2.X = value + m_p1.X; }
        }

        /// <summary>
        /// Outer height. Setting it moves only m_p2.Y, keeping the lower-left corner m_p1 fixed.
        /// </summary>
        public double TotalHeight
        {
            get { return m_p2.Y - m_p1.Y; }
            set { m_p2.Y = m_p1.Y + value; }
        }
        /// <summary>
        /// Setting the layer also moves every leaf to it. The null check covers the case where the
        /// leaf list does not exist yet.
        /// </summary>
        public override DrawingLayer Layer
        {
            get { return base.Layer; }
            set
            {
                base.Layer = value;
                if (LouverWindows != null)
                {
                    LouverWindows.ForEach(lf => lf.Layer = value);
                }
            }
        }

        /// <summary>
        /// Type key for this object; the Id property returns this same string.
        /// </summary>
        public static string ObjectType { get { return "doubleLouverLeaf"; } }

        /// <summary>
        /// Actions keyed by leaf count. The constructor registers key 2 in both, and
        /// GrowToContainer looks up the size calculator by the current leaf count.
        /// </summary>
        private readonly Dictionary<int, Action> _leafCountSetter = new Dictionary<int, Action>();
        private readonly Dictionary<int, Action> _leafSizeCalculator = new Dictionary<int, Action>();

        /// <summary>
        /// On a freshly constructed object LouverWindows is still null, so the leaf list and the
        /// fixed-size list are both created empty here. InitializeFromModel then fills them with
        /// two leaves and two zero entries.
        /// </summary>
        public DoubleLouverLeaf()
        {
            if (LouverWindows == null)
            {
                LouverWindows = new List<LouverWindow>();
                _fixedLeafSize = new List<double>();
            }

            // Keeps any fake mullion list that already exists and otherwise starts an empty one.
            FakeMullions = FakeMullions ?? new List<Bar>();
            _leafCountSetter.Add(2, LeafCountTo2);
            _leafSizeCalculator.Add(2, LeafCountCalc2);
        }

        /// <summary>
        /// Trims the object back to two leaves. It returns at once when there are exactly two.
        /// Otherwise it resets the mirrored open ways, drops every leaf and fixed-size entry past
        /// index 1, removes the fake mullions and re-grows. Both lists need at least two entries
        /// for RemoveRange to succeed.
        /// </summary>
        private void LeafCountTo2()
        {
            if (LouverWindows.Count == 2) return;
            LouverWindows[0].LeafOpenWay = LeafOpenWay.LeftWindRightWind;
            LouverWindows[1].LeafOpenWay = LeafOpenWay.RightWindLeftWind;
            LouverWindows.RemoveRange(2, LouverWindows.Count - 2);
            _fixedLeafSize.RemoveRange(2, _fixedLeafSize.Count - 2);
            FakeMullions.Clear();
            GrowToContainer();
        }

        /// <summary>
        /// 获取扇的左实际定位向左偏移量
        /// </summary>
        private double LeftPrefix
        {
            // The amount the left leaf's fixed width is shifted by when
            // cc_doubleLeafContainBarWidth is on: half the first fake mullion's width (or 0
            // without one), plus the left container's profile width, minus how far the leaf's left
            // bar inserts into it. Example: mullion 40, container 60, insert 10 gives 20 + 60 - 10
            // = 70.
            get
            {
                var container = ContainerLeftBar;
                var extra = FakeMullions.Any() ? FakeMullions[0].ProfileData.ProfileWidth / 2 : 0;
                return extra + container.ProfileData.ProfileWidth - container.QueryInsertLength(LouverWindows[0].LeftBar.ProfileData);
            }
        }

        /// <summary>
        /// 获取扇的右实际定位向左偏移量
        /// </summary>
        private double RightPrefix
        {
            // Mirror of LeftPrefix for the right leaf, using the right container bar and the right
            // leaf's right bar. The same example numbers also give 70.
            get
            {
                var container = ContainerRightBar;
                var extra = FakeMullions.Any() ? FakeMullions[0].ProfileData.ProfileWidth / 2 : 0;
                return extra + container.ProfileData.ProfileWidth - container.QueryInsertLength(LouverWindows[1].RightBar.ProfileData);
            }
        }

        /// <summary>
        /// Lays out two leaves and the fake mullions inside the corners that GrowToContainer has
        /// already set. Each leaf gets either its fixed width or an equal share of what remains.
        /// The method then regenerates every bar formula, so it must run after the corners and
        /// container bars are up to date.
        /// </summary>
        private void LeafCountCalc2()
        {
            // Without stored fixed widths, both leaves are treated as unfixed (0 means the leaf
            // takes a share).
            if (_fixedLeafSize == null || _fixedLeafSize.Count == 0)
            {
                _fixedLeafSize = new List<double> { 0, 0 };
            }
            // With this parameter on, stored fixed widths include the leaf's prefix, so the prefix
            // is taken off here before layout. It is added back inside the right leaf's delegate
            // below, so the stored value is the same after the call.
            if (Program.CurrentUserEntity.Parameters.cc_doubleLeafContainBarWidth)
            {
                if (_fixedLeafSize[0] > LeftPrefix)
                {
                    _fixedLeafSize[0] -= LeftPrefix;
                }
                else if (_fixedLeafSize[1] > RightPrefix)
                {
                    _fixedLeafSize[1] -= RightPrefix;
                }
            }

            var leftLeaf = LouverWindows[0];

            var y1A = ContainerBottomBar.TopA;
            // The right leaf starts at the right edge of this bar: the left leaf's right bar by
            // default, or the first fake mullion when there is one.
            var middleBar = leftLeaf.RightBar;
            var specialWidth = 0d;
            if (FakeMullions.Any())
            {
                specialWidth = FakeMullions[0].ProfileData.ProfileWidth;
                middleBar = FakeMullions[0];
            }
            // Remaining width per unfixed leaf. Example: TotalWidth 1200, mullion 40 and no fixed
            // width gives (1200 - 40 - 0) / 2 = 580. With _fixedLeafSize [500, 0] it gives (1200 -
            // 40 - 500) / 1 = 660. EditDim zeroes every entry before setting one, so that path
            // leaves at most one entry positive and the divisor at 1 or 2.
            var fixedWidth = _fixedLeafSize.Sum();
            var fixedcount = _fixedLeafSize.Count(d => d > 0);
            var unitLen = (TotalWidth - specialWidth - fixedWidth) / (LouverWindows.Count - fixedcount);
            // The same share computed from the actual width; it feeds the leaves' P2A corners.
            var unitLenA = (ActualWidth - specialWidth - fixedWidth) / (LouverWindows.Count - fixedcount);

            var hasContainerBottomBar = ContainerBottomBar != null && ContainerBottomBar.IsVisibility;
            // Insert lengths of the container bars into the leaves' outer side bars. They are
            // added or removed so that the fixed leaf keeps its value and the other leaf absorbs
            // the difference.
            var leftprefix = ContainerLeftBar.QueryInsertLength(LouverWindows[0].LeftBar.ProfileData);
            var righttprefix = ContainerRightBar.QueryInsertLength(LouverWindows[1].RightBar.ProfileData);
            // The placement runs as the delegate passed to the leaf's
            // ApplyHandleHeightRuleAfterDoAction, so each corner is set inside that call.
            leftLeaf.ApplyHandleHeightRuleAfterDoAction(() =>
            {
                leftLeaf.P1 = m_p1;
                var bottomOffset = ContainerBottomBar.QueryInsertLengthV(leftLeaf.BottomBar.ProfileData);
                // The actual left edge sits the insert length left of the container's inner face.
                // The actual bottom drops by the bottom insert length, and also by the leaf bottom
                // bar's fit_position_width when no visible bottom container bar exists.
                leftLeaf.P1A = new UnitPoint(ContainerLeftBar.RightA - RelationManager.InsertLength(ContainerLeftBar.ProfileData, leftLeaf.LeftBar.ProfileData), y1A - bottomOffset - (hasContainerBottomBar ? 0 : leftLeaf.BottomBar.ProfileData.fit_position_width));
                // Outer width choice: a fixed left leaf gets its fixed width minus its left
                // insert; when the right leaf is fixed, the left leaf gets the share plus the
                // right insert; otherwise it gets the plain share.
                if (_fixedLeafSize[0] > 0)
                {
                    leftLeaf.P2 = new UnitPoint(leftLeaf.P1.X + _fixedLeafSize[0] - leftprefix, m_p2.Y);
                }
                else if (_fixedLeafSize[1] > 0)
                {
                    leftLeaf.P2 = new UnitPoint(leftLeaf.P1.X + unitLen + righttprefix, m_p2.Y);
                }
                else
                {
                    leftLeaf.P2 = new UnitPoint(leftLeaf.P1.X + unitLen, m_p2.Y);
                }
                // The actual width uses the stored fixed value directly, or the share computed
                // from the actual width.
                leftLeaf.P2A = new UnitPoint(leftLeaf.P1A.X + (_fixedLeafSize[0] > 0 ? _fixedLeafSize[0] : unitLenA), m_p2A.Y);
                // The leaf rebuilds its own bars only after all four corners are set, so every bar
                // sees the final rectangle.
                leftLeaf.ReCorrectSelfBars();

            });

            FakeMullions.ForEach(fml =>
            {
                // Each fake mullion's X is half its profile width right of the left leaf's right
                // edge. Its actual bottom follows the left leaf's P1A.
                fml.P1 = new UnitPoint(leftLeaf.P2.X + fml.ProfileData.ProfileWidth / 2, m_p1.Y);
                fml.P1A = new UnitPoint(leftLeaf.P2A.X + fml.ProfileData.ProfileWidth / 2, leftLeaf.P1A.Y);

                fml.P2 = new UnitPoint(fml.P1.X, m_p2.Y);
                // The actual top is lifted by the vertical insert length of the left leaf's right
                // bar into the mullion profile.
                fml.P2A = new UnitPoint(fml.P1A.X, m_p2A.Y + leftLeaf.RightBar.QueryInsertLengthV(fml.ProfileData));
            });
            var rightLeaf = LouverWindows[1];
            rightLeaf.ApplyHandleHeightRuleAfterDoAction(() =>
            {
                // The right leaf's outer and actual left edges come from middleBar, so this runs
                // after the fake mullions are placed.
                rightLeaf.P1 = new UnitPoint(middleBar.Right, m_p1.Y);
                var bottomOffset = ContainerBottomBar.QueryInsertLengthV(rightLeaf.BottomBar.ProfileData);
                rightLeaf.P1A = new UnitPoint(middleBar.RightA, y1A - bottomOffset - (hasContainerBottomBar ? 0 : rightLeaf.BottomBar.ProfileData.fit_position_width));

                // Mirror of the left leaf's width choice, with the roles of the fixed and unfixed
                // leaf swapped.
                if (_fixedLeafSize[0] > 0)
                {
                    rightLeaf.P2 = new UnitPoint(rightLeaf.P1.X + unitLen + leftprefix, m_p2.Y);
                }
                else if (_fixedLeafSize[1] > 0)
                {
                    rightLeaf.P2 = new UnitPoint(rightLeaf.P1.X + _fixedLeafSize[1] - righttprefix, m_p2.Y);
                }
                else
                {
                    rightLeaf.P2 = new UnitPoint(rightLeaf.P1.X + unitLen, m_p2.Y);
                }
                rightLeaf.P2A = new UnitPoint(rightLeaf.P1A.X + (_fixedLeafSize[1] > 0 ? _fixedLeafSize[1] : unitLenA), m_p2A.Y);
                rightLeaf.ReCorrectSelfBars();

                // Adds the prefix back to the entry that was reduced at the start, so repeated
                // layouts do not keep shrinking the stored fixed width.
                if (Program.CurrentUserEntity.Parameters.cc_doubleLeafContainBarWidth)
                {
                    if (_fixedLeafSize[0] > 0)
                    {
                        _fixedLeafSize[0] += LeftPrefix;
                    }
                    else if (_fixedLeafSize[1] > 0)
                    {
                        _fixedLeafSize[1] += RightPrefix;
                    }
                }
            });
            
            // Formulas depend on the bar positions and fixed sizes just set, so they are rebuilt
            // after every layout.
            LeafBarFormulaString2();

        }

        /// <summary>
        /// Writes a compact FormulaString and a labelled FormulaTooltip for every fake mullion and
        /// every leaf bar. Signed terms use "+0.##;-0.##", so each term carries its own sign: 5
        /// becomes "+5", -3 becomes "-3", 2.5 becomes "+2.5", and zero takes the first section and
        /// prints "+0".
        /// </summary>
        private void LeafBarFormulaString2()
        {
            var hasContainerBottomBar = ContainerBottomBar != null && ContainerBottomBar.IsVisibility;
            var leftLeaf = LouverWindows[0];
            var rightLeaf = LouverWindows[1];
            FakeMullions.ForEach(bar =>
            {
                // Bottom width d is the part of a mullion above its centre line (TopA - Y); for
                // other bars it is VirtualWidth, or ProfileWidth when that is null. The top width
                // t follows the same pattern, and l = clear height + t + d.
                var b = ContainerBottomBar.VirtualWidth ?? ContainerBottomBar.ProfileData.ProfileWidth;
                var d = ContainerBottomBar is Mullion ? ContainerBottomBar.TopA - ContainerBottomBar.Y : b;
                var t = ContainerTopBar is Mullion ? ContainerTopBar.Y - ContainerTopBar.BottomA : ContainerTopBar.ProfileData.ProfileWidth;
                var h = ContainerTopBar.BottomA - ContainerBottomBar.TopA;
                var l = h + t + d;
                // Example: clear height 2000 with t and d of 60, and inserts +5, +5 and 0, give
                // "2120-60-60+5+5+0".
                bar.FormulaString = $"{l.ToString("0.##")}-{d.ToString("0.##")}-{t.ToString("0.##")}{ContainerBottomBar.QueryInsertLengthV(leftLeaf.BottomBar.ProfileData).ToString("+0.##;-0.##")}{ContainerTopBar.QueryInsertLengthV(leftLeaf.TopBar.ProfileData).ToString("+0.##;-0.##")}{leftLeaf.RightBar.QueryInsertLengthV(bar.ProfileData).ToString("+0.##;-0.##")}";

                bar.FormulaTooltip =
                    $"{l.ToString("0.##")}(总宽)-{d.ToString("0.##")}(下边料宽)-{t.ToString("0.##")}(上边料宽){ContainerBottomBar.QueryInsertLengthV(leftLeaf.BottomBar.ProfileData).ToString("+0.##;-0.##")}(扇下边搭接量){ContainerTopBar.QueryInsertLengthV(leftLeaf.TopBar.ProfileData).ToString("+0.##;-0.##")}(扇上边搭接量){leftLeaf.RightBar.QueryInsertLengthV(bar.ProfileData).ToString("+0.##;-0.##")}(收口与左扇右料垂直搭接量)";

                // Without a visible bottom container bar the leaf bottom's fit_position_width is
                // appended, matching the extra drop used in the layout.
                if (!hasContainerBottomBar)
                {
                    bar.FormulaString += $"{leftLeaf.BottomBar.ProfileData.fit_position_width.ToString("+0.##;-0.##")}";
                    bar.FormulaTooltip += $"{leftLeaf.BottomBar.ProfileData.fit_position_width.ToString("+0.##;-0.##")}(搭接位宽度)";
                }
                // A non-zero remnant is added once per end, so it appears as "*2".
                if (Math.Abs(bar.ProfileData.remnant) > 0)
                {
                    bar.FormulaString += $"{bar.ProfileData.remnant.ToString("+0.##;-0.##")}*2";
                    bar.FormulaTooltip += $"{bar.ProfileData.remnant.ToString("+0.##;-0.##")}*2(料头)";
                }

            });
            LouverWindows.ForEach(leaf =>
            {
                leaf.Bars.ForEach(bar =>
                {
                    if (bar.Position == BarPosition.Bottom || bar.Position == BarPosition.Top)
                    {
                        var otherTxt = "";
                        var otherTxtTootip = "";
                        // Horizontal bars get side corrections only for OneOneJoin, or for the
                        // bottom bar under Mixed. These subtract the widths of both side bars and
                        // add their insert lengths, using self_insert_len when a side bar shares
                        // the horizontal bar's profile.
                        if (leaf.BarJoinType == BarJoinType.OneOneJoin || (leaf.BarJoinType == BarJoinType.Mixed && bar.Position == BarPosition.Bottom))
                        {
                            var t = bar.Position == BarPosition.Top ? leaf.TopBar : leaf.BottomBar;
                            
                            var x = leaf.LeftBar.ProfileData == t.ProfileData ? leaf.LeftBar.ProfileData.self_insert_len : leaf.LeftBar.QueryInsertLength(t.ProfileData);
                            var y = leaf.RightBar.ProfileData == t.ProfileData ? leaf.RightBar.ProfileData.self_insert_len : leaf.RightBar.QueryInsertLength(t.ProfileData);

                            otherTxt = $"{(-leaf.LeftBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##")}{(-leaf.RightBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##")}{x.ToString("+0.##;-0.##")}{y.ToString("+0.##;-0.##")}";
                            otherTxtTootip = $"{(-leaf.LeftBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##")}(扇左料宽){(-leaf.RightBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##")}(扇右料宽){x.ToString("+0.##;-0.##")}(扇左料搭接量){y.ToString("+0.##;-0.##")}(扇右料搭接量)";
                        }
                        // Fixed sizes are indexed by the leaf's position, so _fixedLeafSize must
                        // have an entry for every leaf.
                        var fixSize = _fixedLeafSize[LouverWindows.IndexOf(leaf)];
                        if (fixSize > 0)
                        {
                            // Removes the prefix so that the formula shows the net leaf width, as
                            // the layout does.
                            if (Program.CurrentUserEntity.Parameters.cc_doubleLeafContainBarWidth)
                            {
                                if (LouverWindows.IndexOf(leaf) == 0)
                                {
                                    fixSize -= LeftPrefix;
                                }
                                else if (LouverWindows.IndexOf(leaf) == 1)
                                {
                                    fixSize -= RightPrefix;
                                }
                            }
                            bar.FormulaString = $"{fixSize}{otherTxt}";
                            bar.FormulaTooltip = $"{fixSize}(扇宽){otherTxtTootip}";
                        }
                        else
                        {
                            // Unfixed leaf: total width l is the clear width h plus the side
                            // widths b and d. For a Mullion side, b and d are the half on this
                            // cell's side rather than the full profile width.
                            var b = ContainerLeftBar is Mullion ? ContainerLeftBar.RightA - ContainerLeftBar.X : ContainerLeftBar.ProfileData.ProfileWidth;
                            var d = ContainerRightBar is Mullion ? ContainerRightBar.X - ContainerRightBar.LeftA : ContainerRightBar.ProfileData.ProfileWidth;
                            var h = ContainerRightBar.LeftA - ContainerLeftBar.RightA;
                            var l = h + d + b;
                            var fixedWidth = _fixedLeafSize.Sum();
                            var fixedcount = _fixedLeafSize.Count(k => k > 0);

                            var left = ContainerLeftBar.QueryInsertLength(leftLeaf.LeftBar.ProfileData);
                            var right = ContainerRightBar.QueryInsertLength(rightLeaf.RightBar.ProfileData);


                            // The stored width is the other, fixed leaf's, so its prefix comes off,
                            // as in LeafCountCalc2.
                            var more = fixedWidth;
                            if (Program.CurrentUserEntity.Parameters.cc_doubleLeafContainBarWidth)
                            {
                                if (LouverWindows.IndexOf(leaf) == 0)
                                {
                                    more = fixedWidth - RightPrefix;
                                }
                                else if (LouverWindows.IndexOf(leaf) == 1)
                                {
                                    more = fixedWidth - LeftPrefix;
                                }
                            }
                            // Example: l 1320, b 60, d 60, inserts +10 +10, mullion 40 and no
                            // fixed width give "(1320-60-60+10+10-40)/2". The last term is left
                            // out when no fixed width is stored.
                            bar.FormulaString = $"({l.ToString("0.##")}-{b.ToString("0.##")}-{d.ToString("0.##")}{left.ToString("+0.##;-0.##")}{right.ToString("+0.##;-0.##")}{(FakeMullions.Any() ? -FakeMullions[0].ProfileData.ProfileWidth : 0).ToString("+0.##;-0.##")}{(fixedWidth > 0 ? (-more).ToString("+0.##;-0.##") : "")})/{LouverWindows.Count - fixedcount}";

                            bar.FormulaTooltip = $"({l.ToString("0.##")}(总高)-{b.ToString("0.##")}(扇左边料宽)-{d.ToString("0.##")}(扇右边料宽){left.ToString("+0.##;-0.##")}(扇左料与框梃搭接量){right.ToString("+0.##;-0.##")}(扇右料与框梃搭接量){(FakeMullions.Any() ? -FakeMullions[0].ProfileData.ProfileWidth : 0).ToString("+0.##;-0.##")}(收口宽度){(fixedWidth > 0 ? (-more).ToString("+0.##;-0.##") : "")}(指定扇宽))/{LouverWindows.Count - fixedcount}(未指定宽度扇数)";

                            // When side corrections exist, the shared-width expression is put in
                            // brackets so that the corrections apply after the division.
                            if (!string.IsNullOrEmpty(otherTxt))
                            {
                                bar.FormulaString = $"[{bar.FormulaString}]{otherTxt}";
                                bar.FormulaTooltip = $"[{bar.FormulaTooltip}]{otherTxtTootip}";
                            }
                        }

                    }
                    if (bar.Position == BarPosition.Left || bar.Position == BarPosition.Right)
                    {
                        var otherTxt = "";
                        var otherTxtTootip = "";
                        // Vertical bars get top and bottom corrections only for OneTwoJoin, using
                        // the horizontal bars' vertical insert lengths (or self_insert_len when
                        // profiles match).
                        if (leaf.BarJoinType == BarJoinType.OneTwoJoin)
                        {
                            var t = bar.Position == BarPosition.Left ? leaf.LeftBar : leaf.RightBar;


                            var x = leaf.TopBar.ProfileData == t.ProfileData ? leaf.TopBar.ProfileData.self_insert_len : leaf.TopBar.QueryInsertLengthV(t.ProfileData);
                            var y = leaf.BottomBar.ProfileData == t.ProfileData ? leaf.BottomBar.ProfileData.self_insert_len : leaf.BottomBar.QueryInsertLengthV(t.ProfileData);

                            
                            
                            otherTxt = $"{(-leaf.BottomBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##")}{(-leaf.TopBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##")}{y.ToString("+0.##;-0.##")}{x.ToString("+0.##;-0.##")}";
                            otherTxtTootip = $"{(-leaf.BottomBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##")}{(-leaf.TopBar.ProfileData.ProfileWidth).ToString("+0.##;-0.##")}{y.ToString("+0.##;-0.##")}{x.ToString("+0.##;-0.##")}";
                        }

                        // With both horizontal containers present, the length is the container
                        // height minus both container widths, plus the leaf's top and bottom
                        // insert lengths, in the same pattern as the fake mullion.
                        if (ContainerBottomBar != null && ContainerTopBar != null)
                        {
                            var b = ContainerBottomBar.VirtualWidth ?? ContainerBottomBar.ProfileData.ProfileWidth;
                            var d = ContainerBottomBar is Mullion ? ContainerBottomBar.TopA - ContainerBottomBar.Y : b;
                            var t = ContainerTopBar is Mullion ? ContainerTopBar.Y - ContainerTopBar.BottomA : ContainerTopBar.ProfileData.ProfileWidth;
                            var h = ContainerTopBar.BottomA - ContainerBottomBar.TopA;
                            var l = h + t + d;

                            bar.FormulaString = $"{l.ToString("0.##")}-{d.ToString("0.##")}-{t.ToString("0.##")}{ContainerBottomBar.QueryInsertLengthV(leaf.BottomBar.ProfileData).ToString("+0.##;-0.##")}{ContainerTopBar.QueryInsertLengthV(leaf.TopBar.ProfileData).ToString("+0.##;-0.##")}{otherTxt}";
                            bar.FormulaTooltip = $"{l.ToString("0.##")}(总高)-{d.ToString("0.##")}(扇下边料宽)-{t.ToString("0.##")}(扇上边料宽){ContainerBottomBar.QueryInsertLengthV(leaf.BottomBar.ProfileData).ToString("+0.##;-0.##")}(扇下边料搭接量){ContainerTopBar.QueryInsertLengthV(leaf.TopBar.ProfileData).ToString("+0.##;-0.##")}(扇上边料搭接量){otherTxtTootip}";


                        }
                        else
                        {
                            // Without both containers, the leaf's own outer height (top bar TopA
                            // to bottom bar BottomA) is used instead.
                            bar.FormulaString = (leaf.TopBar.TopA - leaf.BottomBar.BottomA).ToString("0.##") + otherTxt;
                            bar.FormulaTooltip = (leaf.TopBar.TopA - leaf.BottomBar.BottomA).ToString("0.##") + "(扇总高)" + otherTxtTootip;
                        }

                        if (!hasContainerBottomBar)
                        {
                            bar.FormulaString += $"{leaf.BottomBar.ProfileData.fit_position_width.ToString("+0.##;-0.##")}";
                            bar.FormulaTooltip += $"{leaf.BottomBar.ProfileData.fit_position_width.ToString("+0.##;-0.##")}(搭接位宽度)";
                        }
                    }
                    if (Math.Abs(bar.ProfileData.remnant) > 0)
                    {
                        bar.FormulaString += $"{bar.ProfileData.remnant.ToString("+0.##;-0.##")}*2";
                        bar.FormulaTooltip += $"{bar.ProfileData.remnant.ToString("+0.##;-0.##")}*2(料头)";
                    }

                });
            });
        }

        /// <summary>
        /// Keeps at least one fake mullion. The new bar's points are temporary, and LeafCountCalc2
        /// positions it on the next layout.
        /// </summary>
        public void ResetFakeMullions()
        {
            if (FakeMullions.Count == 0)
            {
                FakeMullions.Add(new Bar(new UnitPoint(0, 0), new UnitPoint(0, 10), Width, Color, BarDirType.VerticalV, BarType.FakeMullion7) { CutType = BarCutType.CornerCut });
            }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// First-time setup when the object is placed. It takes width and colour from the layer,
        /// creates the two leaves if none exist, makes sure a fake mullion exists, applies the
        /// inactive-handle rule and docks into the frame under the point.
        /// </summary>
        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;
            if (LouverWindows.Count == 0)
            {
                // The left leaf opens LeftWindRightWind with its handle on the right; the right
                // leaf mirrors it. Both start on track 0 and in this object's frame.
                LouverWindows.Add(new LouverWindow
                {
                    Color = Color,
                    LeafOpenWay = LeafOpenWay.LeftWindRightWind,
                    TrackNo = 0,
                    DockingFrame = DockingFrame,
                    Layer = layer,
                    HandlePosition = HandleVisible.Right
                });
                LouverWindows.Add(new LouverWindow
                {
                    Color = Color,
                    LeafOpenWay = LeafOpenWay.RightWindLeftWind,
                    TrackNo = 0,
                    DockingFrame = DockingFrame,
                    Layer = layer,
                    HandlePosition = HandleVisible.Left
                });
                LouverWindows.ForEach(delegate(LouverWindow lf)
                {
                    lf.BarJoinType = BarJoinType.TwoTwoJoin;
                    lf.DimType = lf.DefaultDimType;
                    // One zero per leaf keeps _fixedLeafSize index-aligned with LouverWindows, and
                    // 0 means that no width is fixed.
                    _fixedLeafSize.Add(0);
                });

            }
            ResetFakeMullions();

            LouverWindows.ForEach(lf =>
            {
                // With the parameter off, each leaf's HideHandle is left as it is.
                if(Program.CurrentUserEntity.Parameters.cc_hideInactiveLeafHandle)
                    lf.HideHandle = !lf.Active;
            });

            // When no frame is found at the point, the object stays undocked and is not grown.
            var f = Frame.FindFrame(canvas, layer, point);
            if (f != null)
            {
                GrowFromAnyPoint(f, point);
            }
        }

        public override IDrawObject Clone()
        {
            DoubleLouverLeaf o=new DoubleLouverLeaf();
            return o;
        }

        /// <summary>
        /// Unit-space rectangle of the outer corners. Y is taken from m_p2 (the upper-right corner
        /// per its field comment), and the height is m_p2.Y - m_p1.Y.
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
        /// The returned hit comes from this object's own rectangle only. The flip's and leaves' hit
        /// results are discarded, while each fake mullion's Selected flag is set from its own hit
        /// test.
        /// </summary>
        public override bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            var a = _GetUnitRect();
            var rc = ScreenUtils.ToScreen(canvas, a);
            bool r = rc.Contains(canvas.ToScreen(point));
            if (HasFlip)
            {
                Flip.PointInObject(canvas, point);
            }

            LouverWindows.ForEach(lf => lf.PointInObject(canvas, point));
            FakeMullions.ForEach(fm => fm.Selected = fm.PointInObject(canvas, point));
            return r;
        }

        /// <summary>
        /// With anyPoint, an intersection with the bounding rectangle is enough; otherwise the
        /// whole bounding rectangle must lie inside rect.
        /// </summary>
        public override bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            if (anyPoint)
            {
                return rect.ToScreen(canvas).IntersectsWith(GetBoundingRect(canvas));
            }
            return rect.Contains(GetBoundingRect(canvas));
        }

        public override RectangleF GetBoundingRect(ICanvas canvas)
        {
            return ScreenUtils.ToScreen(canvas, _GetUnitRect());
        }

        /// <summary>
        /// Draw order is flip, then the leaves, then the fake mullions, so the mullions are painted
        /// over the leaves. Each leaf takes this object's selection state first.
        /// </summary>
        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            if (HasFlip)
            {
                Flip.Draw(canvas, unitrect);
            }
            LouverWindows.ForEach(lf =>
            {
                lf.Selected = Selected;
                lf.Draw(canvas, unitrect);
            });
            FakeMullions.ForEach(fm => fm.Draw(canvas, unitrect));
        }

        /// <summary>
        /// Each leaf draws its own dimensions, then the overall leaf-width dimensions are drawn on
        /// top.
        /// </summary>
        public void DrawDim(ICanvas canvas, Font font)
        {
            LouverWindows.ForEach(lf => lf.DrawDim(canvas, font));
            DrawLeafDim(canvas, font);
        }

        private bool isDoorWindow
        {
            // True when the two leaves' actual widths differ after Round(); equal widths give
            // false.
            get
            {
                if (Leafs == null)
                {
                    return false;
                }
                if (Leafs[0].ActualWidth.Round() != Leafs[1].ActualWidth.Round())
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Draws one width dimension per leaf and records a hotspot for each label so that EditDim
        /// can find it.
        /// </summary>
        private void DrawLeafDim(ICanvas canvas, Font font)
        {
            var forceDraw = Program.CurrentUserEntity.Parameters.cc_allowDrawLeafDim;
            // Unequal leaf widths force the dimension even when the parameter would not draw it.
            if (!forceDraw && LouverWindows != null && LouverWindows.Count > 1 && LouverWindows[0].ActualWidth.Round(0) != LouverWindows[1].ActualWidth.Round(0))
            {
                forceDraw = true;
            }
            // When printing without forcing, no dimension is drawn and the old hotspots are kept.
            if (IsPrint && !forceDraw) return;

            // Cleared before each pass, so only labels drawn in this pass can open the editor.
            _dimHotspots.Clear();
            // Leaves are drawn from left to right by P1.X, but the branch below uses each leaf's
            // index in LouverWindows.
            LouverWindows.OrderBy(lf => lf.P1.X).ForEach(lf =>
            {
                // A NaN actual width falls back to the outer width for the label text.
                var w = double.IsNaN(lf.ActualWidth) ? lf.TotalWidth : lf.ActualWidth;
                if (!Program.CurrentUserEntity.Parameters.cc_doubleLeafContainBarWidth)
                {
                    // With the parameter off, the line spans the leaf's outer width but shows its
                    // actual width.
                    DrawHorizontalLine(canvas, new UnitPoint(lf.P1.X, lf.P1.Y + lf.BottomBar.ProfileData.ProfileWidth), lf.TotalWidth, w.ToString("0.##"), font, lf);
                }
                else
                {
                    var fakeMullion = FakeMullions.FirstOrDefault();
                    var index = LouverWindows.IndexOf(lf);
                    double x = 0;
                    var extra = 0d;
                    if (fakeMullion != null)
                    {
                        extra = fakeMullion.ProfileData.ProfileWidth / 2;
                    }
                    // First leaf: the line runs from the left container's centre X to the fake
                    // mullion's P1A.X, or uses w when there is no mullion. In the branch with
                    // unequal widths and cc_vipCustomer 6, it ends at the mullion's left edge when
                    // the left leaf is at least as wide, else at its right edge.
                    if (index == 0)
                    {
                        x = ContainerLeftBar.X;
                        w = fakeMullion != null ? fakeMullion.P1A.X - x : w;
                        if (isDoorWindow && Program.CurrentUserEntity.Parameters.cc_vipCustomer == 6)
                        {
                            if (LouverWindows[0].ActualWidth >= LouverWindows[1].ActualWidth)
                            {
                                w = fakeMullion != null ? fakeMullion.LeftA - x : w;
                            }
                            else
                            {
                                w = fakeMullion != null ? fakeMullion.RightA - x : w;
                            }
                        }
                    }
                    
                    // Second leaf: the line starts at the mullion (or the leaf's P1.X) and ends at
                    // the right container's centre X, so the two lines meet at the mullion.
                    if (index == 1)
                    {
                        x = fakeMullion == null ? lf.P1.X : fakeMullion.P1A.X;
                        if (isDoorWindow && Program.CurrentUserEntity.Parameters.cc_vipCustomer == 6)
                        {
                            if (LouverWindows[0].ActualWidth < LouverWindows[1].ActualWidth)
                            {
                                x = fakeMullion == null ? lf.P1.X : fakeMullion.RightA;
                            }
                            else
                            {
                                x = fakeMullion == null ? lf.P1.X : fakeMullion.LeftA;
                            }
                        }
                        w = ContainerRightBar.X - x;
                    }


                    // The baseline sits at the leaf bottom plus its bottom bar's profile width.
                    var point = new UnitPoint(x, lf.P1.Y + lf.BottomBar.ProfileData.ProfileWidth);
                    DrawHorizontalLine(canvas, point, w, w.ToString("0.##"), font, lf);
                }
            });

        }

        /// <summary>
        /// Draws two extension lines rising 60 units from startPoint and startPoint + distance, and
        /// a dimension line between their tops. The label goes at the midpoint of that line, and
        /// its screen rectangle is recorded as a hotspot for the given leaf.
        /// </summary>
        private void DrawHorizontalLine(ICanvas canvas, UnitPoint startPoint, double distance, string str, Font font,
            LouverWindow leaf)
        {
            var arrowPen = CreateDimArrowPen(canvas);
            var normalPen = CreateDimNormalPen(canvas);
            var p1 = startPoint;
            var p2 = new UnitPoint(p1.X, p1.Y + 60.0);
            var p3 = new UnitPoint(p2.X + distance, p2.Y);
            var p4 = new UnitPoint(p3.X, p1.Y);
            var midPoint = HitUtil.LineMidpoint(p2, p3);

            canvas.Graphics.DrawLine(normalPen, canvas.ToScreen(p1), canvas.ToScreen(p2));

            var textSize = canvas.Graphics.MeasureString(str, font);
            var textPoint = canvas.ToScreen(midPoint);
            var a1 = canvas.ToScreen(p2);
            var a2 = canvas.ToScreen(p3);
            // Each arrow segment is drawn only when it lies outside the label. A label wider than
            // the line leaves just the extension lines.
            if (a1.X < textPoint.X - textSize.Width / 2)
                canvas.Graphics.DrawLine(arrowPen, a1, new PointF(textPoint.X - textSize.Width / 2, a1.Y));
            if (a2.X > textPoint.X + textSize.Width / 2)
                canvas.Graphics.DrawLine(arrowPen, a2, new PointF(textPoint.X + textSize.Width / 2, a1.Y));
            canvas.Graphics.DrawLine(normalPen, canvas.ToScreen(p3), canvas.ToScreen(p4));


            var sf = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };
            // The white background covers 70% of the text height, while the hotspot at the end of
            // this method covers the full text height.
            _DimRect = new RectangleF(textPoint.X - textSize.Width / 2, textPoint.Y - (float)(textSize.Height * 0.7) / 2, textSize.Width, (float)(textSize.Height * 0.7));
            canvas.Graphics.FillRectangle(DrawUtils.TransparentWhiteBrush, _DimRect);
            canvas.Graphics.DrawString(str, font, new SolidBrush(Color), textPoint, sf);
            // Dictionary.Add throws when an equal rectangle is already a key, for example when two
            // labels measure and land identically.
            _dimHotspots.Add(new RectangleF(textPoint.X - textSize.Width / 2, textPoint.Y - textSize.Height / 2, textSize.Width, textSize.Height), leaf);
        }

        /// <summary>
        /// Screen rectangles of the labels from the last DrawLeafDim pass, mapped to their leaves.
        /// They are stale after zooming or panning until the next draw.
        /// </summary>
        private readonly Dictionary<RectangleF, LouverWindow> _dimHotspots = new Dictionary<RectangleF, LouverWindow>();
        private RectangleF _DimRect = RectangleF.Empty;
        /// <summary>
        /// Opens the leaf property editor when the point falls on a recorded dimension label. A
        /// miss yields the default pair with a null Value, and nothing happens.
        /// </summary>
        public void EditDim(ICanvas canvas, UnitPoint point)
        {
            var pf = canvas.ToScreen(point);
            var kvp = _dimHotspots.FirstOrDefault(k => k.Key.Contains(pf));

            if (kvp.Value != null)
            {
                using (var dlg = new DoubleLeafPropertyEditor(this, kvp.Value))
                {
                    // The dialog reports a width, an open way and a hide-handle flag. Every fixed
                    // size is reset first, so at most one leaf stays fixed. Example: width 600
                    // with LeftPrefix 70 stores 670, and LeafCountCalc2 takes the 70 off again
                    // before layout.
                    dlg.OnFixedWidthDetermined += (width, openWay, hideHandle) =>
                    {
                        var index = LouverWindows.IndexOf(kvp.Value);
                        for(var i=0;i<_fixedLeafSize.Count;i++)
                        {
                            _fixedLeafSize[i] = 0;
                        }
                        _fixedLeafSize[index] = width;
                        if (width > 0 && Program.CurrentUserEntity.Parameters.cc_doubleLeafContainBarWidth)
                        {
                            if (index == 0)
                            {
                                _fixedLeafSize[index] = _fixedLeafSize[index] + LeftPrefix;
                            }
                            else if (index == 1)
                            {
                                _fixedLeafSize[index] = _fixedLeafSize[index] + RightPrefix;
                            }
                            
                        }
                        
                        kvp.Value.LeafOpenWay = openWay;
                        kvp.Value.HideHandle = hideHandle;
                        // Re-grows the object so that the new width and open way take effect at
                        // once.
                        GrowToContainer();
                    };
                    dlg.ShowDialog();
                }
            }
        }

        public override string GetInfoAsString()
        {
            // Without all four container bars no insert lengths can be looked up, so an empty
            // string is returned.
            if (ContainerLeftBar == null || ContainerRightBar == null || ContainerTopBar == null ||
                ContainerBottomBar == null)
            {
                return "".ToString();
            }

            var info = "";
            var bars = new List<Bar>();
            if (HasFlip)
            {
                bars.AddRange(Flip.Bars);
            }
            // Gathers the flip bars, each leaf's bars and the bead bars. When a bead has a
            // selected bar, that bead's own text is used, and a later leaf's bead replaces an
            // earlier one.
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

            if (!string.IsNullOrEmpty(info)) return info;

            bars.AddRange(FakeMullions);
            // With no bar selected, the left leaf's left bar is reported.
            var selectedBar = bars.FirstOrDefault(b => b.Selected) ?? LouverWindows[0].LeftBar;

            if (selectedBar.Position == BarPosition.Top)
            {
                info = string.Format("搭接量：{0}mm", ContainerTopBar.QueryInsertLengthV(selectedBar.ProfileData).ToString("0.##"));
            }
            if (selectedBar.Position == BarPosition.Bottom)
            {
                info = string.Format("搭接量：{0}mm", ContainerBottomBar.QueryInsertLengthV(selectedBar.ProfileData).ToString("0.##"));
            }
            if (selectedBar.Position == BarPosition.Left)
            {
                // Side bars report an insert length only when they sit on the outer edge (P1.X or
                // P2.X), because inner side bars meet no container.
                if (MyMath.IsEqual(selectedBar.Left, P1.X))
                {
                    info = string.Format("搭接量：{0}mm", ContainerLeftBar.QueryInsertLength(selectedBar.ProfileData).ToString("0.##"));
                }
            }
            if (selectedBar.Position == BarPosition.Right)
            {
                if (MyMath.IsEqual(selectedBar.Right, P2.X))
                {
                    info = string.Format("搭接量：{0}mm", ContainerRightBar.QueryInsertLength(selectedBar.ProfileData).ToString("0.##"));
                }
            }

            // The summary line carries the start point, actual height and width, the bar's profile
            // name, code and width, its glass insert length, and any insert text found above.
            return string.Format("对开窗@起点 {0} 实际高宽：{1} X {2} 材料：{3}/{4} 宽：{5}mm 玻璃插入量：{6}mm {7}",
                m_p1.PosAsString(), ActualHeight.ToString("0.##"), ActualWidth.ToString("0.##"),
							   selectedBar.ProfileData.name, selectedBar.ProfileData.code, selectedBar.ProfileData.ProfileWidth,
							   selectedBar.GlassInsertLen.ToString("0.##"), info);
        }

        private Frame _dockingFrame = null;
        public Frame DockingFrame
        {
            get { return _dockingFrame; }
            // Setting the frame also docks every leaf into it.
            set
            {
                _dockingFrame = value;
                if (LouverWindows != null)
                {
                    LouverWindows.ForEach(lf => lf.DockingFrame = value);
                }
            }
        }

        [ProtoMember(10)]
        public override string DockingFrameId { get; set; }

        [ProtoMember(11)]
        public override string ContainerId { get; set; }

        public override UnitPoint GrowPoint
        {
            get
            {
                return HitUtil.CenterPointFrom2Points(m_p1, m_p2);
            }
        }

        /// <summary>
        /// Frame and id are set before the base call, so the grow runs already docked to the frame.
        /// </summary>
        public override void GrowFromAnyPoint(Frame frame, UnitPoint p)
        {
            DockingFrame = frame;
            DockingFrameId = frame.Guid;
            base.GrowFromAnyPoint(frame, p);
        }


        public override void GrowToContainer2()
        {
            GrowToContainer();
        }

        public override void GrowToContainer()
        {
            // The container bars are taken from this object first, because a flip replaces them
            // below.
            var bars = ContainerBars.FromGrowableObject(this);

            // With a flip, the flip is grown into the container first and its own bars become this
            // object's container, so the leaves fit inside the flip. The captured bars are put
            // back at the end.
            if (HasFlip)
            {
                bars.ApplyTo(this.Flip);
                this.Flip.DockingFrame = DockingFrame;
                this.Flip.GrowToContainer();
                ContainerBars.FromClosedObject(this.Flip).ApplyTo(this);
            }

            var leftLeaf = LouverWindows[0];
            var rightLeaf = LouverWindows[1];

            var y1 = TotalHeight;
            // Outer corners are the container bars' inner faces; actual corners are pushed into
            // the bars by the leaves' insert lengths. Example: left container RightA 100 with
            // insert 8 gives leftA 92.
            var top = ContainerBottomBar.Top;
            var topA = ContainerBottomBar.TopA - ContainerBottomBar.QueryInsertLengthV(leftLeaf.BottomBar.ProfileData);

            var left = ContainerLeftBar.Right;
            var leftA = ContainerLeftBar.RightA - ContainerLeftBar.QueryInsertLength(leftLeaf.LeftBar.ProfileData);

            var bottom = ContainerTopBar.Bottom;
            var bottomA = ContainerTopBar.BottomA + ContainerTopBar.QueryInsertLengthV(leftLeaf.TopBar.ProfileData);

            var right = ContainerRightBar.Left;
            var rightA = ContainerRightBar.LeftA + ContainerRightBar.QueryInsertLength(rightLeaf.RightBar.ProfileData);


            // Each leaf shares only its outer containers: top, bottom and left for the left leaf,
            // top, bottom and right for the right leaf.
            leftLeaf.ContainerTopBar = ContainerTopBar;
            leftLeaf.ContainerBottomBar = ContainerBottomBar;
            leftLeaf.ContainerLeftBar = ContainerLeftBar;

            rightLeaf.ContainerTopBar = ContainerTopBar;
            rightLeaf.ContainerBottomBar = ContainerBottomBar;
            rightLeaf.ContainerRightBar = ContainerRightBar;

            LouverWindows.ForEach(o => o.LeafSourceType = LeafSourceType.DoubleLouverLeaf);

            m_p1 = new UnitPoint(left, top);
            m_p2 = new UnitPoint(right, bottom);
            m_p1A = new UnitPoint(leftA, topA);
            m_p2A = new UnitPoint(rightA, bottomA);

            // Picks the calculator by leaf count. Counts without a registered calculator skip leaf
            // layout, and an empty list looks up key 2.
            var fixedCount = LouverWindows.Count == 0 ? 2 : LouverWindows.Count;
            if(_leafSizeCalculator.ContainsKey(fixedCount))
                _leafSizeCalculator[fixedCount]();

            // Each leaf's shutter is grown inside that leaf's own bars, after the leaves have been
            // placed.
            LouverWindows.ForEach(o =>
            {
                o.LeafSourceType = LeafSourceType.DoubleLouverLeaf;
                o.Shutter.DockingFrame = DockingFrame;
                o.Shutter.ContainerBottomBar = o.BottomBar;
                o.Shutter.ContainerTopBar = o.TopBar;
                o.Shutter.ContainerLeftBar = o.LeftBar;
                o.Shutter.ContainerRightBar = o.RightBar;
                o.Shutter.GrowToContainer();
            });


            if (HasFlip)
            {
                bars.ApplyTo(this);
            }
        }

        /// <summary>
        /// Hands auxiliary-bar data to the compiler. It marks each container bar's Position before
        /// passing it on, so the callback sees its role. The horizontal clear width goes first, and
        /// the vertical clear span is produced after the top and bottom bars, adding the bottom
        /// VirtualWidth when that bar is hidden.
        /// </summary>
        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar)
        {
            compiler.Produce("来源", "对开护栏扇");
            compiler.Produce("内空", ContainerRightBar.LeftA - ContainerLeftBar.RightA);
            compiler.Produce("构件类型", ComponentType.GetDescription());
            ContainerTopBar.Position = BarPosition.Top;
            ContainerBottomBar.Position = BarPosition.Bottom;
            ContainerLeftBar.Position = BarPosition.Left;
            ContainerRightBar.Position = BarPosition.Right;
            calcAuxBar(ContainerTopBar, compiler);
            calcAuxBar(ContainerBottomBar, compiler);
            compiler.Produce("内空", ContainerTopBar.BottomA - ContainerBottomBar.TopA +
                                   (ContainerBottomBar.IsVisibility
                                       ? 0
                                       : ContainerBottomBar.VirtualWidth));
            calcAuxBar(ContainerLeftBar, compiler);
            calcAuxBar(ContainerRightBar, compiler);
            compiler.Produce("开向", LouverWindows[0].Openway);
            FakeMullions.ForEach(fm => calcAuxBar(fm, compiler));
            compiler.Produce("门底框", ContainerBottomBar.IsVisibility ? "带" : "不带");
            // Treated as present only when the bottom container is visible and its profile differs
            // from the left container's profile.
            compiler.Produce("门槛", ContainerLeftBar.ProfileData != ContainerBottomBar.ProfileData && ContainerBottomBar.IsVisibility ? "带" : "不带");
            LouverWindows.ForEach(lf => lf.CalcLeafAuxBar(compiler, calcAuxBar));
        }

        /// <summary>
        /// Sets colours on every fake mullion's profile and items, then lets each leaf colour
        /// itself.
        /// </summary>
        public void CalcColor(IColorInfo orderInfo)
        {
            var isAlumWood = DockingFrame != null && DockingFrame.IsAlumWood;
            FakeMullions.ForEach(bar =>
            {
                bar.ProfileData.cc_profile_item = bar.ProfileData.cc_profile_item ?? new List<ProfileItemData>();
                // An alum-wood frame, or any item with bridge_cut_type 4, takes the outer colour
                // for the profile; the items with bridge_cut_type 4 take the inner colour.
                if (isAlumWood || bar.ProfileData.cc_profile_item.Any(pi => pi.bridge_cut_type == 4 && pi.bridge_cut_type != null))
                {
                    bar.ProfileData.color = orderInfo.outterColor;
                    bar.ProfileData.cc_profile_item.ForEach(
                        pi => pi.color = pi.bridge_cut_type == 4 && pi.bridge_cut_type != null ? orderInfo.innerColor : orderInfo.outterColor);
                }
                else
                {
                    // Otherwise the base colour depends on whether the first leaf's open-way
                    // description contains the character 外.
                    bar.ProfileData.color = LouverWindows[0].LeafOpenWay.GetDescription().Contains("外")
                        ? orderInfo.outterColor
                        : orderInfo.innerColor;
                    bar.ProfileData.cc_profile_item.ForEach(pi =>
                    {
                        // Items of a MoveDoubleLeaf source map by face directly: Inner to the
                        // inner colour, Out to the outer colour, and linked profiles' items the
                        // same way.
                        if (LouverWindows[0].LeafSourceType == LeafSourceType.MoveDoubleLeaf)
                        {
                            if (pi.face_type == FaceType.Inner)
                            {
                                pi.color = orderInfo.innerColor;
                            }

                            if (pi.face_type == FaceType.Out)
                            {
                                pi.color = orderInfo.outterColor;
                            }

                            if (pi.linked_profile_id > 0 && pi.LinkProfileData != null)
                            {
                                pi.LinkProfileData.cc_profile_item.ForEach(lpi =>
                                {
                                    if (lpi.face_type == FaceType.Inner)
                                    {
                                        lpi.color = orderInfo.innerColor;
                                    }

                                    if (lpi.face_type == FaceType.Out)
                                    {
                                        lpi.color = orderInfo.outterColor;
                                    }
                                });
                            }
                        }
                        else
                        {
                            // For other sources the face mapping follows the open-way description,
                            // so an Inner face takes the inner colour only when the description
                            // contains 外.
                            if (pi.face_type == FaceType.Inner)
                            {
                                pi.color = LouverWindows[0].LeafOpenWay.GetDescription().Contains("外")
                                   ? orderInfo.innerColor
                                   : orderInfo.outterColor;
                            }
                            if (pi.face_type == FaceType.Out)
                            {
                                pi.color = LouverWindows[0].LeafOpenWay.GetDescription().Contains("内")
                                   ? orderInfo.innerColor
                                   : orderInfo.outterColor;
                            }
                            if (pi.linked_profile_id > 0 && pi.LinkProfileData != null)
                            {
                                pi.LinkProfileData.cc_profile_item.ForEach(lpi =>
                                {
                                    if (lpi.face_type == FaceType.Inner)
                                    {
                                        lpi.color = LouverWindows[0].LeafOpenWay.GetDescription().Contains("外")
                                           ? orderInfo.innerColor
                                           : orderInfo.outterColor;
                                    }
                                    if (lpi.face_type == FaceType.Out)
                                    {
                                        lpi.color = LouverWindows[0].LeafOpenWay.GetDescription().Contains("内")
                                           ? orderInfo.innerColor
                                           : orderInfo.outterColor;
                                    }
                                });
                            }
                        }
                      
                    });
                    // When profile items give two distinct colours, the order's colour is used;
                    // one colour is used as it is, and none keeps the existing colour.
                    if (bar.ProfileData.cc_profile_item.Any(x => x.bom_type == ProfileItemType.Profile))
                    {
                        var cLst = bar.ProfileData.cc_profile_item.Where(pi => pi.bom_type == ProfileItemType.Profile).Where(pi => !string.IsNullOrWhiteSpace(pi.color)).Select(pi => pi.color).Distinct().ToList();
                        bar.ProfileData.color = cLst.Count == 2 ? orderInfo.Color : cLst.FirstOrDefault() ?? bar.ProfileData.color;
                    }
                }

                // A set surface colour overrides everything above, for the profile and for its
                // profile-type items.
                if (bar.ProfileData.surface_color != SurfaceColorType.None)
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

                // Accessories with their own surface colour always keep it.
                bar.ProfileData.cc_profile_item.ForEach(pi =>
                {
                    if (pi.bom_type == ProfileItemType.Accessory && pi.surface_color != SurfaceColorType.None)
                    {
                        pi.color = pi.surface_color.GetDescription();
                    }
                });
            });

            LouverWindows.ForEach(lf => lf.CalcColor(orderInfo));
        }
        [ProtoMember(5)]
        public UnitPoint P1A { 
            // Falls back to the outer corner when no actual corner was set. ActualWidth and
            // ActualHeight read the fields directly and skip this fallback.
            get{ if (m_p1A.IsEmpty)
                {
                    m_p1A = m_p1;
                }
                return m_p1A;
            }
            set { m_p1A = value; }
        }

        [ProtoMember(6)]
        public UnitPoint P2A {
            get{ if (m_p2A.IsEmpty)
                {
                    m_p2A = m_p2;
                }
                return m_p2A;
            }
            set { m_p2A = value; }
        }
        private UnitPoint m_p1A = UnitPoint.Empty;
        private UnitPoint m_p2A = UnitPoint.Empty;
        
        public double ActualWidth { get { return m_p2A.X - m_p1A.X; } }

        public double ActualHeight { get { return m_p2A.Y - m_p1A.Y; } }

        public string OpeningType
        {
            get { return "对开护栏扇"; }
        }

        public double OpeningWidth
        {
            get
            {
                try
                {
                    // Centre-to-centre width of the container bars, or of the flip's containers
                    // when the right container belongs to a Flip. Any exception, such as a missing
                    // container bar, yields 0.
                    var l = ContainerLeftBar.X;
                    var r = ContainerRightBar.X;
                    var q = ContainerRightBar == null ? null : ContainerRightBar.Owner as Flip;
                    if (q != null)
                    {
                        l = q.ContainerLeftBar.X;
                        r = q.ContainerRightBar.X;
                    }
                    return r - l;
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double OpeningHeight
        {
            get
            {
                try
                {
                    // Centre-to-centre height between the top and bottom container bars, with the
                    // same flip substitution and the same 0 on exception.
                    var t = ContainerTopBar.Y;
                    var b = ContainerBottomBar.Y;

                    var q = ContainerRightBar == null ? null : ContainerRightBar.Owner as Flip;
                    if (q != null)
                    {
                        t = q.ContainerTopBar.Y;
                        b = q.ContainerBottomBar.Y;
                    }

                    return t - b;
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double OpeningArea
        {
            // Opening width times height, scaled by 0.000001: 1200 by 2000 gives 2.4.
            get { return OpeningWidth * OpeningHeight * 0.000001; }
        }

        public double OpeningAreaConverter
        {
            get
            {
                // Each dimension is divided by unitConverter and passed through the Ceiling
                // extension with unitConverterRound before the two are multiplied.
                return (OpeningWidth / Program.CurrentUserEntity.Parameters.unitConverter).Ceiling(Program.CurrentUserEntity.Parameters.unitConverterRound)
                    * (OpeningHeight / Program.CurrentUserEntity.Parameters.unitConverter).Ceiling(Program.CurrentUserEntity.Parameters.unitConverterRound);
            }
        }

        public int OpeningWindowCount { get { return 2; } }

        /// <summary>
        /// Assigns profiles from the supplied list: container bars first, then each leaf (with the
        /// hook profile on hook bars when IsMove), then the right leaf's bottom-tail bar and the
        /// fake mullions.
        /// </summary>
        public void SetProfiles(List<ProfileData> profiles, ProductSeriesData seriesData)
        {
            SetContainerProfiles(profiles);
            LouverWindows.ForEach(lf =>
            {
                lf.SetProfiles(profiles, seriesData);
                if (IsMove)
                {
                    var hook = profiles.FirstOrDefault(p => p.profile_type == BarType.Hook);
                    if (hook != null)
                    {
                        lf.HookBars.ForEach(b => b.ProfileData = hook);
                    }
                }
            });


            var fakeMullionProfiles = profiles.Where(p => p.profile_type == BarType.FakeMullion7);

            // Leaf profiles are grouped by leaf_type. A MoveBottom group gives the right leaf's
            // left bar its tail profile, falls back to the left-location profile, and otherwise
            // keeps the current profile.
            var leafBarProfiles = profiles.Where(p => p.profile_type == BarType.Leaf1).ToLookup(p => (LeafBarType)p.leaf_type);
            if (leafBarProfiles.Contains(LeafBarType.MoveBottom))
            {
                var bottomTailBar = LouverWindows[1].LeftBar;
                var bottomTailProileData = leafBarProfiles[LeafBarType.MoveBottom].FirstOrDefault(x => x.profile_location == ProfileLocation.LeafBottomTail) ??
                                     leafBarProfiles[LeafBarType.MoveBottom].FirstOrDefault(x => x.profile_location == ProfileLocation.LeafLeft) ??
                                     LouverWindows[1].LeftBar.ProfileData;
                bottomTailBar.ProfileData = bottomTailProileData;

                // In the MoveBottom case, the absence of any fake mullion profile removes the
                // mullions and ends the method.
                if (!fakeMullionProfiles.Any())
                {
                    FakeMullions.Clear();
                    return;
                }
                ResetFakeMullions();
                FakeMullions.ForEach(fm => SetFakeMullionProfiles(fm, fakeMullionProfiles));
            }
            else
            {
                // Otherwise a fake mullion is kept, and it changes profile only when matching
                // profiles exist.
                ResetFakeMullions();
                if (fakeMullionProfiles.Any())
                {
                    FakeMullions.ForEach(fm => SetFakeMullionProfiles(fm, fakeMullionProfiles));
                }
            }
        }

        /// <summary>
        /// Later matches override earlier ones: DebossPerghola first, then Out when IsOut, then
        /// Inner when IsInner. Each takes the first profile of its group.
        /// </summary>
        private void SetFakeMullionProfiles(IBar bar, IEnumerable<ProfileData> profiles)
        {
            if (bar == null || !profiles.Any()) return;
            var typedProfiles = profiles.ToLookup(p => (FakeMullionType)p.leaf_type);
            if (typedProfiles.Contains(FakeMullionType.DebossPerghola) )
                bar.ProfileData = typedProfiles[FakeMullionType.DebossPerghola].First();
            if (IsOut && typedProfiles.Contains(FakeMullionType.Out))
                bar.ProfileData = typedProfiles[FakeMullionType.Out].First();
            if (IsInner && typedProfiles.Contains(FakeMullionType.Inner))
                bar.ProfileData = typedProfiles[FakeMullionType.Inner].First();
        }


        /// <summary>
        /// Collects one use type per recognized growable: glass and fences by component type, plain
        /// leaves by their own use content, and composite leaves by component type. A null sequence
        /// gives an empty list.
        /// </summary>
        public List<BarUseType> GetBarUseTypes(IEnumerable<IGrowableDrawObject> Growables)
        {
            var barUseTypes = new List<BarUseType>();
            if (Growables == null) return barUseTypes;
            Growables.ForEach(o =>
            {
                var glass = o as Glass;
                if (glass != null) barUseTypes.Add(glass.ComponentType == ComponentType.CSG ? BarUseType.GlassIn : BarUseType.GlassOut);
                var fence = o as Fence;
                if (fence != null) barUseTypes.Add(fence.ComponentType == ComponentType.CSG ? BarUseType.GlassIn : BarUseType.GlassOut);
                var leaf = o as Leaf;
                if (leaf != null) barUseTypes.Add(leaf.UseContent);
                var sash = o as Sash;
                if (sash != null && sash.LeafWindows.Count > 0 && sash.LeafWindows[0] != null) 
                    barUseTypes.Add(sash.LeafWindows[0].UseContent);
                var doubleLeaf = o as DoubleLeaf;
                if (doubleLeaf != null && doubleLeaf.LeafWindows.Count > 0 && doubleLeaf.LeafWindows[0] != null) 
                    barUseTypes.Add(doubleLeaf.ComponentType == ComponentType.CSG ? BarUseType.LeafIn : BarUseType.LeafOut);
                var doubleLouverLeaf = o as DoubleLouverLeaf;
                if (doubleLouverLeaf != null && doubleLouverLeaf.LouverWindows.Count > 0
                    && doubleLouverLeaf.LouverWindows[0] != null)
                    barUseTypes.Add(doubleLouverLeaf.ComponentType == ComponentType.CSG ? BarUseType.LeafIn : BarUseType.LeafOut);
                var foldLeaf = o as FoldLeaf;
                if (foldLeaf != null && foldLeaf.LeafWindows.Count > 0 && foldLeaf.LeafWindows[0] != null) 
                    barUseTypes.Add(foldLeaf.ComponentType == ComponentType.CSG ? BarUseType.FacadeIn : BarUseType.FacadeOut);
                var foldLouverLeaf = o as FoldLouverLeaf;
                if (foldLouverLeaf != null && foldLouverLeaf.LouverWindows.Count > 0
                    && foldLouverLeaf.LouverWindows[0] != null)
                    barUseTypes.Add(foldLouverLeaf.ComponentType == ComponentType.CSG ? BarUseType.FacadeIn : BarUseType.FacadeOut);
                var doubleScreenLeaf = o as DoubleScreenLeaf;
                if (doubleScreenLeaf != null && doubleScreenLeaf.Leafs.Count > 0 && doubleScreenLeaf.Leafs[0] != null)
                    barUseTypes.Add(doubleScreenLeaf.ComponentType == ComponentType.CSG ? BarUseType.LeafIn : BarUseType.LeafOut);
                var foldScreenLeaf = o as FoldScreenLeaf;
                if (foldScreenLeaf != null && foldScreenLeaf.Leafs.Count > 0 && foldScreenLeaf.Leafs[0] != null)
                    barUseTypes.Add(foldScreenLeaf.ComponentType == ComponentType.CSG ? BarUseType.FacadeIn : BarUseType.FacadeOut);
            });
            return barUseTypes;
        }

        /// <summary>
        /// A profile passes only if it accepts every use type; an empty list passes.
        /// </summary>
        private bool CheckUseContent(ProfileData p, List<BarUseType> barusetypes)
        {
            foreach (var barusetype in barusetypes)
            {
                if (!p.CheckUseContent(barusetype)) return false;
            }
            return true;
        }

        /// <summary>
        /// Picks container profiles. For each of the top and bottom bars, the leaf_type 0 candidate
        /// is applied first, then types 2, 3, 1 and 4 each override it when the cell's growables
        /// match, so the last matching candidate wins. Glass-bead types, the flip and move-mode
        /// open bars come after.
        /// </summary>
        private void SetContainerProfiles(List<ProfileData> profiles)
        {
            var profileGroup = profiles.ToLookup(p => p.profile_type);
            ProfileData pd;
            if (profileGroup.Contains(BarType.Spacer))
            {
                // Use types come from what grows below the top bar, so a candidate must suit every
                // neighbour.
                var barusetypes = GetBarUseTypes(ContainerTopBar.DownGrowables);

                pd = profileGroup[BarType.Spacer].FirstOrDefault(p => p.leaf_type == 0 && CheckUseContent(p, barusetypes));
                if (pd != null)
                {
                    ContainerTopBar.ProfileData = pd;
                    if (ContainerTopBar is Mullion)
                        ((Mullion)ContainerTopBar).SetProfiles(profileGroup);
                }
                pd = profileGroup[BarType.Spacer].FirstOrDefault(p => p.leaf_type == 2 && CheckUseContent(p, barusetypes));
                if (pd != null && ContainerTopBar.DownGrowables.All(g => g is Glass || g is Fence))
                    ContainerTopBar.ProfileData = pd;
                pd = profileGroup[BarType.Spacer].FirstOrDefault(p => p.leaf_type == 3 && CheckUseContent(p, barusetypes));
                if (pd != null && ContainerTopBar.DownGrowables.Count() > 1 && ContainerTopBar.DownMullions.Count() > 0 &&
                    ContainerTopBar.DownGrowables.All(g => g is Glass || g is Fence))
                    ContainerTopBar.ProfileData = pd;
                pd = profileGroup[BarType.Spacer].FirstOrDefault(p => p.leaf_type == 1 && CheckUseContent(p, barusetypes));
                if (pd != null && ContainerTopBar.DownGrowables.All(g => g is IOpening))
                    ContainerTopBar.ProfileData = pd;
                pd = profileGroup[BarType.Spacer].FirstOrDefault(p => p.leaf_type == 4 && CheckUseContent(p, barusetypes));
                if (pd != null && ContainerTopBar.DownGrowables.Any(g => g is IOpening) &&
                     ContainerTopBar.DownGrowables.Any(g => g is Glass))
                    ContainerTopBar.ProfileData = pd;
            }
            if (profileGroup.Contains(BarType.BoundarySill))
            {
                var barusetypes = GetBarUseTypes(ContainerBottomBar.UpGrowables);

                pd = profileGroup[BarType.BoundarySill].FirstOrDefault(p => p.leaf_type == 0 && CheckUseContent(p, barusetypes));
                if (pd != null)
                {
                    ContainerBottomBar.ProfileData = pd;
                    if (ContainerBottomBar is Mullion)
                        ((Mullion)ContainerBottomBar).SetProfiles(profileGroup);
                }
                pd = profileGroup[BarType.BoundarySill].FirstOrDefault(p => p.leaf_type == 2 && CheckUseContent(p, barusetypes));
                if (pd != null && ContainerBottomBar.UpGrowables.All(g => g is Glass || g is Fence))
                    ContainerBottomBar.ProfileData = pd;
                pd = profileGroup[BarType.BoundarySill].FirstOrDefault(p => p.leaf_type == 3 && CheckUseContent(p, barusetypes));
                if (pd != null && ContainerBottomBar.UpGrowables.All(g => g is Glass || g is Fence) &&
                    ContainerBottomBar.UpGrowables.Count() > 1 && ContainerBottomBar.UpMullions.Count() > 0)
                    ContainerBottomBar.ProfileData = pd;
                pd = profileGroup[BarType.BoundarySill].FirstOrDefault(p => p.leaf_type == 1 && CheckUseContent(p, barusetypes));
                if (pd != null && ContainerBottomBar.UpGrowables.All(g => g is IOpening))
                    ContainerBottomBar.ProfileData = pd;
                pd = profileGroup[BarType.BoundarySill].FirstOrDefault(p => p.leaf_type == 4 && CheckUseContent(p, barusetypes));
                if (pd != null && ContainerBottomBar.UpGrowables.Any(g => g is IOpening) &&
                    ContainerBottomBar.UpGrowables.Any(g => g is Glass))
                    ContainerBottomBar.ProfileData = pd;
            }

            // Glass-bead profiles replace the earlier choices when glass grows on the other side
            // of the bar.
            if (profileGroup.Contains(BarType.BoundarySillGlassBead) && ContainerTopBar.UpGrowables.OfType<Glass>().Any())
                ContainerTopBar.ProfileData = profileGroup[BarType.BoundarySillGlassBead].First();

            if (profileGroup.Contains(BarType.SpacerGlassBead) && ContainerBottomBar.DownGrowables.OfType<Glass>().Any())
                ContainerBottomBar.ProfileData = profileGroup[BarType.SpacerGlassBead].First();

            if (profileGroup.Contains(BarType.FrameGlassBead))
            {
                if (ContainerBottomBar.DownGrowables.OfType<IOpening>().Any())
                    ContainerBottomBar.ProfileData = profileGroup[BarType.FrameGlassBead].First();
                if (ContainerTopBar.UpGrowables.OfType<IOpening>().Any())
                    ContainerTopBar.ProfileData = profileGroup[BarType.FrameGlassBead].First();
            }

            if (HasFlip)
            {
                if (profiles.Any(p => p.profile_type == BarType.Flip))
                {
                    this.Flip.SetProfile(profiles.Where(p => p.profile_type == BarType.Flip));
                }
            }

            if (IsMove)
            {
                if (profiles.Any(p => p.profile_type == BarType.OpenBar41))
                {
                    // When IsMove, both side containers take the first OpenBar41 profile.
                    ContainerLeftBar.ProfileData = profiles.First(p => p.profile_type == BarType.OpenBar41);
                    ContainerRightBar.ProfileData = profiles.First(p => p.profile_type == BarType.OpenBar41);
                }
            }

        }

        [ProtoMember(14)]
        private bool _hideContainerBottomBar = false;
        public bool HideContainerBottomBar
        {
            get { return _hideContainerBottomBar; }
            set
            {
                // The frame is recalculated at once, so the bottom bar's visibility change shows
                // up in its layout.
                _hideContainerBottomBar = value;
                if (DockingFrame != null)
                {
                    DockingFrame.ReCalcFrame();
                }

            }
        }

        /// <summary>
        /// Builds a new table on each read, pairing container profile ids with leaf bar profile
        /// ids: left, top and bottom for the left leaf, and right, top and bottom for the right
        /// leaf. A missing container bar skips its pair.
        /// </summary>
        public Dictionary<Tuple<int, int>, string> Relations
        {
            get
            {
                var li = LouverWindows[0];
                var rl = LouverWindows[1];
                var relations = new Dictionary<Tuple<int, int>, string>();
                if (li.ContainerLeftBar != null)
                    RelationUtil.AddItemDict(relations, li.ContainerLeftBar.ProfileData.id, li.LeftBar.ProfileData.id);
                if (li.ContainerTopBar != null)
                    RelationUtil.AddItemDict(relations, li.ContainerTopBar.ProfileData.id, li.TopBar.ProfileData.id);
                if (li.ContainerBottomBar != null)
                    RelationUtil.AddItemDict(relations, li.ContainerBottomBar.ProfileData.id, li.BottomBar.ProfileData.id);
                if (rl.ContainerRightBar != null)
                    RelationUtil.AddItemDict(relations, rl.ContainerRightBar.ProfileData.id, rl.RightBar.ProfileData.id);
                if (rl.ContainerTopBar != null)
                    RelationUtil.AddItemDict(relations, rl.ContainerTopBar.ProfileData.id, rl.TopBar.ProfileData.id);
                if (rl.ContainerBottomBar != null)
                    RelationUtil.AddItemDict(relations, rl.ContainerBottomBar.ProfileData.id, rl.BottomBar.ProfileData.id);
                return relations;
            }
        }

        [ProtoMember(13)]
        private bool _hasFlip = false;
        public bool HasFlip
        {
            get
            {
                return _hasFlip;
            }
            set
            {
                // Turning the flip on creates one lazily in this frame; turning it off keeps the
                // existing Flip object.
                _hasFlip = value;
                if (value && this.Flip == null)
                {
                    Flip = new Flip(BarJoinType.TwoTwoJoin) { DockingFrame = DockingFrame };

                }
            }
        }
        [ProtoMember(12)]
        public Flip Flip { get; set; }

        public bool IsInner
        {
            get
            {
                // Uses the first active leaf; with no active leaf the result is false.
                var leaf = LouverWindows.FirstOrDefault(leaf1 => leaf1.Active);
                return leaf != null && leaf.IsInner;
            }
        }

        public bool IsOut
        {
            get
            {
                var leaf = LouverWindows.FirstOrDefault(leaf1 => leaf1.Active);
                return leaf != null && leaf.IsOut;
            }
        }

        public bool Support(string drawObjectId)
        {
            return true;
        }

        public IEnumerable<ReferenceSnapLine> ReferenceLines
        {
            get
            {
                // One vertical snap line per fake mullion at its X, produced lazily as the
                // sequence is enumerated.
                foreach (var mullion in FakeMullions)
                {
                    yield return new ReferenceSnapLine(new UnitPoint(mullion.X, P1.Y), UnitVector.AxisY);
                }
            }
        }

        public override List<IDrawObject> GetComponets()
        {
            // Exposes the leaves only as components; fake mullions and the flip are not included.
            var ls = LouverWindows.OfType<IDrawObject>().ToList();
            return ls;
        }

        public List<Bar> AllBars
        {
            get
            {
                // Every bar returned, from the leaves, fake mullions and flip, has its BarUsage
                // set to Produce as a side effect of reading this property.
                var ls = LouverWindows.SelectMany(lf => lf.AllBars).ToList();
                if (FakeMullions != null && FakeMullions.Any())
                {
                    ls.AddRange(FakeMullions);
                }
                if (HasFlip && Flip != null)
                {
                    ls.AddRange(Flip.Bars);
                }

                ls.ForEach(b => b.BarUsage = BomUsage.Produce);
                return ls;
            }
        }

        public void ReCalcContainerBarPos(double width, double height)
        {
            // Moves a neighbouring mullion, or else resizes the frame, by the difference between
            // the requested and actual size. Example: width 1250 against actual 1200 gives dx 50,
            // so a right mullion moves 50 to the right. The frame fallback needs a docking frame.
            var dx = width - ActualWidth;
            var dy = height - ActualHeight;

            if (ContainerRightBar is Mullion)
            {
                ContainerRightBar.X += dx;
            }
            else if (ContainerLeftBar is Mullion)
            {
                ContainerLeftBar.X -= dx;
            }
            else
            {
                DockingFrame.ModifyFrameWidth(DockingFrame.ActualWidth + dx);
            }

            if (ContainerTopBar is Mullion)
            {
                ContainerTopBar.Y += dy;
            }
            else if (ContainerBottomBar is Mullion)
            {
                ContainerBottomBar.Y -= dy;
            }
            else
            {
                DockingFrame.ModifyFrameHeight(DockingFrame.ActualHeight + dy, true);
            }
        }

        /// <summary>
        /// Serialized fixed width per leaf, index-aligned with LouverWindows; 0 means the leaf
        /// shares the remaining width. With cc_doubleLeafContainBarWidth on, the stored value
        /// includes the leaf's prefix.
        /// </summary>
        [ProtoMember(7)]
        private List<double> _fixedLeafSize;
        private KFCStyle? _kfcStyle = null;
        public bool IsStandardLeaf
        {
            // All() is true for an empty list, so a leafless object counts as standard.
            get { return Leafs.All(x => x.IsStandardLeaf); }
        }

        public void SetStandardSize(double standardHeight, double standardWidth)
        {
            // Total width is two standard leaves plus every fake mullion's width: 600 each with a
            // 40 mullion gives 1240.
            var width = standardWidth * 2 + FakeMullions.Sum(x => x.ProfileData.ProfileWidth);
            ReCalcContainerBarPos(width, standardHeight);
        }

        public static string MenuName = "DoubleLouverLeaf";
    }
}
