namespace CydeTo.DataTools
{
    /// <summary>
    /// The company's cc_* parameters that the main server hands out at sign-in (api/Users/GetLoginAuthParameter).
    /// </summary>
    public partial class ParameterData
    {
        /// <summary>
        /// The centre service's address; blank means the default one.
        /// </summary>
        public string cc_centerUrl { get; set; }

        /// <summary>
        /// "test" selects the test servers.
        /// </summary>
        public string cc_subversion { get; set; }

        /// <summary>
        /// The handle shapes shown by default, for windows and for doors.
        /// </summary>
        public string cc_defaultPushHandle { get; set; }
        public string cc_defaultPushHandleDoor { get; set; }

        /// <summary>
        /// Discounts are percent off (true) or tenths of the price (false).
        /// </summary>
        public bool cc_useDiscOff { get; set; }

        /// <summary>
        /// Length units per millimetre, and the decimals its results keep.
        /// </summary>
        public double unitConverter { get; set; } = 1;
        public int unitConverterRound { get; set; }

        public int cc_amountDecimalPlaces { get; set; } = 2;

        public bool cc_showBossRoleWithReport { get; set; }
        public bool cc_topviewShowSimple { get; set; }
        public bool cc_useCostMetrePrice { get; set; }
        public bool cc_enableAssignOrder { get; set; }
        public bool cc_autoHideZeroMoney { get; set; }
        public bool cc_doubleLeafContainBarWidth { get; set; }
        public bool cc_yewushenhe { get; set; }
        public bool cc_useNewOptimizer { get; set; }
        public bool cc_showTopViewHandle { get; set; }
        public bool cc_priority_use_oldmoney { get; set; }
        public bool cc_checkProfileOnSavingOrder { get; set; }
        public bool cc_useEndUserSelect { get; set; }
        public bool cc_showSmallFlyScreenInPrint { get; set; }
        public bool cc_kefushenhe { get; set; }
        public bool cc_issuborder { get; set; }
        public bool cc_foldLeafWithCouple { get; set; }
        public bool cc_customer_finance_check { get; set; }
        public bool cc_checkGlassOnSavingOrder { get; set; }
        public bool cc_allowDrawLeafDim { get; set; }
        public bool cc_useSashUpRadio { get; set; }
        public bool cc_useAluingotPrice { get; set; }
        public bool cc_updateOrderAttr { get; set; }
        public bool cc_topviewShowOpenWay { get; set; }
        public bool cc_showTopViewTotalWidth { get; set; }
        public bool cc_shareOrderAttrWhenSameProduct { get; set; }
        public bool cc_sashAnotherOpenWay { get; set; }
        public bool cc_new_addon_solution { get; set; }
        public bool cc_lookFromOutside { get; set; }
        public bool cc_hideInactiveLeafHandle { get; set; }
        public bool cc_gasketsMaterialSeparate { get; set; }
        public bool cc_enableFrameQuick { get; set; }
        public bool cc_deleteOnlyOwner { get; set; }
        public bool cc_clearWhenLoadDesignTemplate { get; set; }
        public bool cc_checkOrderFormatOnSaving { get; set; }
        public bool cc_autoSaveOrderLog { get; set; }
        public bool cc_autoMatchProfile { get; set; }
        public bool cc_autoMatchBead { get; set; }
        public bool cc_Docking2017Erp { get; set; }
        public bool cc_autoSetBackerMullionProfile { get; set; }
        public bool cc_enableEndUserOrderMode { get; set; }
        public int cc_vipCustomer { get; set; }
        public int cc_leafAuxLineType { get; set; }
        public int cc_defaultDueTime { get; set; }
        public int cc_barJoinType { get; set; }
        public double cc_aluingotPrice { get; set; }
        public double cc_aluingotPriceRebate { get; set; }
        public double cc_glassMiniArea { get; set; }
        public double cc_gasketMeterWeightRatio { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class ParameterData
    {
        /// <summary>
        /// The kind of program the company runs; none set is the full one.
        /// </summary>
        public CCVersionType? cc_version { get; set; }
    }
}
