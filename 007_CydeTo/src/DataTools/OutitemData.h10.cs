using System;
using System.Collections.Generic;
using System.Linq;

namespace CydeTo.DataTools
{
    public partial class OutitemBomData
    {
        public OrderData order { get; set; }
        public ProfileData cc_profile { get; set; }
        public DateTime? deleted { get; set; }

        /// <summary>
        /// Links the row to its profile among the loaded ones.
        /// </summary>
        public void FillData()
        {
            cc_profile = ProfileDataHelper.ProfileDatas?.FirstOrDefault(p => p.id == profile_id);
        }
    }

    public partial class OutitemAddonData
    {
        public string addon_process_name { get; set; }
        public string AddonNameX { get; set; }
        public AddonData Addon { get; set; }
        public AddonData cc_addon { get; set; }
        public List<OutitemAddonData> cc_outitem_addon_item { get; set; }

        /// <summary>
        /// Links the row to its addon among the loaded ones.
        /// </summary>
        public void SetValue()
        {
            cc_addon = Addon = AddonDataHelper.AddonDatas?.FirstOrDefault(a => a.addon_id == addon_id);
        }
    }

    public partial class OutitemBomItemData
    {
        public AddonData cc_addon { get; set; }
        public DateTime? deleted { get; set; }

        /// <summary>
        /// Links the row to its addon among the loaded ones.
        /// </summary>
        public void FillData()
        {
            cc_addon = AddonDataHelper.AddonDatas?.FirstOrDefault(a => a.code == code);
        }
    }

    public partial class OutitemGlassData
    {
        public GlassData cc_glass { get; set; }
        public DateTime? deleted { get; set; }

        /// <summary>
        /// Links the row to its glass among the loaded ones.
        /// </summary>
        public void FillData()
        {
            cc_glass = GlassDataHelper.GlassDatas?.FirstOrDefault(g => g.id == glass_id);
        }
    }

    public partial class OrderOutitemMapper
    {
        public FinanceOrderGroup FinanceOrderGroup { get; set; }
        public List<OutitemBomItemData> OutitemBomItemList { get; set; }
        public string OutitemSoNoX => Order?.outitem_so_no;
    }
}
