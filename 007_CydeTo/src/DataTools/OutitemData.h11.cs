using System.Collections.Generic;
using System.Linq;
using CydeTo.MathUtil;
using Newtonsoft.Json;

namespace CydeTo.DataTools
{
    public partial class OutitemBomData
    {
        /// <summary>
        /// "已删除" marks a row whose material the changed parameters took away.
        /// </summary>
        public string material_des { get; set; }

        /// <summary>
        /// The row's profile among the loaded ones; null when it matches none (an unchecked row).
        /// </summary>
        [JsonIgnore]
        public ProfileData CCProfile
        {
            get { return ProfileDataHelper.ProfileDatas == null ? null : ProfileDataHelper.ProfileDatas.FirstOrDefault(p => p.id == profile_id); }
        }

        /// <summary>
        /// The total length follows the length and count of the row.
        /// </summary>
        public void UpdateInnerLayout()
        {
            total_length = length * count;
        }
    }

    public partial class OutitemGlassData
    {
        /// <summary>
        /// The row's glass among the loaded ones; null when it matches none (an unchecked row).
        /// </summary>
        [JsonIgnore]
        public GlassData ccGlass
        {
            get { return GlassDataHelper.GlassDatas == null ? null : GlassDataHelper.GlassDatas.FirstOrDefault(g => g.id == glass_id); }
        }

        /// <summary>
        /// The quantity is the area of all the panes in square metres.
        /// </summary>
        public void CCompute()
        {
            quantity = MyMath.CalcuArea(width * height * count / 1000000.0);
        }
    }

    public partial class OutitemAddonData
    {
        /// <summary>
        /// A row with no quantity of its own takes the computed one.
        /// </summary>
        public void CCompute()
        {
            if (quantity == null)
            {
                quantity = theory_quantity;
            }
        }
    }

    public partial class OutitemMoneyData
    {
        /// <summary>
        /// The product the price row belongs to; negative when it matched none.
        /// </summary>
        public int? product_id { get; set; }

        /// <summary>
        /// Two price lists are the same when they hold the same rows, by name and money, in order.
        /// </summary>
        public static bool Same<T>(List<T> a, List<T> b) where T : OutitemMoneyData
        {
            if (a == null || b == null)
                return a == b;
            return a.Count == b.Count && a.Zip(b, (x, y) => x.name == y.name && (x.money ?? 0) == (y.money ?? 0)).All(same => same);
        }
    }
}
