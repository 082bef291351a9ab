/*
 * Gives Bar its typed constructors and the properties a bill of materials reads: kind, direction,
 * cut, mark and visibility, serialized under protobuf tags 10 to 15, plus the length formula text
 * that SetNumResult fills. Setting the midline X or Y moves the bar and has its owning frame
 * regrow its children. Insert depths come from the bar's profile: glass from its items, other
 * profiles through RelationManager. Also defines the direction and cut enums.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CydeTo.DataTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    // 杆件的型材用途、下料与公式，以及作为扇容器时的插入深度
    public partial class Bar
    {
        public Bar(BarType barType)
            : this()
        {
            BarType = barType;
        }

        /// <summary>
        /// Width and Color here are the drawing pen's; BarWidth keeps the 60 it gets from the
        /// parameterless constructor through this(barType).
        /// </summary>
        public Bar(UnitPoint p1, UnitPoint p2, float width, Color color, BarDirType dirType, BarType barType)
            : this(barType)
        {
            P1 = p1;
            P2 = p2;
            Width = width;
            Color = color;
            BarDirType = dirType;
        }

        /// <summary>
        /// 杆件的类型，没设时取它型材的类型
        /// </summary>
        [ProtoMember(10)]
        public BarType BarType
        {
            // An explicitly set type wins. Otherwise the type is read from ProfileData, whose
            // getter creates the placeholder profile on first use, so reading BarType can create
            // it.
            get { return m_barType ?? (ProfileData == null ? BarType.Other : ProfileData.profile_type); }
            set { m_barType = value; }
        }

        /// <summary>
        /// Protobuf tags must stay unique across every part of Bar; the other part uses 1 to 4.
        /// </summary>
        [ProtoMember(11)]
        public BarDirType BarDirType { get; set; }

        [ProtoMember(12)]
        public BarCutType CutType { get; set; }

        [ProtoMember(13)]
        public string Mark { get; set; }

        [ProtoMember(14)]
        public double? VirtualWidth { get; set; }

        [ProtoMember(15)]
        public bool IsVisibility { get; set; } = true;

        /// <summary>
        /// 下料长度的公式，如 "1500-45-45+10+10"
        /// </summary>
        public string FormulaString { get; set; }

        public string FormulaTooltip { get; set; }

        /// <summary>
        /// 竖杆中线的 X；改变时杆件平移，所在框的中梃、玻璃和扇随之重长
        /// </summary>
        public double X
        {
            get { return (P1.X + P2.X) / 2; }
            // Moves rather than stretches: with the midline at X 100, setting 130 shifts both ends
            // by dx 30 and keeps the bar's length.
            set { Shift(value - X, 0); }
        }

        public double Y
        {
            get { return (P1.Y + P2.Y) / 2; }
            set { Shift(0, value - Y); }
        }

        private void Shift(double dx, double dy)
        {
            // Move shifts drawn and actual ends alike; the owning frame then regrows what grew
            // against its bars, and a bar with no owning frame just moves.
            Move(new UnitPoint(dx, dy));
            OwnerFrame?.RegrowChildren();
        }

        /// <summary>
        /// 玻璃插进型材的深度
        /// </summary>
        public double GlassInsertLen
        {
            // The first item with a glass insert value decides: items with null, 8 and 12 give 8;
            // no items or no value give 0.
            get { return ProfileData?.cc_profile_item?.Select(i => i.glass_insert).FirstOrDefault(g => g != null) ?? 0; }
        }

        public float GlassInsertLenFloat
        {
            get { return (float)GlassInsertLen; }
        }

        private Frame OwnerFrame
        {
            // A bar owned by a frame answers with that frame; otherwise a Mullion answers with the
            // frame it docks to, and anything else gives null.
            get { return Owner as Frame ?? (this as Mullion)?.DockingFrame; }
        }

        /// <summary>
        /// profile 插进这根杆件的深度：两种型材间登记的插入量，同一型材取它自身的插入量，没有登记为 0
        /// </summary>
        public double QueryInsertLength(ProfileData profile)
        {
            return RelationManager.InsertLength(ProfileData, profile);
        }

        /// <summary>
        /// 横向容器(上下框)里的插入深度：登记的插入量与方向无关
        /// </summary>
        public double QueryInsertLengthV(ProfileData profile)
        {
            return QueryInsertLength(profile);
        }

        /// <summary>
        /// 多轨下框里的插入深度：各轨道同一个登记的插入量
        /// </summary>
        public double QueryInsertLengthByTrackNo(ProfileData profile, int trackNo)
        {
            return QueryInsertLength(profile);
        }
    }

    /// <summary>
    /// 杆件方向：竖、横，以及扇内的竖向杆件
    /// </summary>
    public enum BarDirType
    {
        None,
        Vertical,
        Horizontal,
        IBarVertical,
        VerticalV,
    }

    /// <summary>
    /// 下料的切法
    /// </summary>
    public enum BarCutType
    {
        [System.ComponentModel.Description("直切")]
        StraightCut,
        [System.ComponentModel.Description("45度切")]
        MiterCut,
        [System.ComponentModel.Description("角切")]
        CornerCut,
    }
}
