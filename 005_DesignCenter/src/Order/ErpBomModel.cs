using System.Collections.Generic;
using CydeTo.Helper.Excel;

namespace DesignCenter.Order
{
    /// <summary>
    /// An order's material lists as the ERP takes them, under the ERP's order number.
    /// </summary>
    public class ErpBomModel
    {
        public string erpCode { get; set; }
        public List<BomExcelData> bomExcel { get; set; }
        public List<AddonExcelData> addonExcel { get; set; }
        public List<GlassExcelData> glassExcel { get; set; }
    }
}
