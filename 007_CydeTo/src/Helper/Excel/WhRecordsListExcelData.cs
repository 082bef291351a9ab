/*
 * Holds one row of material record data. Each property is tagged with a Description attribute
 * whose Chinese text names its column: material name, code, type, length, creation time, modifier
 * and note.
 */
using System;
using System.ComponentModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HPSF; 
using NPOI.POIFS.FileSystem;

namespace CydeTo.Helper.Excel
{
    public class WhRecordsListExcelData
    {
        [Description("材料名称")]
        public string name { set; get; }
        [Description("材料编号")]
        public string code { set; get; }
        [Description("类型")]
        public string type { set; get; }
        /// <summary>
        /// Unlike the bar length caption, this caption states no unit.
        /// </summary>
        [Description("长度")]
        public decimal? length { set; get; }
        [Description("创建时间")]
        public DateTime? create_time { set; get; }
        [Description("修改人")]
        public string handler { set; get; }
        [Description("备注")]
        public string note { set; get; }
    }
}
