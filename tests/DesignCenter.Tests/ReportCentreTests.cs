using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Report;
using DesignCenter;
using DesignCenter.OrderNavigator.CommonControl;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports.UI;
using Xunit;

[Collection("main server")]
public class ReportCentreTests
{
    public ReportCentreTests()
    {
        WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    private static async Task Until(Func<bool> done)
    {
        for (int i = 0; i < 100 && !done(); i++)
            await Task.Delay(100);
        Assert.True(done());
    }

    // Runs the test in the order list as the program runs: on a thread of its own with a message
    // loop, the awaits coming back to it; the dialogs that show are answered.
    private static void InOrderList(string orderCode, Func<MainWindow, OrderListControl, Task> test)
    {
        ScreenTests.SignIn().Wait();
        ScreenTests.OnMessageLoop(async () =>
        {
            var answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (s, e) => Answer();
            answer.Start();
            try
            {
                await OrderListDesignTests.InOrderList(orderCode, (window, list, view) => test(window, list));
            }
            finally
            {
                answer.Dispose();
            }
        });
    }

    // The report centre that the order list's 打印 opens on the focused order, its list shown.
    private static async Task<ReportWizard> Printed(MainWindow window, OrderListControl list)
    {
        ScreenTests.Field<ContextMenuStrip>(list, "orderMenu").Items.Cast<ToolStripItem>().Single(i => i.Text == "打印").PerformClick();
        var wizard = await OrderListDesignTests.Opened<ReportWizard>(window);
        await Shown(wizard);
        return wizard;
    }

    // Done once the list, built (again), has shown its first report.
    private static Task Shown(ReportWizard wizard)
    {
        return Until(() => Links(wizard).Any() && ScreenTests.Field<NavBarItem>(wizard, "_lastSelectedBarItem") == Links(wizard).First().Item);
    }

    private static IEnumerable<NavBarItemLink> Links(ReportWizard wizard)
    {
        return ScreenTests.Field<NavBarGroup>(wizard, "nbgReports").ItemLinks;
    }

    // A click on the link of the report of that name, done once the viewer shows it.
    private static async Task<ReportData> Show(ReportWizard wizard, string name)
    {
        var link = Links(wizard).Single(l => ((ReportData)l.Item.Tag).name == name);
        typeof(NavBarItem).GetMethod("RaiseClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link.Item, new object[] { link });
        var viewer = ScreenTests.Field<DevExpress.XtraPrinting.Preview.DocumentViewer>(wizard, "documentViewer");
        await Until(() => (viewer.DocumentSource as XtraReport)?.Name == name);
        return (ReportData)link.Item.Tag;
    }

    // The text that the input boxes are given.
    private static string input;

    // The questions and messages that show are answered OK, an input box with the text.
    private static void Answer()
    {
        foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f is XInputBox || f is ReportRoleEditDlg || f.GetType().Name == "MessageBoxForm").ToList())
        {
            if (form is XInputBox)
                form.Controls.OfType<TextBox>().Single().Text = input;
            form.DialogResult = DialogResult.OK;
        }
    }

    // A click on the tool bar's button (or the library's import), an input box given the text.
    private static void Tool(ReportWizard wizard, string button, string text = null)
    {
        input = text;
        if (button == "导入")
            ScreenTests.Click(wizard, "import_Click");
        else
            ScreenTests.Field<ToolStrip>(wizard, "toolStrip1").Items.Cast<ToolStripItem>().Single(i => i.Text == button).PerformClick();
    }

    [Fact]
    public void AnOrderPrintedFromTheOrderListIsConfirmedOnItsQuoteBesideItsContractsOtherPendingOrder()
    {
        InOrderList("DD-003", async (window, list) =>
        {
            // HT-003 holds another pending order, confirmed earlier.
            var other = await MyHttpClient.PostAsJsonAsync<CCOrderData>("api/CCOrder/Postcc_order", new { finance_group_id = 3, status = CCOrderStatus.QuotationHadConfirmed }, true);
            await MyHttpClient.PostAsJsonAsync<List<CCOrderConfirmLog>>("api/CCOrderConfirmLog/PostCCOrderConfirmLogs", new[] { new CCOrderConfirmLog { CCOrderId = other.id, ReportType = ReportType.QuoteBill } }, true);
            var wizard = await Printed(window, list);
            await Show(wizard, "报价单");
            Tool(wizard, "确认订单");
            await Until(() => wizard.IsDisposed);
            Assert.Equal(CCOrderStatus.QuotationHadConfirmed, (await MyHttpClient.GetAsyncData2<CCOrderData>("api/CCOrder/Getcc_order/9")).status);
            // It moved from the checked status that it stood in.
            var moved = (await MyHttpClient.GetAsyncData2<List<Newtonsoft.Json.Linq.JObject>>("api/CCOrder/GetStatusLogByCcOrderId?orderId=9")).Last();
            Assert.Equal((int)CCOrderStatus.QuotationHadChecked, (int)moved["old_status"]);
            var log = (await MyHttpClient.GetAsyncData2<List<CCOrderConfirmLog>>("api/CCOrderConfirmLog/Get")).Single(l => l.CCOrderId == 9);
            Assert.Equal(ReportType.QuoteBill, log.ReportType);
            // The other pending order goes again, so that HT-003's project holds only the seed's.
            await MyHttpClient.DeleteAsync("api/CCOrder/Deletecc_order/" + other.id);
        });
    }

    [Fact]
    public void TheReportThatTheReportCentreShowsFirstIsDeletedFromItsList()
    {
        InOrderList("DD-001", async (window, list) =>
        {
            var first = await MyHttpClient.PostAsJsonAsync("api/CCReport/Postcc_report", new ReportData { name = "送货单", tag = "order", reset_count_mode = "m", group_name = "" }, true);
            var wizard = await Printed(window, list);
            await Until(() => ((ReportData)Links(wizard).First().Item.Tag).id == first.id && ScreenTests.Field<NavBarItem>(wizard, "_lastSelectedBarItem") == Links(wizard).First().Item);
            Tool(wizard, "删除");
            await Until(() => Links(wizard).All(l => ((ReportData)l.Item.Tag).id != first.id));
        });
    }

    [Fact]
    public void ALibraryTemplateImportedIntoTheReportCentreIsGroupedThenDeletedWithItsFolder()
    {
        InOrderList("DD-001", async (window, list) =>
        {
            var wizard = await Printed(window, list);
            await Until(() => ScreenTests.Field<DevExpress.XtraTreeList.TreeList>(wizard, "treeList1").FocusedNode != null);
            Tool(wizard, "导入");
            await Until(() => Links(wizard).Any(l => l.Caption == "订单确认单图纸"));
            var imported = await Show(wizard, "订单确认单图纸");
            Tool(wizard, "分组", "常用");
            await Until(() => Links(wizard).Any(l => l.Caption == "[常用] 订单确认单图纸"));
            await Shown(wizard);
            var folder = Path.GetDirectoryName(imported.LocalUrl);
            Assert.True(File.Exists(imported.LocalUrl));

            await Show(wizard, "订单确认单图纸");
            Tool(wizard, "删除");
            await Until(() => !Directory.Exists(folder));
            Assert.DoesNotContain(await MyHttpClient.GetAsyncData2<List<ReportData>>("api/CCReport/Getcc_report"), r => r.id == imported.id);
            await Show(wizard, "报价单");
            Tool(wizard, "分组", "常用");
            await Until(() => Links(wizard).Any(l => l.Caption == "[常用] 报价单"));
            Assert.DoesNotContain(Links(wizard), l => ((ReportData)l.Item.Tag).id == imported.id);
        });
    }
}
