/*
 * Drives two dialogs that load their data from the main server and checks the rows they build. The
 * dialogs fill their data after awaits, so each test pumps the message loop with WaitFor until the
 * data is there. The "main server" collection keeps these tests from running alongside other tests
 * in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Canvas.UiTools;
using CydeTo.DataTools;
using Xunit;

namespace Canvas.Tests
{
    [Collection("main server")]
    public class OrderPanelTests
    {
        // The screens' awaits resume on the WinForms message loop, which this pumps until done.
        private static void WaitFor(Func<bool> done)
        {
            // Polls at most 200 times with 25 ms sleeps (about 5 seconds), then returns without
            // failing, so a timeout shows up as a failed assertion after it.
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
        }

        [Fact]
        public void OrderLogListsTheOrdersLogsWithTheServersStatusLogsByTime()
        {
            var logs = new List<CCOrderLog>
            {
                new CCOrderLog { order_id = 5, handler = "admin", note = "修改订单|宽改为1500|查看详情", create_time = "2026-03-01 08:00:00", mapper_data_url = "before.json" },
                new CCOrderLog { order_id = 5, handler = "admin", note = "改了颜色", create_time = "2026-03-03 08:00:00", mapper_data_url = "after.json" },
            };
            var dlg = new ShowOrderLogDlg(logs);
            // The two logs passed in plus one status log from the server make three rows.
            WaitFor(() => dlg.RowToMapperUrlDic.Count == 3);

            var rows = dlg.OrderLogList.OrderBy(o => Convert.ToDateTime(o.create_time)).ToList();
            // A note such as "修改订单|宽改为1500|查看详情" is split: its first part becomes the row's note
            // and its second part becomes the comment; a note with no '|' becomes the comment,
            // under the note "订单修改".
            Assert.Equal(new[] { "修改订单", "意向单审核:图纸已审核", "订单修改" }, rows.Select(r => r.note));
            Assert.Equal(new[] { "宽改为1500", "审核通过", "改了颜色" }, rows.Select(r => r.comment));
            Assert.Equal("after.json", dlg.RowToMapperUrlDic[2]);
        }

        [Fact]
        public void CloneOfHoleSettingsOffersTheOtherSeriesOfTheServer()
        {
            // The dialog starts from an empty list of hole settings, with series 2 as the source.
            var dlg = new CloneToDlg(new List<CcHoleSetting>(), 2);
            var tree = dlg.Controls.Find("treeList1", true).OfType<DevExpress.XtraTreeList.TreeList>().Single();
            dlg.LoadProductSeries();
            WaitFor(() => tree.DataSource != null);

            // The source series (2) and the profile library are left out; the series hangs under its type.
            var nodes = ((IEnumerable<ProductSerisesTreeObject>)tree.DataSource).ToList();
            Assert.Equal(new[] { "平开窗", "推拉窗", "60系列" }, nodes.Select(n => n.name));
            Assert.Equal(nodes[0].id, nodes[2].parent_id);
        }
    }
}
