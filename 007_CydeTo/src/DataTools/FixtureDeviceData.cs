/*
 * Holds fixture devices, each with a list of fixture holes that carry numeric ranges and
 * distances, plus a helper that loads all devices into one static list shared by every helper
 * instance. LoadData goes through a loader from DataLoaderFactory only when that list is still
 * null or forceLoad is set. Otherwise it reuses the list. Either way, success is reported through
 * OnLoadDataCompleted, and a failed load is reported through OnErrorOccurred.
 */
using System.Collections.Generic;
using System;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    
    /// <summary>
    /// 内部夹具设备
    /// </summary>
    public class FixtureDeviceData
    {
        public int id { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string device_name { get; set; }

        /// <summary>
        /// 工件孔与：设备夹具孔之间的最小距离，
        /// </summary>
        public double? fixture_min_distance { get; set; }

        /// <summary>
        /// 设备夹具孔
        /// </summary>
        public List<FixtureItemData> FixtureItems { get; set; }

    }

    /// <summary>
    /// 设备夹具孔
    /// </summary>
    public class FixtureItemData
    {
        public int id { get; set; }

        public int device_id { get; set; }

        /// <summary>
        /// 夹具顺序号，
        /// </summary>
        public string fixture_num { get; set; }

        /// <summary>
        /// 起始范围
        /// </summary>
        public double start { get; set; }

        /// <summary>
        /// 结束范围
        /// </summary>
        public double end { get; set; }

        public string FixtureNum
        {
            // Appends the suffix to fixture_num as it stands, so a null or empty fixture_num
            // yields only the suffix.
            get { return $"{fixture_num}号夹具"; }
        }

        public string Range
        {
            get
            {
                // Text is produced only when both bounds are positive, e.g. start 5, end 20 gives
                // "5---20"; a zero or negative bound gives an empty string.
                if (start > 0 && end > 0)
                {
                    return $"{start}---{end}";
                }
                return "";
            }
        }

        /// <summary>
        /// 检测是否在设备夹具间距范围内
        /// </summary>
        public double? hole_to_fixture_min_distance { get; set; }

        public bool enable { get; set; }

        public double? hole_to_fixture_min_distance_left { get; set; }
    }

    public class FixtureDeviceDataHelper
    {
        /// <summary>
        /// 当数据加载完成时引发
        /// </summary>
        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;
        
        /// <summary>
        /// Static, so every helper instance reads and replaces the same list; null means nothing
        /// has been loaded yet.
        /// </summary>
        public static List<FixtureDeviceData> FixtureDeviceDatas { get; set; }

        public async Task LoadData(bool forceLoad = false)
        {
            if (FixtureDeviceDatas == null || forceLoad)
            {
                try
                {
                    var loader = DataLoaderFactory.Instance.GetLoader<FixtureDeviceData>();
                    await loader.Load(forceLoad);
                    // Assigned only after Load finishes without throwing, so on failure the
                    // previous list (possibly null) stays in place.
                    FixtureDeviceDatas = loader.Items;
                    if (OnLoadDataCompleted != null)
                    {
                        OnLoadDataCompleted();
                    }
                }
                catch (Exception ex)
                {
                    // With no subscriber the exception is swallowed and the caller sees a normal
                    // completion of the task.
                    if (OnErrorOccurred != null)
                    {
                        OnErrorOccurred(ex);
                    }
                }
            }
            else
            {
                // The cached path still raises the completion event, so subscribers are notified
                // whether or not a load actually ran.
                if (OnLoadDataCompleted != null)
                {
                    OnLoadDataCompleted();
                }
            }
        }
    }

}
