/*
 * Holds one row of remaining bar material data. Each public property carries a Description
 * attribute whose Chinese text names its column, such as material code, color or stock-in handler.
 */
using System;
using System.ComponentModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HPSF; 
using NPOI.POIFS.FileSystem;

namespace CydeTo.Helper.Excel
{
    public class WhBarRemainExcelData
    {
        [Description("材料编号")]
        public string code { set; get; }
        [Description("材料名称")]
        public string name { set; get; }
        [Description("材料颜色")]
        public string color { set; get; }
        /// <summary>
        /// The caption gives the unit as meters. Being nullable, the length can be left unset for a
        /// row.
        /// </summary>
        [Description("支长(米)")]
        public decimal? length { set; get; }
        [Description("数量")]
        public decimal? quantity { set; get; }
        [Description("入库人")]
        public string handler { set; get; }
        [Description("入库时间")]
        public DateTime? create_time { set; get; }
        [Description("备注")]
        public string note { set; get; }
    }
}
