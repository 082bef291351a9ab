using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The columns of the contract and order lists: their fixed columns, and the company's own
    /// columns of order attributes (api/OrderViewSetting/Getorder_view_setting).
    /// </summary>
    public static class OrderViewSettingHelper
    {
        public static List<OrderViewSettingData> OrderGroupSystemHeader => new List<OrderViewSettingData>
        {
            System("group_code", "合同号"), System("cost", "成本"), System("cost_avg", "平均成本"),
        };

        public static List<OrderViewSettingData> OrderSystemHeader => new List<OrderViewSettingData>
        {
            System("order_code", "订单号"), System("cost", "成本"),
        };

        private static OrderViewSettingData System(string key, string name)
        {
            return new OrderViewSettingData { system_key = key, field_name = key, name = name, setting_type = Settingtype.SystemGenar };
        }

        /// <summary>
        /// The list's fixed columns, then the company's columns for the list.
        /// </summary>
        public static async Task<List<OrderViewSettingData>> GetReallist(string controlName, List<OrderViewSettingData> systemHeader)
        {
            var custom = await MyHttpClient.GetAsyncData2<List<OrderViewSettingData>>("api/OrderViewSetting/Getorder_view_setting?control_name=" + Uri.EscapeDataString(controlName));
            return systemHeader.Concat((custom ?? new List<OrderViewSettingData>()).OrderBy(c => c.priority)).ToList();
        }

        /// <summary>
        /// Adds to the view an unbound column for each attribute column it lacks; the view's
        /// CustomUnboundColumnData fills it.
        /// </summary>
        public static bool AddCustomColumn(List<OrderViewSettingData> settings, GridView view)
        {
            foreach (var setting in settings.Where(s => s.setting_type == Settingtype.Standard_text))
            {
                string name = "custom_" + setting.id;
                if (view.Columns.Any(c => c.Name == name))
                    continue;
                view.Columns.Add(new GridColumn
                {
                    Name = name,
                    Caption = setting.name,
                    FieldName = setting.field_name,
                    Tag = setting,
                    UnboundType = UnboundColumnType.String,
                    Visible = true,
                    Width = setting.width > 0 ? setting.width : 100
                });
            }
            return true;
        }

        /// <summary>
        /// The settings with the widths their columns have in the view now.
        /// </summary>
        public static List<OrderViewSettingData> ChanggeCustomWidth(List<OrderViewSettingData> settings, GridView view)
        {
            foreach (var setting in settings)
            {
                var column = view.Columns.FirstOrDefault(c => c.FieldName == setting.field_name);
                if (column != null)
                    setting.width = column.Width;
            }
            return settings;
        }
    }
}
