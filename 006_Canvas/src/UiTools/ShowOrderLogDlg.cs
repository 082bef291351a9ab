/*
 * Builds an order's log grid from the order logs passed in plus status logs fetched over HTTP,
 * sorts all rows by time and binds them to the grid. The constructor stores the list and runs
 * InitOrderLog. InitOrderLog fills OrderLogList and then records each sorted row's mapper data URL
 * in RowToMapperUrlDic. Clicking a cell whose value contains the detail text uses that dictionary
 * to open OrderLogDetailDlg with the focused row's URL and the nearest earlier non-empty one.
 * ShowModule shows the form as a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CydeTo.MainFrame;
using CydeTo;
using DevExpress.XtraEditors.ButtonPanel;
using CydeTo.DataTools;
using System.Net.Http;
using CydeTo.Extensions;
using DevExpress.XtraPrinting.Native;

namespace Canvas.UiTools
{
    public partial class ShowOrderLogDlg : MdiBaseModule
    {
        public ShowOrderLogDlg(List<CCOrderLog> OrderLogs)
        {
            InitializeComponent();
            orderlogs = OrderLogs;
            this.Icon = Properties.Resources.logo;
            // InitOrderLog is async void, so the constructor returns once it reaches the HTTP
            // await; the grid gets its data source only after that request finishes or fails.
            InitOrderLog();
        }

        public List<CCOrderLog> orderlogs;
        /// <summary>
        /// These are the descriptions of the OrderOpretion values; a note equal to one of them is
        /// treated as a known command rather than free text.
        /// </summary>
        public List<string> LogCommand = CydeTo.Extensions.EnumConvertorHelper.GetDescriptions(typeof(OrderOpretion), false);
        public List<CCOrderLog> OrderLogList = new List<CCOrderLog>();
        /// <summary>
        /// Keys are 0-based positions in the time-sorted data source; the click handler reads them
        /// by data source row index, so both must follow the same order.
        /// </summary>
        public Dictionary<int, string> RowToMapperUrlDic = new Dictionary<int, string>();

        public async void InitOrderLog()
        {


            orderlogs.ForEach(o =>
            {
                // A mapper-update entry is pipe-separated text. With at least three parts, e.g.
                // "<desc>|moved pin|xyz", comment becomes "moved pin" and detail becomes "xyz". An
                // entry with fewer parts goes to the else branch.
                if (o.note.Contains(CydeTo.Extensions.EnumConvertorHelper.GetDescription(OrderOpretion.OrderUpdateMapper, false)) && o.note.Split('|').Length > 2)
                {
                    string note = CydeTo.Extensions.EnumConvertorHelper.GetDescription(OrderOpretion.OrderUpdateMapper, false);
                    string comment = o.note.Split('|')[1];
                    string detail = o.note.Split('|')[2];
                    OrderLogList.Add(new CCOrderLog
                    {
                        handler = o.handler,

                        create_time = o.create_time.ToString(),
                        note = note,
                        comment = comment,
                        detail = detail,
                        mapper_data_url = string.IsNullOrEmpty(o.mapper_data_url) ? "" : o.mapper_data_url,
                    });
                }
                else
                {
                    string note = "";
                    string comment = "";
                    string detail = "查看详情";
                    // A known command keeps its text as both note and comment, and it loses the
                    // detail link if it is also listed in OrderOpretionWithoutDetail. Any other
                    // note is shown under a generic order-change label, with the raw text as
                    // comment.
                    if (LogCommand.Contains(o.note))
                    {
                        note = o.note;
                        comment = o.note;

                        var WithouLogCommand = EnumConvertorHelper.GetDescriptions(typeof(OrderOpretionWithoutDetail), false);
                        if (WithouLogCommand.Contains(o.note) )
                        {
                            detail = "";
                        }
                    }
                    else
                    {
                        note = "订单修改";
                        comment = o.note;
                    }

                    OrderLogList.Add(new CCOrderLog
                    {
                        handler = o.handler,
                        note = note,
                        create_time = o.create_time.ToString(),
                        comment = comment,
                        detail = detail,
                        mapper_data_url = string.IsNullOrEmpty(o.mapper_data_url) ? "" : o.mapper_data_url,
                    });
                }

            });

            // Status logs are fetched only by the order_id of the first entry.
            if (orderlogs != null && orderlogs.Count > 0)
            {
                // Any failure of the request or of building status rows is swallowed, so the grid
                // still shows the order logs on their own.
                try
                {
                    var result = await MyHttpClient.GetAsyncData2<List<StatusLog>>(string.Format("api/CCOrder/GetStatusLogByCcOrderId?orderId={0}", orderlogs.FirstOrDefault().order_id));
                    List<StatusLog> statusLogList = result;

                    if (statusLogList.Any())
                    {
                        var ccOrderStatusLogs = statusLogList.OrderBy(o => o.create_time).ToList();

                        ccOrderStatusLogs.ForEach(l =>
                        {
                            string note = "";
                            string comment = "";
                            string detail = "";
                            if (LogCommand.Contains(l.note))
                            {
                                note = l.note;
                                comment = l.note;
                                if (l.note == "查看详情")
                                {
                                    detail = "";
                                }
                            }
                            else
                            {
                                note = "意向单审核";
                                comment = l.note;
                            }


                            // The note becomes "label:action" using GetActionName. Status rows get
                            // an empty mapper URL, so the click handler skips them when it
                            // searches backwards.
                            OrderLogList.Add(new CCOrderLog()
                            {
                                note = string.Format("{0}:{1}", note,l.GetActionName()),
                                handler = l.UserName,
                                create_time = l.create_time == null ? "" : Convert.ToDateTime(l.create_time).ToString("yyyy-MM-dd HH:mm:ss"),
                                comment = comment,
                                detail = detail,
                                mapper_data_url = "",
                            });
                        });
                    }

                }
                catch (Exception)
                {
                   
                }
            }

            if (OrderLogList != null)
            {
                // An entry with an empty create_time sorts as DateTime.MinValue and so comes
                // first. Other values are parsed with Convert.ToDateTime under the current
                // culture.
                var datasource = OrderLogList.OrderBy(o => string.IsNullOrEmpty(o.create_time) ? DateTime.MinValue : Convert.ToDateTime(o.create_time));
                //自动增加的rowId 另外存储存储地图
                int RowId = 0;
                datasource.ForEach(o =>
                {
                    RowToMapperUrlDic.Add(RowId, o.mapper_data_url);
                    RowId++;
                });
                gridControl1.DataSource = datasource;
                gridView1.RefreshData();
            }
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {
            // The data source is the sorted sequence, so this index matches the RowToMapperUrlDic
            // keys.
            var rowId = gridView1.GetFocusedDataSourceRowIndex();
            string detail = Convert.ToString(gridView1.GetFocusedValue());
            if (detail.Contains("查看详情"))
            {
                try
                {
                    // Walks back from the row above to the nearest row with a non-empty URL. For
                    // example, with focused row 5, rows 4 and 3 empty and row 2 set, the dialog
                    // gets row 2's and row 5's URLs. If no earlier row has a URL, the lookup
                    // reaches key -1, throws, and the failure message is shown.
                    var r = rowId - 1;
                    while (string.IsNullOrEmpty(RowToMapperUrlDic[r]))
                    {
                        r--;
                    }
                    var logdlg = new OrderLogDetailDlg(RowToMapperUrlDic[r], RowToMapperUrlDic[rowId]);
                    logdlg.Show();
                }
                catch (Exception)
                {

                    XtraMessageBox.Show("加载失败！", CydeTo.Program.Vendor);
                }

            }



        }

        public override void ShowModule(bool firstShow, object data)
        {
            // The MDI parent is cleared because an MDI child form cannot be shown modally with
            // ShowDialog.
            this.MdiParent = null;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowDialog();
        }
    }
}
