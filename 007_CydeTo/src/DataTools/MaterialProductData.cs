/*
 * Plain data classes hold material-center products and homepage top ads. Each class adds read-only
 * properties derived from its stored fields. A product's validity and its remaining days both
 * compare valid_end with the local clock at the moment they are read, so the results change over
 * time without any field changing. An ad's validity depends only on its visibility flag. The enum
 * gives each product kind a fixed number and a Chinese display label.
 */
using System;
using System.ComponentModel;

namespace CydeTo.DataTools
{
    #region 素材数据

    /// <summary>
    /// Product kind is stored twice: category holds it as LSProductType and type holds it as a raw
    /// int, and no code here keeps the two in step.
    /// </summary>
    public class MaterialProductData
    {
        // 素材中心ID
        public int id { get; set; }

        // 域ID
        public int domain_id { get; set; }

        // 创建者UID
        public int creator_uid { get; set; }

        // 素材中心名称
        public string name { get; set; }

        // 素材中心预览图的url
        public string thumbnail { get; set; }

        // 素材中心价格
        public decimal price { get; set; }

        // 素材中心产品的总销量
        public int sale_count { get; set; }

        // 素材中心产品的总使用人数
        public int use_count { get; set; }

        // 素材中心品牌名
        public string brand { get; set; }

        // 素材中心产品类型
        public LSProductType category { get; set; }

        // 素材中心产品类型
        public int type { get; set; }

        // 素材中心创建时间
        public DateTime? created_at { get; set; }

        // 素材中心更新时间
        public DateTime? updated_at { get; set; }

        // 素材中心URL
        public string url { get; set; }

        // 素材中心状态
        public int status { get; set; }

        // 素材中心描述
        public string desc { get; set; }

        // 素材中心脚本ID
        public int script_id { get; set; }

        // 素材中心有限期截止
        public DateTime valid_end { get; set; }

        // 素材中心是否在有效期内
        public bool isValid
        {
            get
            {
                try
                {
                    DateTime now = DateTime.Now;
                    // The comparison is strict, so a valid_end equal to now already counts as
                    // expired. An unset valid_end defaults to DateTime.MinValue and always yields
                    // false.
                    if (this.valid_end > now)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {

                    return false;
                }
            }
        }

        // 素材中心有限期天数
        public double ValidDays
        {
            get
            {
                try
                {
                    DateTime now = DateTime.Now;
                    // The result is fractional and turns negative once the end time has passed.
                    // For example, 36 hours ahead yields 1.5, and 12 hours past yields -0.5.
                    TimeSpan span = this.valid_end - now;
                    return span.TotalDays;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }
    }

    #endregion

    #region 首页顶部广告数据

    public class AdsData
    {
        // id
        public int id { get; set; }

        // url地址
        public string pic_url { get; set; }

        //可见状态  1:可见   0:不可见
        public int visibility { get; set; }

        //是否有效
        public bool isValid
        {
            get
            {
                try
                {
                    // Only the value 1 counts as visible; 0 and any other value, such as 2, give
                    // false.
                    if (this.visibility == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {

                    return false;
                }
            }
        }
    }

    #endregion

    //产品类型
    public enum LSProductType
    {

        // 窗   1
        [Description("窗")]
        Window = 1,

        // 门   2
        [Description("门")]
        Door = 2,

        // 确认单   10
        [Description("确认单")]
        ConfirmReport = 10,

        // 下料单   11
        [Description("下料单")]
        BomReport = 11,

        // 优化单   12
        [Description("优化单")]
        OptimizerReport = 12,

    }

}
