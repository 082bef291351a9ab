using System.Text;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;

namespace CydeTo.Utils
{
    public static partial class Util
    {
        /// <summary>
        /// The number in text, or defaultValue when it holds none.
        /// </summary>
        public static double ToDouble(string text, double defaultValue)
        {
            double value;
            return double.TryParse(text, out value) ? value : defaultValue;
        }

        /// <summary>
        /// The text with full-width characters turned into their half-width forms.
        /// </summary>
        public static string ToDBC(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            var result = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                if (c == '\u3000')
                    result.Append(' ');
                else if (c > '\uFF00' && c < '\uFF5F')
                    result.Append((char)(c - 0xFEE0));
                else
                    result.Append(c);
            }
            return result.ToString();
        }
    }
}

namespace CydeTo.Utils
{
    public static partial class Util
    {
        /// <summary>
        /// Gives each order the attributes of its id.
        /// </summary>
        public static void FillOrderAttr(List<OrderData> orders, List<OrderAttrData> attrs)
        {
            orders.ForEach(o => o.OrderAttrs = (attrs ?? new List<OrderAttrData>()).Where(a => a.order_id == o.id).ToList());
        }
    }
}
