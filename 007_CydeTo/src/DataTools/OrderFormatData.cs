using System.Data;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    public partial class OrderFormatData
    {
        /// <summary>
        /// The field must be filled before an order is saved.
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// The field belongs to a frame only.
        /// </summary>
        public bool OnlyFrame { get; set; }

        /// <summary>
        /// The options of the field as a table, one row an option: Key (the option), KeyEnglish,
        /// Value (its price), Condition, thumb_url and Note, matched by position; with skipBlank,
        /// blank options are left out.
        /// </summary>
        public Task<DataTable> ParseValueToDataTable(bool skipBlank)
        {
            var table = new DataTable();
            foreach (var column in new[] { "Key", "KeyEnglish", "Value", "Condition", "thumb_url", "Note" })
                table.Columns.Add(column);
            var keys = (combox_list ?? "").Split(';');
            var englishKeys = (combox_english ?? "").Split(';');
            var prices = (price_list ?? "").Split(';');
            var conditions = (condition_list ?? "").Split('|');
            var thumbs = (thumb_url ?? "").Split('|');
            var notes = (note_list ?? "").Split('|');
            for (int i = 0; i < keys.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(keys[i]) && (skipBlank || keys.Length == 1))
                    continue;
                table.Rows.Add(keys[i], At(englishKeys, i), At(prices, i), At(conditions, i), At(thumbs, i), At(notes, i));
            }
            return Task.FromResult(table);
        }

        private static string At(string[] values, int i)
        {
            return i < values.Length ? values[i] : "";
        }
    }
}

namespace CydeTo.DataTools
{
    public partial class OrderFormatData
    {
        /// <summary>
        /// 显示顺序，空的排在后面
        /// </summary>
        public int? seq { get; set; }
    }

    /// <summary>
    /// 订单属性下拉的一项：名称、单价、备注
    /// </summary>
    public partial class OrderFormatItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Note { get; set; }
    }
}
