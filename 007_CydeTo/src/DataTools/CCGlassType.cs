/*
 * Describes a glass type by thickness, cost, price, stock type and factory flags, and keeps its
 * design links packed in the comma-separated design_id string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 玻璃类型
    /// </summary>
    public class CCGlassType
    {
        public int id { get; set; }
        public string name { get; set; }
        public enum FactoryRemark
        {
            [Description("不提供玻璃")]
            NotGlass = 0,
            [Description("提供玻璃")]
            Glass = 1,
        }
        public double thick { get; set; }
        public double cost { get; set; }
        public double price { get; set; }
        public string design_id { get; set; }

        public enum StockType
        {
            //现货
            [Description("现货")]
            Stock = 0,
            //订货
            [Description("订货")]
            Order = 1
        }
        public StockType stock_type
        {
            get;set;
        }

        public FactoryRemark factory_remark
        {
            get;set;
        }

        public bool is_steel { get; set; }
        public bool is_factory { get; set; }

        /// <summary>
        /// Splits design_id on every comma and hands each piece to SetContent; a blank design_id
        /// gives an empty list. New objects are built on each read, so edits to them persist only
        /// through SetDesign_id.
        /// </summary>
        public List<GlassDesignDataRelationGlassType> DesignIds
        {
            get
            {
                List<GlassDesignDataRelationGlassType> result = new List<GlassDesignDataRelationGlassType>();
                if (!string.IsNullOrWhiteSpace(design_id))
                {
                    var ids = design_id.Split(',').ToList();
                    ids.ForEach(p =>
                    {
                        var gd = new GlassDesignDataRelationGlassType();
                        gd.SetContent(p);
                        result.Add(gd);
                    });
                }
                return result;
            }
        }
        #region 为了兼容
        /// <summary>
        /// Inverse of DesignIds: it serializes each item and joins the results with commas, so
        /// pieces "a" and "b" give "a,b", and an empty list gives an empty string. The round trip
        /// holds only while Serialize output contains no comma.
        /// </summary>
        public void SetDesign_id(List<GlassDesignDataRelationGlassType> GlassDesignDatas)
        {
            var ids = new List<string>();
            GlassDesignDatas.ForEach(p =>
            {
                ids.Add(p.Serialize());
            });
            this.design_id = string.Join(",", ids);
        }
        #endregion
    }
}
