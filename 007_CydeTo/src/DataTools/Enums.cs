/*
 * Defines the enumerations that classify window, door, curtain-wall and production data: material
 * and cut types, part locations, BOM usage, calculation modes, and order, account and cutting
 * states. Most members carry a System.ComponentModel DescriptionAttribute with a display label,
 * mostly Chinese and a few English, which reflection reads from the member's field. Several enums
 * also name EnumDescConverter as their TypeConverter through an attribute on the declaration.
 * Every enum except CCBarSubLocation has a member with value 0. Some enums declare alias members
 * that reuse an existing value, and most of those aliases carry no description of their own.
 */
using System.ComponentModel;
using CydeTo.Extensions;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 铝材花纹颜色
    /// </summary>
    public enum AluminumGridColor
    {
        [DescriptionAttribute("")] None = 0,
        [DescriptionAttribute("银色")] Silvery,
        [DescriptionAttribute("黑色")] Black
    }
    /// <summary>
    /// Same members and labels as AntiTheftFrameLocation below, but this enum declares no
    /// TypeConverter, so the two are not interchangeable wherever converter-based display is used.
    /// </summary>
    public enum AntiTheftBarType
    {
        [DescriptionAttribute("通用")] Universal = 0,
        [DescriptionAttribute("横通用")] Horizontal,
        [DescriptionAttribute("竖通用")] Vertical,
    }
    [TypeConverter(typeof(EnumDescConverter))]
    public enum AntiTheftFrameFunction
    {
        [DescriptionAttribute("通用")] Universal = 0,
        [DescriptionAttribute("防盗框")] AntiTheftFrame,
        [DescriptionAttribute("护栏框")] Fence
    }
    [TypeConverter(typeof(EnumDescConverter))]
    public enum AntiTheftFrameLocation
    {
        [DescriptionAttribute("通用")] Universal = 0,
        [DescriptionAttribute("横通用")] Horizontal,
        [DescriptionAttribute("竖通用")] Vertical,
    }
    public enum ApplyColorPosition
    {
        [DescriptionAttribute("室内")] Inner = 0,
        [DescriptionAttribute("室外")] Outer,
        [DescriptionAttribute("继承")] Inhert
    }
    public enum AuxFrameLocation
    {
        /// <summary>
        /// Implicit numbering gives Universal 0, UP 1, Down 2, Left 3, Right 4, Horizontal 5 and
        /// Vertical 6, the same layout BeadLocation uses for its first seven members.
        /// </summary>
        [DescriptionAttribute("通用")] Universal = 0,
        [DescriptionAttribute("上")] UP,
        [DescriptionAttribute("下")] Down,
        [DescriptionAttribute("左")] Left,
        [DescriptionAttribute("右")] Right,
        [DescriptionAttribute("横通用")] Horizontal,
        [DescriptionAttribute("竖通用")] Vertical,
    }

    public enum BarAlignment
    {
        [DescriptionAttribute("居中")] Center = 0,
        [DescriptionAttribute("小边")] SmallSide,
        [DescriptionAttribute("大边")] LargeSide
    }

    public enum BarCutType
    {
        /// <summary>
        /// Values run 0 to 5 by implicit increment. The first three labels give the end angles of
        /// the two cuts, e.g. Cut9045 is 2 and is labelled "90-45".
        /// </summary>
        [DescriptionAttribute("90-90")] Cut90 = 0,
        [DescriptionAttribute("45-45")] Cut45,
        [DescriptionAttribute("90-45")] Cut9045,
        [DescriptionAttribute("J45")] J45,
        [DescriptionAttribute("斜切")] MiterCut,
        [DescriptionAttribute("角切")] CornerCut,
    }

    [TypeConverter(typeof(EnumDescConverter))]
    public enum BarJoinType_Eng
    {
        /// <summary>
        /// Here the description, not the member name, is the English display text, e.g. StraightH
        /// (1) shows as "Transom". Values run 0 to 4.
        /// </summary>
        [DescriptionAttribute("90°")] StraightV = 0,
        [DescriptionAttribute("Transom")] StraightH,
        [DescriptionAttribute("Mitred Joint")] Straight45,
        [DescriptionAttribute("Mitred Joint Door")] StraightV45,
        [DescriptionAttribute("Inverse Mitred Connection Door")] Straight45V
    }

    public enum BarShapeType
    {
        [DescriptionAttribute("普通材料")] Normal = 0,
        [DescriptionAttribute("圆弧材料")] Arc,
    }

    public enum BarStatus
    {
        /// <summary>
        /// Description and DescriptionAttribute name the same attribute class, so both members are
        /// read the same way. pending_storage is implicitly 0 and had_storage is 1.
        /// </summary>
        [Description("待入库")] pending_storage,
        [DescriptionAttribute("已入库")] had_storage
    }
    [TypeConverter(typeof(EnumDescConverter))]
    public enum BeadLocation
    {
        [DescriptionAttribute("通用")] Universal = 0,
        [DescriptionAttribute("上")] UP,
        [DescriptionAttribute("下")] Down,
        [DescriptionAttribute("左")] Left,
        [DescriptionAttribute("右")] Right,
        [DescriptionAttribute("横通用")] Horizontal,
        [DescriptionAttribute("竖通用")] Vertical,
        /// <summary>
        /// Long and Short follow Vertical, so they take 7 and 8.
        /// </summary>
        [DescriptionAttribute("长压线")] Long,
        [DescriptionAttribute("短压线")] Short,
    }
    /// <summary>
    /// 配件归属
    /// </summary>
    public enum BomUsage
    {
        /// <summary>
        /// Values run by implicit increment from Default 0 through Fixing 6 to STAGING_PROCESS 11.
        /// </summary>
        [DescriptionAttribute("默认")] Default = 0,
        [DescriptionAttribute("框梃")] Frame,
        [DescriptionAttribute("玻扇")] Leaf,
        [DescriptionAttribute("纱扇")] ScreenLeaf,
        [DescriptionAttribute("翼")] Wing,
        [DescriptionAttribute("固定")] Fixed,
        [DescriptionAttribute("固定配件")] Fixing,
        [DescriptionAttribute("辅助型材")] AuxBar,
        [DescriptionAttribute("折叠纱")] FoldScreen,
        [DescriptionAttribute("生产")] Produce,
        [DescriptionAttribute("组装")] Assembling,
        [DescriptionAttribute("分段加工")] STAGING_PROCESS,
        /// <summary>
        /// Alias with Fixing's value 6 and no attribute of its own. Because two names share 6,
        /// Enum.ToString on that value may return either name, and a description lookup through the
        /// returned name's field can then find no label.
        /// </summary>
        固定配件 = Fixing,
        [DescriptionAttribute("扇选配件")] 扇选配件,
        [DescriptionAttribute("金钢网配件")] 金钢网配件,
        [DescriptionAttribute("壁板下封料")] 壁板下封料,
        [DescriptionAttribute("壁板边料")] 壁板边料,
        [DescriptionAttribute("屏风")] 屏风,
    }
    /// <summary>
    /// 隔热条类型
    /// </summary>
    [TypeConverter(typeof(EnumDescConverter))]
    public enum BridgeCutType
    {
        /// <summary>
        /// Values are explicit, so stored numbers stay fixed if members are reordered. None (0) is
        /// what an unset field holds.
        /// </summary>
        [DescriptionAttribute("未知")] None = 0,
        [DescriptionAttribute("非隔热")] UnBridge = 1,   //非隔热
        [DescriptionAttribute("穿条")] Strip = 2,        //穿条
        [DescriptionAttribute("注胶")] Glue = 3,         //注胶
        [DescriptionAttribute("铝木")] AlumWood = 4,     //铝木
        [DescriptionAttribute("塑钢")] PlasticSteel = 5, //塑钢
        [DescriptionAttribute("组合料")] Multiple = 6,   //组合料
        [DescriptionAttribute("木料")] Wood = 7,
        [DescriptionAttribute("拼柱")] 拼柱 = 8,
        [DescriptionAttribute("柱杆套一般件")] 柱杆套一般件 = 9,
        [DescriptionAttribute("柱杆套阳角")] 柱杆套阳角 = 10,
        [DescriptionAttribute("柱杆套阴角")] 柱杆套阴角 = 11,
    }
    /// <summary>
    /// 材料归属
    /// </summary>
    public enum CCBarMaterialType
    {
        /// <summary>
        /// Explicit values 0 to 2. Strip shares its label with BridgeCutType.Strip, but the two are
        /// separate types with different numbering.
        /// </summary>
        [DescriptionAttribute("主材料")] Material = 0,
        [DescriptionAttribute("子材料")] SubMaterial = 1,
        [DescriptionAttribute("穿条")] Strip = 2,
    }
    /// <summary>
    /// 组合料位置
    /// </summary>
    public enum CCBarSubLocation
    {
        /// <summary>
        /// Numbering starts at 1, so a default-initialized field holds 0, which matches no member
        /// here, and Enum.IsDefined returns false for it.
        /// </summary>
        [DescriptionAttribute("大面")] PositionA = 1,
        [DescriptionAttribute("小面")] PositionB = 2,
    }
    /// <summary>
    /// 材料基础类型
    /// </summary>
    public enum CCBarType
    {
        /// <summary>
        /// Unknown is 0; the remaining members run 1 (Frame) to 8 (AuxProfile).
        /// </summary>
        [DescriptionAttribute("未分类")] Unknown = 0,
        [DescriptionAttribute("框梃")] Frame,
        [DescriptionAttribute("扇")] Leaf,
        [DescriptionAttribute("纱扇")] ScreenLeaf,
        [DescriptionAttribute("连接件（拼料）")] Couple,
        [DescriptionAttribute("转角")] Corner,
        [DescriptionAttribute("方管")] Square,
        [DescriptionAttribute("压线")] Bead,
        [DescriptionAttribute("辅料")] AuxProfile
    }

    public enum CCOrderDataStatus
    {
        [DescriptionAttribute("未联系")] NoContact = 0,
        [DescriptionAttribute("已联系")]Contact = 1,
        [DescriptionAttribute("已确认")]Confirm = 2,
    }
    public enum CCOrderType
    {
        /// <summary>
        /// Each attribute stands on its own line and applies to the member declared right after it.
        /// Values are explicit, 0 to 3.
        /// </summary>
        [DescriptionAttribute("框扇全下")]
        All = 0,
        [DescriptionAttribute("只下框")]
        OnlyFrame = 1,
        [DescriptionAttribute("只下扇")]
        Leafs = 2,
        [DescriptionAttribute("只下纱")]
        ScreenLeafs = 3
    }
    /// <summary>
    /// 计算方式
    /// </summary>
    public enum CalculationType
    {
        /// <summary>
        /// Every member carries DescriptionAttribute and DXDescriptionAttribute with identical
        /// text, so changing a label means editing both attributes.
        /// </summary>
        [DescriptionAttribute("整体"), DXDescriptionAttribute("整体")] Overall = 0,
        [DescriptionAttribute("按框"), DXDescriptionAttribute("按框")] Frame = 1,
        [DescriptionAttribute("按玻扇"), DXDescriptionAttribute("按玻扇")] LeafWindow = 2,
        [DescriptionAttribute("按纱扇"), DXDescriptionAttribute("按纱扇")] ScreenLeaf = 3,
        [DescriptionAttribute("按连接件"), DXDescriptionAttribute("按连接件")] Couple = 4,
        [DescriptionAttribute("按自定义材料"), DXDescriptionAttribute("按自定义材料")] CustomMaterials = 5,
        [DescriptionAttribute("按副框矩管"), DXDescriptionAttribute("按副框矩管")] AuxFrameSquareBar = 6,
        /// <summary>
        /// All comes right after AuxFrameSquareBar = 6, so All is 7, Leaf 8, OutDiameter 9 and 次公式
        /// 10.
        /// </summary>
        [DescriptionAttribute("全部"), DXDescriptionAttribute("全部")] All,
        [DescriptionAttribute("按扇"), DXDescriptionAttribute("按扇")] Leaf,
        [DescriptionAttribute("按外径"), DXDescriptionAttribute("按外径")] OutDiameter,
        [DescriptionAttribute("次公式"), DXDescriptionAttribute("次公式")] 次公式,
    }

    /// <summary>
    /// 合框类型
    /// </summary>
    public enum CoupleType
    {
        [DescriptionAttribute("无边")] WithoutFrame = 0,
        [DescriptionAttribute("带边")] HasFrame = 1,
        /// <summary>
        /// Alias of WithoutFrame, value 0, with no description attribute of its own.
        /// </summary>
        不带边 = WithoutFrame,
    }

    /// <summary>
    /// 目录类型
    /// </summary>
    public enum DesignVersion
    {
        /// <summary>
        /// 常用
        /// </summary>
        [DescriptionAttribute("常用")] Common = 0,

        /// <summary>
        /// 不常用
        /// </summary>
        [DescriptionAttribute("不常用")] UnCommon = 1
    }
    public enum EditModel
    {
        /// <summary>
        /// No description attributes, so any description lookup on these members finds none.
        /// </summary>
        Simple = 0,
        Common = 1,
    }
    /// <summary>
    /// 切面类型
    /// </summary>
    public enum FaceType
    {
        /// <summary>
        /// Only Unknown, SmallFace and BigFace carry labels; all the names after them are aliases.
        /// </summary>
        [DescriptionAttribute("未知")] Unknown = 0,
        [DescriptionAttribute("小面")] SmallFace = 1,
        [DescriptionAttribute("大面")] BigFace = 2,
        // 型材面的内外：外面即小面，内面即大面
        Out = SmallFace,
        /// <summary>
        /// Out, OUT, FaceType_1 and Small all equal 1, and Inner, IN, FaceType_2 and Big all equal
        /// 2. Parsing any of them yields SmallFace or BigFace, and ToString on 1 may return any of
        /// the five names for that value.
        /// </summary>
        OUT = SmallFace,
        FaceType_1 = SmallFace,
        Inner = BigFace,
        IN = BigFace,
        FaceType_2 = BigFace,
        Small = SmallFace,
        Big = BigFace
    }
    /// <summary>
    /// 封边类型
    /// </summary>
    public enum ContainerType
    {
        /// <summary>
        /// Explicit values 0 to 8. None (0) is the default for an unset field.
        /// </summary>
        [DescriptionAttribute("无")] None = 0,
        [DescriptionAttribute("双包占中")] BothCenter = 1,
        [DescriptionAttribute("半包占外")] HalfOuter = 2,
        [DescriptionAttribute("半包占内")] HalfInner = 3,
        [DescriptionAttribute("外包套")] SingleOuter = 4,
        [DescriptionAttribute("内包套")] SingleInner = 5,
        [DescriptionAttribute("双包占外")] BothOuter = 6,
        [DescriptionAttribute("双包占内")] BothInner = 7,
        [DescriptionAttribute("垭口")] NoneWindow = 8,
    }
    /// <summary>
    /// 封边对齐方式
    /// </summary>
    public enum ContainerAlignment
    {
        /// <summary>
        /// Explicit 0 and 1. AlignedToFrame is the default value.
        /// </summary>
        [DescriptionAttribute("与框对齐")] AlignedToFrame = 0,
        [DescriptionAttribute("与墙对齐")] AlignedToWall = 1,
    }
    /// <summary>
    /// 适用类型
    /// </summary>
    public enum ContainerUsage
    {
        /// <summary>
        /// Window is 0 and is the default; Door is 1.
        /// </summary>
        [DescriptionAttribute("窗包套")] Window = 0,
        [DescriptionAttribute("门包套")] Door = 1
    }
    /// <summary>
    /// 合框梃位置
    /// </summary>
    [TypeConverter(typeof(EnumDescConverter))]
    public enum CoupleMullionLocation
    {
        /// <summary>
        /// Implicit numbering: Universal 0, OnTrack 1, OutsideTrack 2.
        /// </summary>
        [DescriptionAttribute("通用")] Universal = 0,
        [DescriptionAttribute("轨道上")] OnTrack,
        [DescriptionAttribute("轨道外")] OutsideTrack,
    }

    [TypeConverter(typeof(EnumDescConverter))]
    public enum CurtainWallGeneralLocation
    {
        /// <summary>
        /// Implicit numbering from Universal 0 to VerticalMullion 4. The first two location members
        /// share the label pattern of the other location enums.
        /// </summary>
        [DescriptionAttribute("通用")] Universal = 0,
        [DescriptionAttribute("框通用")] Frame,
        [DescriptionAttribute("梃通用")] Mullion,
        [DescriptionAttribute("横梃通用")] HorizontalMullion,
        [DescriptionAttribute("竖梃通用")] VerticalMullion,
    }
    public enum CustomerAccountFlowType
    {
        /// <summary>
        /// Explicit values 0 to 4. The two consumption kinds are MoneyPay (1) and CountPay (2).
        /// </summary>
        [DescriptionAttribute("充值")]
        Recharge = 0,
        [DescriptionAttribute("余额消费")]
        MoneyPay = 1,
        [DescriptionAttribute("次数消费")]
        CountPay = 2,
        [DescriptionAttribute("充值赠送")]
        RechargeGift = 3,
        [DescriptionAttribute("免费赠送")]
        FreeGift = 4,
    }

    /// <summary>
    /// 切割状态
    /// </summary>
    public enum CutStatusEnum
    {
        /// <summary>
        /// 默认未知
        /// </summary>
        [DescriptionAttribute("未知")] Default = 0,

        /// <summary>
        /// 待生成切割文件
        /// </summary>
        [DescriptionAttribute("待生成切割文件")] PendingExportCutFile = 1,
        /// <summary>
        /// 待切割
        /// </summary>
        [DescriptionAttribute("待切割")] PendingCut = 2,
        /// <summary>
        /// 切割完成
        /// </summary>
        [DescriptionAttribute("切割完成")] HaveCut = 3,
        /// <summary>
        /// 全部: the filter value that stands for every state, never stored itself
        /// </summary>
        [DescriptionAttribute("全部")] 全部 = -1,
        /// <summary>
        /// Alias with PendingCut's value 2 that repeats PendingCut's label, so whichever name
        /// ToString returns, the description read is the same.
        /// </summary>
        [DescriptionAttribute("待切割")] 待切 = PendingCut,
        /// <summary>
        /// Alias with HaveCut's value 3, also repeating its label.
        /// </summary>
        [DescriptionAttribute("切割完成")] 已切 = HaveCut,
        /// <summary>
        /// Explicit 4, the next value after HaveCut. It is the only state without a differently
        /// named English counterpart.
        /// </summary>
        [DescriptionAttribute("停用")] 停用 = 4,
    }
}
