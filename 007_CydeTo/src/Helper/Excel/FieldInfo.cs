using CydeTo.Attributes;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 实体信息
    /// </summary>
    public class FieldInfo
    {
        /// <summary>
        /// 字段名 同时是模版文件中一块区域的名称
        /// </summary>
        public string fieldName { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public string typeName { get; set; }
        /// <summary>
        /// 在第几列
        /// </summary>
        public string columnName { get; set; }
        /// <summary>
        /// 日期格式
        /// </summary>
        public string dateFormat { get; set; }
        /// <summary>
        /// 列策略
        /// </summary>
        public Policy columnPolicy { get; set; }

    }
}
