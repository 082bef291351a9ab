/*
 * Classifies a leaf by its opening way and source (inner or outer, fixed, moving, use type) and
 * gathers its bars, hooks and hardware for quoting, coloring, profile choice and dimension
 * drawing. AllBars is the common entry point: it rebuilds the leaf's own bars when TopBar is null
 * and then appends horizontal bars and hooks, so hit testing, coloring and auxiliary-bar
 * calculation all work on the same set. Hardware follows from the opening way. SetLeafLockModels
 * makes one Handle per side from GetHandlePositions, and Addons maps the visible handles to addon
 * data. The profile setters take the first profile whose use check accepts UseContent, so the
 * order of the profile list decides between matches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas.DrawTools;
using CydeTo.DataTools;
using CydeTo.Extensions;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 推拉、对开和折叠扇组里的一扇：锁具、勾企、隐藏、用途和报价变量
    /// </summary>
    public partial class Leaf
    {
        /// <summary>
        /// Addons marks a handle whose shape is LockHandle as Lock and every other handle as
        /// Handle.
        /// </summary>
        public enum LeafAddonType
        {
            Handle,
            Lock,
        }

        /// <summary>
        /// 五金所在的边
        /// </summary>
        public enum HanlePostion
        {
            Left,
            Right,
        }

        // 门底铰的型材类型(BarType 27)
        private const int N27 = 27;

        /// <summary>
        /// Set by PointInObject to the first of AllBars under the point, or null when none is hit.
        /// </summary>
        private Bar m_selectedBar;

        [ProtoMember(40)]
        public HandleVisible LockHandlePosition { get; set; }

        [ProtoMember(41)]
        public HandleVisible NormalHandlePosition { get; set; }

        [ProtoMember(42)]
        public HandleVisible CrescentLockPosition { get; set; }

        [ProtoMember(43)]
        public HandleVisible LiftHandlePosition { get; set; }

        [ProtoMember(45)]
        public List<Bar> HookBars { get; set; } = new List<Bar>();

        [ProtoMember(46)]
        public bool HasDoorBottom { get; set; }

        [ProtoMember(47)]
        public Bar DoorBottomBar { get; set; }

        [ProtoMember(48)]
        public List<Handle> Handles { get; set; } = new List<Handle>();

        [ProtoMember(49)]
        public HandleVisible HookLockPosition { get; set; }

        /// <summary>
        /// 开向的说明，如 "左内开"
        /// </summary>
        public string Openway
        {
            get { return leafOpenWay.GetDescription(); }
        }

        public bool IsInner
        {
            // IsInner and IsOut test the description text for 内 or 外, so both are false when the
            // opening way's description contains neither.
            get { return Openway.Contains("内"); }
        }

        public bool IsOut
        {
            get { return Openway.Contains("外"); }
        }

        /// <summary>
        /// 推拉窗里的扇：料型只按移动扇取
        /// </summary>
        public bool IsMove
        {
            get { return LeafSourceType == LeafSourceType.SashLeaf; }
        }

        public bool IsFix
        {
            // Fixed means None, NoneOpenWay, RightFixedWindow or any member whose name starts with
            // "Fix", such as FixLeft, Fixed and FixedStyle.
            get { return leafOpenWay == LeafOpenWay.None || leafOpenWay.ToString().StartsWith("Fix") || leafOpenWay == LeafOpenWay.RightFixedWindow || leafOpenWay == LeafOpenWay.NoneOpenWay; }
        }

        public bool HasHandle
        {
            // False when the handle is hidden or when the opening way yields no handle side, as
            // fixed and no-handle ways do.
            get { return !HideHandle && leafOpenWay.GetHandlePositions().Length > 0; }
        }

        /// <summary>
        /// 标准扇：没有被改成异形或拉伸过的矩形扇，宽高都大于 0
        /// </summary>
        public bool IsStandardLeaf
        {
            // A leaf whose width or height is zero or negative does not count as standard.
            get { return ActualWidth > 0 && ActualHeight > 0; }
        }

        /// <summary>
        /// 扇料按用途选型：推拉扇按所在轨道分内外，对开、折叠扇各有用途，其余按开向分内外
        /// </summary>
        public BarUseType UseContent
        {
            get
            {
                switch (LeafSourceType)
                {
                    case LeafSourceType.SashLeaf:
                        // Track 0 is the outer track. Any other track number gives the inner sash
                        // use.
                        return TrackNo == 0 ? BarUseType.SashOut : BarUseType.SashInner;
                    case LeafSourceType.DoubleLeaf:
                    case LeafSourceType.MoveDoubleLeaf:
                    case LeafSourceType.DoubleLouverLeaf:
                        return BarUseType.sashDouble;
                    default:
                        // User-placed leaves and raise leaves fall through to here and are split
                        // by whether the opening way is outward.
                        return IsOut ? BarUseType.LeafOut : BarUseType.LeafIn;
                }
            }
        }

        public DimType DefaultDimType
        {
            get { return DimType.All; }
        }

        /// <summary>
        /// 扇的全部杆件：扇料、横档、勾企
        /// </summary>
        public List<Bar> AllBars
        {
            get
            {
                // Makes sure the leaf's own bars exist before they are joined.
                if (TopBar == null) ReCorrectSelfBars();
                // A null hook list is treated as empty. Each call returns a new list.
                return Bars.Concat(HorizontalBars).Concat(HookBars ?? new List<Bar>()).ToList();
            }
        }

        /// <summary>
        /// 上一次点中的扇料
        /// </summary>
        public Bar SelectedBar
        {
            get { return m_selectedBar; }
        }

        public override bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            // The first bar that reports a hit becomes the selected bar and is flagged as
            // selected.
            m_selectedBar = AllBars.FirstOrDefault(b => b.PointInObject(canvas, point));
            if (m_selectedBar != null) m_selectedBar.Selected = true;
            // The result comes from the base hit test, whether or not a bar was hit.
            return base.PointInObject(canvas, point);
        }

        /// <summary>
        /// The Handles list instance the addon cache was built from, used to tell when Handles has
        /// been replaced.
        /// </summary>
        private List<Handle> m_addonHandles;
        private List<CadAddonType> m_addons;

        /// <summary>
        /// 扇上选定了五金的执手和锁(可见的锁点里五金在五金表中的)：哪一边、室内还是室外；
        /// 锁点换过之后重新生成，俯视图记下的相撞标记留在各件上
        /// </summary>
        public List<CadAddonType> Addons
        {
            get
            {
                // A null Handles list gives null rather than an empty list.
                if (Handles == null) return null;
                // The cache is rebuilt only when Handles is a different list instance, so changes
                // made inside the same list are not picked up.
                if (m_addons == null || !ReferenceEquals(m_addonHandles, Handles))
                {
                    m_addonHandles = Handles;
                    // Anchor Left maps to Left and every other anchor, including Top and Bottom,
                    // to Right. The addon id is ActualAddonId when set, else DefaultAddonId.
                    // Handles with no matching addon are dropped, and all are dropped when
                    // AddonDatas is null.
                    m_addons = Handles.Where(h => h.Visible).Select(h => new CadAddonType
                    {
                        AddonType = h.Shape == HandleShape.LockHandle ? LeafAddonType.Lock : LeafAddonType.Handle,
                        Postion = h.Anchor == HandleAnchor.Left ? HanlePostion.Left : HanlePostion.Right,
                        IsOuter = h.Position == Canvas.MyDrawTools.HandlePosition.Outter,
                        Addon = AddonDataHelper.AddonDatas?.FirstOrDefault(a => a.id == (h.ActualAddonId ?? h.DefaultAddonId)),
                    }).Where(a => a.Addon != null).ToList();
                }
                return m_addons;
            }
        }

        public double LockHeight
        {
            // Lock dimensions use the same height as the handle.
            get { return HandleHeight; }
        }

        /// <summary>
        /// 画执手高时加上框底在画布上的高度
        /// </summary>
        public double HandleHeightIncludeWallOffset
        {
            // Returns only the frame bottom's height on the canvas, or 0 without a docking frame.
            get { return DockingFrame == null ? 0 : DockingFrame.BottomY; }
        }

        public int PushHandleCount
        {
            // Push handles count as 0 while the handle is hidden. The other counts ignore
            // HideHandle.
            get { return HideHandle ? 0 : SideCount(HandlePosition); }
        }

        public int NormalHandleCount
        {
            get { return SideCount(NormalHandlePosition); }
        }

        public int LockHandleCount
        {
            get { return SideCount(LockHandlePosition); }
        }

        public int LiftHandleCount
        {
            get { return SideCount(LiftHandlePosition); }
        }

        private static int SideCount(HandleVisible position)
        {
            // All counts both sides (2), None counts 0, and any single-side value counts 1.
            return position == HandleVisible.All ? 2 : position == HandleVisible.None ? 0 : 1;
        }

        /// <summary>
        /// 改动扇的位置或大小：用户定过执手离地高时，改动之后仍保持那个离地高
        /// </summary>
        public void ApplyHandleHeightRuleAfterDoAction(Action action)
        {
            // The ground height is captured only when a custom height exists. Otherwise the handle
            // stays at half the new leaf height. For example, with the frame bottom at 0, the leaf
            // bottom at 100 and a custom height of 1000, the ground height is 1100. After the leaf
            // moves up to 200, the custom height becomes 900.
            double? toGround = CustomHandleHeight.HasValue ? HandleHeightToGround : (double?)null;
            action();
            if (toGround.HasValue)
                HandleHeightToGround = toGround.Value;
        }

        /// <summary>
        /// 左右两边搭着邻扇的勾企：每边 count 根，贴着扇的竖料
        /// </summary>
        public void SetHookCount(int leftCount, int rightCount)
        {
            // The hooks copy the side bars, so those bars must exist first.
            if (TopBar == null) ReCorrectSelfBars();
            // Replaces the list, so earlier hooks are discarded.
            HookBars = new List<Bar>();
            // Every hook on one side copies that side bar's end points and width, so several hooks
            // on the same side lie at the same place.
            for (int i = 0; i < leftCount; i++)
                HookBars.Add(new Bar(LeftBar.P1, LeftBar.P2, LeftBar.BarWidth, BarPosition.Left, this) { BarType = BarType.Hook, Color = Color, Width = Width, Layer = Layer });
            for (int i = 0; i < rightCount; i++)
                HookBars.Add(new Bar(RightBar.P1, RightBar.P2, RightBar.BarWidth, BarPosition.Right, this) { BarType = BarType.Hook, Color = Color, Width = Width, Layer = Layer });
        }

        /// <summary>
        /// 扇的报价变量，然后每根杆件的辅料
        /// </summary>
        public void CalcLeafAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar)
        {
            // The leaf variables are produced before any bar is passed to calcAuxBar.
            compiler.Produce("扇宽", ActualWidth);
            compiler.Produce("扇高", ActualHeight);
            compiler.Produce("开向", Openway);
            compiler.Produce("执手高度", HandleHeight);
            // Only bars that have profile data get auxiliary bars.
            foreach (var b in AllBars.Where(b => b.ProfileData != null))
                calcAuxBar(b, compiler);
        }

        /// <summary>
        /// 扇料的颜色：外开扇取外色，其余取内色
        /// </summary>
        public override void SetColor(IColorInfo colorInfo)
        {
            // Forwards to the virtual CalcColor so subclasses can change how colors are assigned.
            CalcColor(colorInfo);
        }

        public virtual void CalcColor(IColorInfo colorInfo)
        {
            // Only outward-opening leaves take the outer color. Inward and fixed leaves take the
            // inner color.
            var color = IsOut ? colorInfo.outterColor : colorInfo.innerColor;
            foreach (var b in AllBars.Where(b => b.ProfileData != null))
                b.ProfileData.color = color;
        }

        /// <summary>
        /// 开向决定的执手和锁：装在开向给出的执手一侧
        /// </summary>
        public void InitLeafLockModels(int? seriesId = null)
        {
            SetLeafLockModels(leafOpenWay, seriesId);
        }

        public void SetLeafLockModels(LeafOpenWay openWay, int? seriesId)
        {
            // Each character of the returned string is one handle side. An empty string leaves
            // Handles empty.
            var sides = openWay.GetHandlePositions();
            Handles = new List<Handle>();
            foreach (var side in sides)
            {
                // Any character other than 左, 右 or 上 maps to Bottom.
                var anchor = side == '左' ? HandleAnchor.Left : side == '右' ? HandleAnchor.Right : side == '上' ? HandleAnchor.Top : HandleAnchor.Bottom;
                // New handles always start as NormalHandle. Because Handles is a new list, Addons
                // rebuilds its cache on its next read.
                Handles.Add(new Handle { Anchor = anchor, Shape = HandleShape.NormalHandle });
            }
        }

        /// <summary>
        /// 扇宽标注，画在扇底
        /// </summary>
        public void DrawDim(ICanvas canvas, Font font)
        {
            RectangleF textRect;
            // Drawn along the y of m_p1 from the x of m_p1 to the x of m_p2 with offset -1. The
            // text is the absolute width with at most one decimal.
            DrawUtils.DrawDim(canvas, Color.Black, Math.Abs(ActualWidth).ToString("0.#"), new UnitPoint(m_p1.X, m_p1.Y), new UnitPoint(m_p2.X, m_p1.Y), -1, font, out textRect, false);
        }

        /// <summary>
        /// 执手高标注：从扇底到执手，画在扇的执手一侧
        /// </summary>
        public void DrawHandleDim(ICanvas canvas, Font font)
        {
            DrawHeightDim(canvas, font, HandleHeight);
        }

        public void DrawLockDim(ICanvas canvas, Font font)
        {
            DrawHeightDim(canvas, font, LockHeight);
        }

        private void DrawHeightDim(ICanvas canvas, Font font, double height)
        {
            RectangleF textRect;
            // Left-opening leaves put the dimension on the m_p2 side with direction 1, and the
            // others on the m_p1 side with direction -1. It runs up from the leaf bottom by the
            // given height.
            double bottom = Math.Min(m_p1.Y, m_p2.Y), x = IsLeftOpen ? m_p2.X : m_p1.X;
            DrawUtils.DrawDim(canvas, Color.Black, height.ToString("0.#"), new UnitPoint(x, bottom), new UnitPoint(x, bottom + height), IsLeftOpen ? 1 : -1, font, out textRect, false);
        }

        /// <summary>
        /// 假子母扇里这一扇的位置：旁边那一扇在右边时它在"左"，依此类推
        /// </summary>
        public string GetPositionInFakeDoubleLeaf()
        {
            // Neighbours are checked in the order right, left, below, above, and the first match
            // wins. A neighbour matches only when it has exactly this leaf's runtime type. If none
            // matches, the result is an empty string.
            if (ContainerRightBar != null && ContainerRightBar.RightGrowables.Any(x => x.GetType() == GetType())) return "左";
            if (ContainerLeftBar != null && ContainerLeftBar.LeftGrowables.Any(x => x.GetType() == GetType())) return "右";
            if (ContainerBottomBar != null && ContainerBottomBar.DownGrowables.Any(x => x.GetType() == GetType())) return "上";
            if (ContainerTopBar != null && ContainerTopBar.UpGrowables.Any(x => x.GetType() == GetType())) return "下";
            return "";
        }

        private ProfileData FirstUsable(IEnumerable<ProfileData> profiles)
        {
            // Returns null when no profile accepts this leaf's UseContent.
            return profiles.FirstOrDefault(p => p.CheckUseContent(UseContent));
        }

        /// <summary>
        /// 推拉扇的扇料：左右竖料按型材位置(左、右或通用)取，上下横料取通用的
        /// </summary>
        public void SetMoveLeafProfile(List<ProfileData> profiles)
        {
            if (TopBar == null) ReCorrectSelfBars();
            var universal = FirstUsable(profiles.Where(p => p.profile_location == ProfileLocation.Universal));
            // Fallback order: the side-specific profile, then the universal one, then the profile
            // the bar already has.
            LeftBar.ProfileData = FirstUsable(profiles.Where(p => p.profile_location == ProfileLocation.Left)) ?? universal ?? LeftBar.ProfileData;
            RightBar.ProfileData = FirstUsable(profiles.Where(p => p.profile_location == ProfileLocation.Right)) ?? universal ?? RightBar.ProfileData;
            // Top and bottom bars take only the universal profile and otherwise keep their own.
            TopBar.ProfileData = universal ?? TopBar.ProfileData;
            BottomBar.ProfileData = universal ?? BottomBar.ProfileData;
        }

        /// <summary>
        /// 扇上下抵着的中梃用隔料(Spacer)
        /// </summary>
        public void SetContainerProfiles(List<ProfileData> profiles)
        {
            var spacer = FirstUsable(profiles.Where(p => p.profile_type == BarType.Spacer));
            // Without a usable spacer the container bars are left unchanged.
            if (spacer == null) return;
            // Only container bars that are mullions are changed. Null bars and frame bars are
            // skipped by OfType.
            foreach (var bar in new[] { ContainerTopBar, ContainerBottomBar }.OfType<Mullion>())
                bar.ProfileData = spacer;
        }

        /// <summary>
        /// 推拉扇所在的轨道框：下框、上框、边框各按型材类型取
        /// </summary>
        public void SetMoveLeafFrameProfile(List<ProfileData> profiles)
        {
            // Only sash leaves change their frame profiles.
            if (!IsMove) return;
            SetContainerProfile(ContainerBottomBar, profiles, BarType.bottom);
            SetContainerProfile(ContainerTopBar, profiles, BarType.top);
            SetContainerProfile(ContainerLeftBar, profiles, BarType.left_right);
            SetContainerProfile(ContainerRightBar, profiles, BarType.left_right);
        }

        private void SetContainerProfile(IBar bar, List<ProfileData> profiles, BarType type)
        {
            var profile = FirstUsable(profiles.Where(p => p.profile_type == type));
            // Mullions, missing bars and missing profiles are all skipped, so mullions keep the
            // spacer set by SetContainerProfiles.
            if (bar != null && !(bar is Mullion) && profile != null)
                bar.ProfileData = profile;
        }
    }
}
