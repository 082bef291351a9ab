/*
 * Defines a fixed set of named integer keys, each tagged with a CenterFunctionKeyAttribute that
 * receives two strings: a decimal code and a Chinese label. The numeric value and the string code
 * are separate identifiers. They agree for the first part of the list and then drift apart, so
 * converting one into the other has to go through the attribute rather than arithmetic. No two
 * members share a value or a code. Values rise by one from 0x00 to 0x71, and codes rise from "1"
 * to "116" with gaps.
 */
using System.Collections.Concurrent;

namespace CydeTo.Services.CcCenterService
{
    /// <summary>
    /// The underlying type is the default int, and every value is written in hex, so 0x0A is 10 and
    /// 0x71 is 113. Because each value is explicit, reordering lines keeps every value. Inserting a
    /// member between two others would need a value that is not already taken.
    /// </summary>
    public enum CenterFunctionKey
    {
        /// <summary>
        /// None is the only member without the attribute and equals zero, which is
        /// default(CenterFunctionKey). An unset field, a new array element, or the out result of a
        /// failed Enum.TryParse therefore holds None, and attribute lookups on it find nothing.
        /// </summary>
        None = 0x00,

        /// <summary>
        /// The first argument is the code and the second is the label. Up to 0x47 the code spells
        /// out the member's own decimal value, so 0x01 carries "1".
        /// </summary>
        [CenterFunctionKeyAttribute("1", "意向单列表")]
        PendingList = 0x01,

        [CenterFunctionKeyAttribute("2", "订单列表")]
        OrderList = 0x02,

        [CenterFunctionKeyAttribute("3", "合同管理")]
        OrderGroupList = 0x03,

        [CenterFunctionKeyAttribute("4", "订单审核流程")]
        AuditProcess = 0x04,

        [CenterFunctionKeyAttribute("5", "产品信息管理")]
        ScriptMgmt = 0x05,

        [CenterFunctionKeyAttribute("6", "下单格式管理")]
        OrderFormatMgmt = 0x06,

        [CenterFunctionKeyAttribute("7", "出厂价设置")]
        ScriptMoneySetting = 0x07,

        [CenterFunctionKeyAttribute("8", "零售指导价设置")]
        ScriptEndUserSetting = 0x08,

        [CenterFunctionKeyAttribute("9", "客户资料管理")]
        CustomerMgmt = 0x09,

        /// <summary>
        /// 0x0A is 10 in decimal, which matches the code "10". The same rule holds for each member
        /// down to WechatConfirm.
        /// </summary>
        [CenterFunctionKeyAttribute("10", "经销商账号管理")]
        AgentAccountSetting = 0x0A,

        [CenterFunctionKeyAttribute("11", "客户折扣设置")]
        CustMoneyDiscount = 0x0B,

        [CenterFunctionKeyAttribute("12", "客户汇率设置")]
        CustomerCurrencySet = 0x0C,

        [CenterFunctionKeyAttribute("13", "型材基础数据")]
        ProfileData = 0x0D,

        [CenterFunctionKeyAttribute("14", "型材系列信息")]
        ProfileSeriesData = 0x0E,

        [CenterFunctionKeyAttribute("15", "搭接方案管理")]
        ProfileSolutionData = 0x0F,

        [CenterFunctionKeyAttribute("16", "包套方案管理")]
        WallContainerSolution = 0x10,

        [CenterFunctionKeyAttribute("17", "五金零件管理")]
        AddonComponent = 0x11,

        [CenterFunctionKeyAttribute("18", "配件管理")]
        AddonMgmt = 0x12,

        [CenterFunctionKeyAttribute("19", "配件套餐管理")]
        AddonGroup = 0x13,

        [CenterFunctionKeyAttribute("20", "配件方案管理")]
        AddonSolutionMgmt = 0x14,

        [CenterFunctionKeyAttribute("21", "玻璃单片")]
        GlassSingle = 0x15,

        [CenterFunctionKeyAttribute("22", "玻璃列表")]
        GlassList = 0x16,

        [CenterFunctionKeyAttribute("23", "玻璃方案")]
        GlassSolution = 0x17,

        [CenterFunctionKeyAttribute("24", "玻璃款式")]
        GlassPattern = 0x18,

        [CenterFunctionKeyAttribute("25", "胶条方案")]
        GasketMgmt = 0x19,

        [CenterFunctionKeyAttribute("26", "材料基础参数")]
        ProfileSetting = 0x1A,

        [CenterFunctionKeyAttribute("27", "材料高级参数")]
        ProfileAdvanceSetting = 0x1B,

        [CenterFunctionKeyAttribute("28", "辅料、轨道辅料")]
        ProfileAux = 0x1C,

        [CenterFunctionKeyAttribute("29", "木料")]
        ProfileWood = 0x1D,

        [CenterFunctionKeyAttribute("30", "辅件")]
        ProfileAddon = 0x1E,

        [CenterFunctionKeyAttribute("31", "加工工艺")]
        ProfileProcessing = 0x1F,

        [CenterFunctionKeyAttribute("32", "余料仓库")]
        RemainWareHouse = 0x20,

        [CenterFunctionKeyAttribute("33", "仓库")]
        WareHousemgmt = 0x21,

        [CenterFunctionKeyAttribute("34", "生产管理")]
        ProductionMgmt = 0x22,

        [CenterFunctionKeyAttribute("35", "收支记录")]
        FinanceTrade = 0x23,

        [CenterFunctionKeyAttribute("36", "账户管理")]
        SystemAccountSetting = 0x24,

        [CenterFunctionKeyAttribute("37", "型材优化")]
        OptinizerBom = 0x25,

        [CenterFunctionKeyAttribute("38", "图库管理")]
        WindowLibrary = 0x26,

        [CenterFunctionKeyAttribute("39", "画图统计")]
        AgentStatistics = 0x27,

        [CenterFunctionKeyAttribute("40", "销售单管理")]
        SaleOrderMgmt = 0x28,

        [CenterFunctionKeyAttribute("41", "修改密码")]
        ModifyPasswd = 0x29,

        [CenterFunctionKeyAttribute("42", "权限设置")]
        PrivilegeActionSet = 0x2A,

        [CenterFunctionKeyAttribute("43", "员工账号管理")]
        UserManagement = 0x2B,

        [CenterFunctionKeyAttribute("44", "公司信息设置")]
        CompanyMgmt = 0x2C,

        [CenterFunctionKeyAttribute("45", "系统语言设置")]
        SysLanguage = 0x2D,

        [CenterFunctionKeyAttribute("46", "系统参数设置")]
        ParameterSetting = 0x2E,

        [CenterFunctionKeyAttribute("47", "系统日志")]
        SystemLog = 0x2F,

        [CenterFunctionKeyAttribute("48", "搭接方案特殊设置功能")]
        SolutionParameterSetting = 0x30,

        [CenterFunctionKeyAttribute("49", "报表权限管理")]
        ReportPrivilege = 0x31,

        [CenterFunctionKeyAttribute("50", "标记设置")]
        MarkSetting = 0x32,

        [CenterFunctionKeyAttribute("51", "品牌设置")]
        PingPaiSetting = 0x33,

        [CenterFunctionKeyAttribute("52", "订单编号设置")]
        OrderCodeSetting = 0x34,

        [CenterFunctionKeyAttribute("53", "意向单流程设置")]
        PendingProcessSetting = 0x35,

        [CenterFunctionKeyAttribute("54", "平开设置")]
        WindowSetting = 0x36,

        [CenterFunctionKeyAttribute("55", "推拉设置")]
        SashSetting = 0x37,

        [CenterFunctionKeyAttribute("56", "颜色管理")]
        ColorSetting = 0x38,

        [CenterFunctionKeyAttribute("57", "排水孔设置")]
        WeepholeSettting = 0x39,

        [CenterFunctionKeyAttribute("58", "安装间隙设置")]
        MountingClearanceSetting = 0x3A,

        [CenterFunctionKeyAttribute("59", "自动配料设置")]
        ScriptBindSolution = 0x3B,

        [CenterFunctionKeyAttribute("60", "自变量")]
        ScriptVariable = 0x3C,

        [CenterFunctionKeyAttribute("61", "订单审查")]
        OrderCheck = 0x3D,

        [CenterFunctionKeyAttribute("62", "标准扇设置")]
        StandardLeaf = 0x3E,

        [CenterFunctionKeyAttribute("63", "打包管理")]
        ScriptPackageMgmt = 0x3F,

        [CenterFunctionKeyAttribute("64", "锁具拉手")]
        ScriptHandle = 0x40,

        [CenterFunctionKeyAttribute("65", "提成公式")]
        ScriptCommission = 0x41,

        [CenterFunctionKeyAttribute("66", "材料管理")]
        MaterialMgmt = 0x42,

        [CenterFunctionKeyAttribute("67", "成本计算配置")]
        CostCalcMgmt = 0x43,

        [CenterFunctionKeyAttribute("68", "铝锭价及加工费")]
        AluingotPriceSetting = 0x44,

        [CenterFunctionKeyAttribute("69", "锁具报价设置")]
        LockQuotaSetting = 0x45,

        [CenterFunctionKeyAttribute("70", "锁具设置")]
        LockSetting = 0x46,

        /// <summary>
        /// WechatConfirm is the last member whose code equals its value: 0x47 is 71 and carries
        /// "71".
        /// </summary>
        [CenterFunctionKeyAttribute("71", "微信在线确认按钮")]
        WechatConfirm = 0x47,

        /// <summary>
        /// From here on, the code runs one ahead of the value: 0x48 is 72 but carries "73". No
        /// member carries the code "72".
        /// </summary>
        [CenterFunctionKeyAttribute("73", "退回经销商")]
        BackToAgency = 0x48,

        [CenterFunctionKeyAttribute("74", "生成移动图库按钮")]
        CreateMobileJson = 0x49,

        [CenterFunctionKeyAttribute("75", "分单按钮")]
        AssignTo = 0x4A,

        [CenterFunctionKeyAttribute("76", "玻璃款式页")]
        GlassPatternXtp = 0x4B,

        [CenterFunctionKeyAttribute("77", "包套")]
        WallContainer = 0x4C,

        [CenterFunctionKeyAttribute("78", "吊趟门工具")]
        HangSash = 0x4D,

        [CenterFunctionKeyAttribute("79", "提拉纱扇工具")]
        VScreenSash = 0x4E,

        [CenterFunctionKeyAttribute("80", "护栏推拉窗工具")]
        FenceSash = 0x4F,

        [CenterFunctionKeyAttribute("81", "护栏折叠扇工具")]
        FenceFolder = 0x50,

        [CenterFunctionKeyAttribute("82", "快捷连接件类报价按钮")]
        QuickSquareBarMoney = 0x51,

        [CenterFunctionKeyAttribute("83", "玻璃报价按钮")]
        GlassPriceSetting = 0x52,

        [CenterFunctionKeyAttribute("84", "折叠纱扇工具")]
        FoldScreenLeaf = 0x53,

        [CenterFunctionKeyAttribute("85", "折叠玻扇工具")]
        FoldLeaf = 0x54,

        [CenterFunctionKeyAttribute("86", "经销商端自定义零售价")]
        AgencyCustomerEndUserMoney = 0x55,

        [CenterFunctionKeyAttribute("87", "门窗CCAPP企业邀请码")]
        CCAPPQRCode = 0x56,

        [CenterFunctionKeyAttribute("88", "数据统计")]
        GeneralAnalysis = 0x57,

        [CenterFunctionKeyAttribute("89", "主题设置")]
        ThemeSetting = 0x58,

        /// <summary>
        /// The one-ahead offset still holds here: 0x59 is 89 and carries "90".
        /// </summary>
        [CenterFunctionKeyAttribute("90", "阳光房")]
        SunHouse = 0x59,

        /// <summary>
        /// The offset now widens to three: 0x5A is 90 and carries "93", so no member carries "91"
        /// or "92". Every later member keeps this offset of three, for example 0x5E, which is 94,
        /// carries "97".
        /// </summary>
        [CenterFunctionKeyAttribute("93", "导出产品方案")]
        ExportProductSolution = 0x5A,

        [CenterFunctionKeyAttribute("94", "余料入库")]
        InRemainStock = 0x5B,
        [CenterFunctionKeyAttribute("95", "打孔设置")]
        HoleSetting = 0x5C,

        [CenterFunctionKeyAttribute("96", "锁具方案")]
        LockHandleSetting = 0x5D,


        /// <summary>
        /// DeviceSetting follows the same pattern: 0x5E is 94 and the code is "97". The blank lines
        /// above it do not affect numbering, since every value is explicit.
        /// </summary>
        [CenterFunctionKeyAttribute("97", "设备对接")]
        DeviceSetting = 0x5E,

        #region ERP流程
        /// <summary>
        /// The region covers members 0x5F through 0x6A, with codes "98" through "109". A #region
        /// only groups lines for folding in an editor and changes no values.
        /// </summary>
        [CenterFunctionKeyAttribute("98", "ERP流程")]
        ErpProcess = 0x5F,

        [CenterFunctionKeyAttribute("99", "仓库管理")]
        WarehouseMaterial = 0x60,

        [CenterFunctionKeyAttribute("100", "成品仓库")]
        FinishedWarehouse = 0x61,

        [CenterFunctionKeyAttribute("101", "材料采购")]
        PurchasingManagement = 0x62,

        /// <summary>
        /// 0x63 is 99, so with the offset of three the code is "102".
        /// </summary>
        [CenterFunctionKeyAttribute("102", "委外加工")]
        Subcontract = 0x63,
        [CenterFunctionKeyAttribute("103", "财务管理")]
        FinancialManagement = 0x64,
        [CenterFunctionKeyAttribute("104", "生产车间")]
        ProducingDepartment = 0x65,
        [CenterFunctionKeyAttribute("105", "跟单中心")]
        DocumentaryCenter = 0x66,
        /// <summary>
        /// 0x67 is 103 and carries "106". The attribute for each member sits directly above it,
        /// whether or not blank lines separate neighbours.
        /// </summary>
        [CenterFunctionKeyAttribute("106", "计件工资")]
        PieceWage = 0x67,

        [CenterFunctionKeyAttribute("107", "PMC计划")]
        PMCPlan = 0x68,

        [CenterFunctionKeyAttribute("108", "材料销售")]
        MaterialSales = 0x69,

        [CenterFunctionKeyAttribute("109", "半成品加工")]
        SemiFinishedProcessing = 0x6A,
        #endregion

        /// <summary>
        /// After the region the same sequence continues without a break: 0x6B is 107 and carries
        /// "110".
        /// </summary>
        [CenterFunctionKeyAttribute("110", "折叠百叶扇")]
        FoldLouverLeaf = 0x6B,

        [CenterFunctionKeyAttribute("111", "执手锁具销售")]
        Function_BalanceClass_HandleLockSale = 0x6C,

        [CenterFunctionKeyAttribute("112", "百叶窗")]
        LouverSash = 0x6D,

        [CenterFunctionKeyAttribute("113", "中空百叶")]
        MuntinLouver = 0x6E,

        [CenterFunctionKeyAttribute("114", "扇属性修改")]
        SashChangeProperty = 0x6F,

        [CenterFunctionKeyAttribute("115", "俯视图点位")]
        ShowPointFeatureOfTopView = 0x70,

        /// <summary>
        /// This member holds the highest value, 0x71 (113), with the code "116". The next unused
        /// value is 0x72 and the next unused code above it is "117". Unlike the others, this
        /// member's name uses lower case with underscores, so any code that compares member names
        /// as text must match it exactly.
        /// </summary>
        [CenterFunctionKeyAttribute("116", "订单中心")]
        center_window_ccorder = 0x71,
    }
}
