using CydeTo.DataTools;
using CydeTo.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 孔参数配置
    /// </summary>
    public class CcHoleSetting
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }

        public string holing_profile_name { get; set; }

        public string holing_profile_code { get; set; }

        public int? holing_profile_id { get; set; }

        #region profile_of_connection

        /// <summary>
        /// link_profile_name
        /// </summary>
        public string link_profile_name { get; set; }

        /// <summary>
        /// link_profile_code
        /// </summary>
        public string link_profile_code { get; set; }

        /// <summary>
        /// link_profile_id
        /// </summary>
        public int? link_profile_id { get; set; }

        #endregion

        /// <summary>
        /// 关联孔
        /// </summary>
        public string holing_code { get; set; }

        /// <summary>
        /// 加工位置（铝槽 朝上面/朝下面/两端） or （铝料 大料头） or （铝槽 朝上面/朝下面/两端）
        /// </summary>
        public RodPosition rod_position { get; set; }

        /// <summary>
        /// Nullable, like the other ids and the width, count, offset and x_length values: null
        /// means the setting gives no value, which is not the same as zero.
        /// </summary>
        public int? series_id { get; set; }

        /// <summary>
        /// 放孔方式
        /// </summary>
        public HolingSchema holing_schema { get; set; }

        /// <summary>
        /// 孔宽度
        /// </summary>
        public double? holing_width { get; set; }

        /// <summary>
        /// 孔数量
        /// </summary>
        public int? holing_count { get; set; }

        /// <summary>
        /// 孔形状
        /// </summary>
        public HolingType holing_type { get; set; }

        /// <summary>
        /// 孔坐标参数
        /// </summary>
        public ReferencePosition reference_position { get; set; }

        /// <summary>
        /// 方向（大料头）
        /// </summary>
        public MullionReversal mullion_reversal { get; set; }

        /// <summary>
        /// 角度值（可以是公式 也可以是数值）
        /// </summary>
        public string angle_position { get; set; }

        /// <summary>
        /// 位置参数（和换料位置配合使用）
        /// </summary>
        public double? offset { get; set; }

        /// <summary>
        /// 位置参数（和换料方向配合使用）
        /// </summary>
        public string location { get; set; }

        /// <summary>
        /// 条件判断语句
        /// </summary>
        public string enable_condition { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool enable { get; set; }

        /// <summary>
        /// X轴长度（用于计算公式）
        /// </summary>
        public double? x_length { get; set; }

        /// <summary>
        /// MullionReversal
        /// </summary>
        public string MullionReversal
        {
            // The string properties below mirror the enum fields as their description text, so
            // names and descriptions must stay in step with GetDescription and GetEnum.
            get { return mullion_reversal.GetDescription(); }
            // Setting this string overwrites mullion_reversal; the result for text that matches no
            // description depends on GetEnum.
            set { mullion_reversal = value.GetEnum<MullionReversal>(); }
        }

        /// <summary>
        /// ReferencePosition
        /// </summary>
        public string ReferencePosition
        {
            get { return reference_position.GetDescription(); }
            set { reference_position = value.GetEnum<ReferencePosition>(); }
        }

        /// <summary>
        /// RodPosition
        /// </summary>
        public string RodPosition
        {
            get { return rod_position.GetDescription(); }
            set { rod_position = value.GetEnum<RodPosition>(); }
        }

        /// <summary>
        /// HolingSchema
        /// </summary>
        public string HolingSchema
        {
            get { return holing_schema.GetDescription(); }
            set { holing_schema = value.GetEnum<HolingSchema>(); }
        }

        /// <summary>
        /// HolingType
        /// </summary>
        public string HolingType
        {
            get { return holing_type.GetDescription(); }
            set { holing_type = value.GetEnum<HolingType>(); }
        }
    }

    /// <summary>
    /// Shared access to hole settings: the list is static and comes from the loader, while the
    /// events belong to each helper instance.
    /// </summary>
    public class CcHoleSettingDataHelper
    {
        /// <summary>
        /// 孔参数配置数据
        /// </summary>
        public static List<CcHoleSetting> CcHoleSettingDatas => DataLoaderFactory.Instance.GetLoader<CcHoleSetting>().Items;

        /// <summary>
        /// 数据已存在时的回调
        /// </summary>
        public event Action OnLoadDataCompleted;

        /// <summary>
        /// 获取孔参数配置数据失败的回调
        /// </summary>
        public event Action<Exception> OnErrorOccurred;

        /// <summary>
        /// 加载孔参数配置数据
        /// </summary>
        /// <param name="forceLoad"></param>
        /// <returns></returns>
        public async Task LoadData(bool forceLoad = false)
        {
            // Cached data is reused unless forceLoad is set; a null list means nothing has loaded
            // yet, so it always goes to the loader.
            if (CcHoleSettingDataHelper.CcHoleSettingDatas != null && !forceLoad)
            {
                // Only this cached path raises OnLoadDataCompleted; after a real load the caller
                // is not notified here, so any completion handling must come from the loader.
                if (OnLoadDataCompleted != null)
                {
                    OnLoadDataCompleted();
                }
                return;
            }
            // Load failures are caught and passed to OnErrorOccurred instead of being rethrown;
            // with no subscriber the exception is silently dropped and the awaiting caller sees
            // success.
            try
            {
                await DataLoaderFactory.Instance.GetLoader<CcHoleSetting>().Load(forceLoad);
            }
            catch (Exception ex)
            {
                if (OnErrorOccurred != null)
                {
                    OnErrorOccurred(ex);
                }
            }
        }
    }
}
