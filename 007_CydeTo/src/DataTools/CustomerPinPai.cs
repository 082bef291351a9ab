/*
 * Holds a customer brand, with a status text computed from the disable flag and image fields
 * carried alongside.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Drawing;

namespace CydeTo.DataTools
{
    public class CustomerPinPai
    {
        public int id { get; set; }
        public string name { get; set; }
        public string agent_name { get; set; }
        public int? disable { get; set; }
        public string status
        {
            get
            {
                // Only a disable value of exactly 1 gives 禁用. Null, 0 or any other number reads as
                // 启用.
                if (disable == 1 && disable.HasValue)
                {
                    return "禁用";
                }
                else
                {
                    return "启用";
                }
            }
            set
            {
                // Any text other than 禁用, null included, writes 0, so this setter never sets the
                // flag back to null.
                if (value == "禁用")
                {
                    disable = 1;
                }
                else
                {
                    disable = 0;
                }
            }
        }
        public string logo_path { get; set; }

        public Image image { get; set; }

        public bool imageIsChange { get; set; }

        public string agent_logo_path { get; set; }

        public int? agency_id { get; set; }

        public int? parent_id { get; set; }
    }
}
