/*
 * Holds only FOGConditionModel, a plain set of properties for the contract search, with no
 * behaviour of its own.
 */
using System;
using DesignCenter.OrderNavigator.Order;

namespace DesignCenter.MainForm
{
    /// <summary>
    /// The order navigator's search: the conditions its lists load by.
    /// </summary>
    public class SelectMainOrderPanel
    {
        /// <summary>
        /// The conditions of the contract search (api/Orders/GetFOGWithCustomer).
        /// </summary>
        public class FOGConditionModel
        {
            public int ccorder_status { get; set; }
            /// <summary>
            /// from and to are nullable, so either may be left unset; the int and bool properties
            /// always carry a value, 0 or false when never assigned.
            /// </summary>
            public DateTime? from { get; set; }
            public DateTime? to { get; set; }
            public bool showAllFinanceOrder { get; set; }
            public string searchText { get; set; }
            public bool showPrintLog { get; set; }
            public bool isCustomerService { get; set; }
            public int id { get; set; }
            public int agency { get; set; }
            public bool ShowOtherOrder { get; set; }
            public string name { get; set; }
            public string status { get; set; }
            public string order_status { get; set; }
            public int printStatus { get; set; }
            public int FogShowMode { get; set; }
            public bool ShowMarkedFog { get; set; }
            public string showOrderType { get; set; }
            public bool EnableAssignOrder { get; set; }
            public bool IsProxyFactory { get; set; }
            public string Role { get; set; }
            /// <summary>
            /// UsingCase is the type from DesignCenter.OrderNavigator.Order, which is why that
            /// namespace is imported.
            /// </summary>
            public UsingCase UsingCase { get; set; }
            public bool withpage { get; set; }
        }
    }
}
