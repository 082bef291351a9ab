/*
 * Defines the warehouse stock record for aluminium profile bars, and a per-warehouse summary row
 * of the same shape as the hardware one. The bar record adds profile data to the usual inventory
 * and price fields: thickness, length, outer perimeter, frame code, weight per metre and total
 * weight. Prices are kept in three forms: per unit, per kilogram (kg_) and the m_ pair. Most
 * numbers are nullable decimals, while thick is a nullable double. Purchase quantity is a
 * non-nullable int.
 */
using System;

namespace CydeTo.DataTools
{
    public class CcWhBarData
    {
        public int id { get; set; }
        public int? cc_bar_id { get; set; }
        public int? warehouse_id { get; set; }
        public string name { get; set; }
        public string bom_code { get; set; }
        public string color { get; set; }
        public string color_code { get; set; }
        /// <summary>
        /// 铝材型材厚度
        /// </summary>
        public double? thick { get; set; }
        public string unit { get; set; }
        public string origin { get; set; }
        public decimal? inventory { get; set; }
        public decimal? warning_inventory { get; set; }
        public decimal? max_inventory { get; set; }
        public decimal? min_inventory { get; set; }
        public decimal? freeze_inventory { get; set; }
        public decimal? length { get; set; }
        public decimal? cost_price { get; set; }
        public decimal? sale_price { get; set; }
        public decimal? kg_cost_price { get; set; }
        public decimal? kg_sale_price { get; set; }
        public decimal? m_cost_price { get; set; }
        public decimal? m_sale_price { get; set; }
        /// <summary>
        /// 铝材重量（公斤/米）
        /// </summary>
        public decimal? meter_weight { get; set; }
        /// <summary>
        /// 铝材重量
        /// </summary>
        public decimal? weight { get; set; }
        /// <summary>
        /// Nullable here, whereas the hardware record's check_inventory_time is not.
        /// </summary>
        public System.DateTime? check_inventory_time { get; set; }
        public int purchase_quantity { get; set; }
        public byte[] barcode { get; set; }
        public DateTime? update_time { get; set; }
        public DateTime? inOut_time { get; set; }
        public int? check { get; set; }
        public string frame_code { get; set; }
        public decimal? outer_perimeter { get; set; }
        public string note { get; set; }
        public decimal? adinventory { get; set; }
    }
    /// <summary>
    /// Same members as WhAddonDatasourceData in a different order. JSON binds by name, so the order
    /// does not affect deserialization.
    /// </summary>
    public class WhBarDatasourceData
    {
        public int? warehouse_id { get; set; }
        public int? warningcount { get; set; }
        public string warehousename { get; set; }
        public string handler { get; set; }
        public DateTime? lastupdateTime { get; set; }
        public string note { get; set; }
        public decimal? inventory { get; set; }
        public decimal? totalmoney { get; set; }
    }
}
