using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A report template of the company: its file on the server and who may print it.
    /// </summary>
    public class ReportData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string file_url { get; set; }
        public string tag { get; set; }
        public int print_count { get; set; }
        public string reset_count_mode { get; set; }
        public int order_index { get; set; }
        public bool is_designable { get; set; }
        public string roles { get; set; }
        public DateTime? create_time { get; set; }
        public string create_user { get; set; }
        public string group_name { get; set; }

        /// <summary>
        /// The server holds a newer template than the local file.
        /// </summary>
        [JsonIgnore]
        public bool isUpdate { get; set; }

        /// <summary>
        /// Where the template is kept on this machine.
        /// </summary>
        [JsonIgnore]
        public string LocalUrl => MyHttpClient.GetReportLocalPath(file_url);
    }

    /// <summary>
    /// The kinds of list a report serves.
    /// </summary>
    public enum ReportManageListType
    {
        Order = 0
    }

    /// <summary>
    /// One printed row of a report.
    /// </summary>
    public class PrintLogData
    {
        public int order_id { get; set; }
        public string report_name { get; set; }
        public string type { get; set; }
        public DateTime print_time { get; set; }

        public static PrintLogData Create(int orderId, string reportName, string type)
        {
            return new PrintLogData { order_id = orderId, report_name = reportName, type = type, print_time = DateTime.Now };
        }
    }

    /// <summary>
    /// Loads the company's report templates (api/CCReport/Getcc_report) into the shared Reports list.
    /// </summary>
    public class ReportDataHelper
    {
        public static List<ReportData> Reports { get; set; }

        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        public async Task LoadData(bool forceLoad = false)
        {
            try
            {
                if (Reports == null || forceLoad)
                    Reports = await MyHttpClient.GetAsyncData2<List<ReportData>>("api/CCReport/Getcc_report") ?? new List<ReportData>();
                OnLoadDataCompleted?.Invoke();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex);
            }
        }

        /// <summary>
        /// Reloads the list and marks isUpdate on each report of the tag (only report, when given)
        /// whose file changed on the server or has no local copy.
        /// </summary>
        public async Task LoadReportVesionData(string tag, ReportData report)
        {
            var old = Reports ?? new List<ReportData>();
            await LoadData(true);
            if (Reports == null)
                return;
            foreach (var r in Reports.Where(r => r.tag == tag && (report == null || r.id == report.id)))
            {
                var before = old.FirstOrDefault(o => o.id == r.id);
                r.isUpdate = !File.Exists(r.LocalUrl) || before == null || before.file_url != r.file_url || before.isUpdate;
                if (report != null)
                    report.isUpdate = r.isUpdate;
            }
        }
    }

    /// <summary>
    /// A template of the report library.
    /// </summary>
    public class ReportStoreData
    {
        public int id { get; set; }
        public string filename { get; set; }
        public string note { get; set; }
        public string image_url { get; set; }
        public string tag { get; set; }
        public int sort { get; set; }
    }

    /// <summary>
    /// A node of the report-library tree.
    /// </summary>
    public class ReportTreeData
    {
        public int id { get; set; }
        public int parent_id { get; set; }
        public string Text { get; set; }
        public ReportStoreData ReportStoreData { get; set; }
    }

    /// <summary>
    /// A file of a library template: the main report or one of its sub-reports.
    /// </summary>
    public class ReportFileData
    {
        public string FileName { get; set; }
        public byte[] Content { get; set; }
    }

    /// <summary>
    /// A library template's preview picture.
    /// </summary>
    public class ReportImageData
    {
        public byte[] Image { get; set; }
    }

    /// <summary>
    /// The report library (api/ReportStore/...): its templates, their pictures and files.
    /// </summary>
    public class ReportStoreHelper
    {
        public static List<ReportStoreData> ReportStores { get; set; }

        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        public async Task LoadData(bool forceLoad = false)
        {
            try
            {
                if (ReportStores == null || forceLoad)
                    ReportStores = await MyHttpClient.GetAsyncData2<List<ReportStoreData>>("api/ReportStore/GetReportStore") ?? new List<ReportStoreData>();
                OnLoadDataCompleted?.Invoke();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex);
            }
        }

        public static Task<ReportImageData> GetImage(string url)
        {
            return MyHttpClient.GetAsyncData2<ReportImageData>("api/ReportStore/GetImage?url=" + Uri.EscapeDataString(url));
        }

        public static Task<List<ReportFileData>> GetRepx(int id)
        {
            return MyHttpClient.GetAsyncData2<List<ReportFileData>>("api/ReportStore/GetRepx?id=" + id);
        }
    }
}
