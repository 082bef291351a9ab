/*
 * Opens the application's screens, forms and dialogs against the servers of StandInServerFixture
 * and checks what each job leaves on the screen, in the local data helpers or on the server. The
 * screens load over HTTP after awaits, so each test pumps with StandInServerFixture.WaitFor until
 * the data is there. Private fields and handlers are reached by reflection through Field and Call,
 * and server state is read back through Get off the UI thread.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CydeTo;
using CydeTo.Config;
using CydeTo.DataTools;
using CydeTo.Report;
using CydeTo.UiTools;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using Xunit;

// 007's screens against the main server's stand-in: each job from the screen's own entry, its
// result read back from the screen or the server.
[Collection("screens")]
public class ScreenTests
{
    private readonly StandInServerFixture standIns;

    /// <summary>
    /// xUnit passes the shared fixture of the "screens" collection and builds a new instance for
    /// every test, so each test starts with the same admin user, discounts turned on and an empty
    /// privilege list.
    /// </summary>
    public ScreenTests(StandInServerFixture standIns)
    {
        this.standIns = standIns;
        Program.CurrentUserEntity = new UserEntity
        {
            User = new UserData { id = 1, username = "admin", role = "管理员" },
            Parameters = new ParameterData { cc_useDiscOff = true },
            PrivilegeActionList = new List<Privilege_ActionData>()
        };
    }

    private static T Field<T>(object owner, string name)
    {
        // Reads a private instance field by name; a name that doesn't exist makes GetField return
        // null, and the call then throws.
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    // Off the screen's thread, so that the answer isn't waiting for the thread that waits for it.
    private static T Get<T>(string url)
    {
        // Result blocks until the request ends, and any failure comes out wrapped in an
        // AggregateException.
        return System.Threading.Tasks.Task.Run(() => MyHttpClient.GetAsyncData2<T>(url)).Result;
    }

    private static void Call(object owner, string name, params object[] args)
    {
        // Invokes a private instance method by name, passing args in order; an exception thrown
        // inside comes out wrapped in a TargetInvocationException.
        owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
    }

    [Fact]
    public void ReportCentreListsTheTagsTemplatesAndShowsTheFirstWithTheOrders()
    {
        using (var wizard = new ReportWizard())
        {
            wizard.Show();
            var orders = new List<OrderData> { new OrderData { id = 5, order_code = "A5" } };
            wizard.SetReportData(orders, "order", true, ReportType.Order);
            var viewer = Field<DevExpress.XtraPrinting.Preview.DocumentViewer>(wizard, "documentViewer");
            // The viewer gets its document only after the templates have been loaded from the
            // server.
            StandInServerFixture.WaitFor(() => viewer.DocumentSource != null);

            Assert.Equal(new[] { "订单确认单", "报价单" }, Field<DevExpress.XtraNavBar.NavBarGroup>(wizard, "nbgReports").ItemLinks.Select(l => l.Caption));
            var report = (XtraReport)viewer.DocumentSource;
            Assert.Equal("订单确认单", report.Name);
            // The report is bound to the very list that was passed in, not to a copy of it.
            Assert.Same(orders, report.DataSource);
        }
    }

    [Fact]
    public void ProductSeriesTreeTogglesTheLibraryFlagOnTheServerAndReloads()
    {
        using (var form = new Form())
        {
            var view = new ProductSeriesTreeView { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            view.LoadTreeList(true);
            var tree = Field<TreeList>(view, "treeList");
            // Series records appear once the tree has loaded from the server.
            StandInServerFixture.WaitFor(() => tree.AllNodes().Any(n => (tree.GetDataRecordByNode(n) as ProductSerisesTreeObject)?.Series != null));
            // Series 1 appears on more than one node, so the one without a ProfileSolution is
            // chosen: the series node itself.
            tree.FocusedNode = tree.AllNodes().First(n => (tree.GetDataRecordByNode(n) as ProductSerisesTreeObject)?.Series?.id == 1 && ((ProductSerisesTreeObject)tree.GetDataRecordByNode(n)).ProfileSolution == null);

            view.IsLibrary_select();
            // The local helper is updated only after the server has answered.
            StandInServerFixture.WaitFor(() => ProductSeriesHelper.ProductSeries.First(s => s.id == 1).is_library);

            // Reading the series back from the server shows the flag was saved there as well.
            var saved = Get<ProductSeriesData>("api/CCProductSeries/Getcc_product_series/1");
            Assert.True(saved.is_library);
        }
    }

    [Fact]
    public void ProductSeriesTreeSendsTheCopiedItemsToAnotherSeriesAndKeepsWhatTheServerMadeOfThem()
    {
        // The items, profiles and relations are loaded first, on a pool thread and waited for, so
        // the counts taken below start from the server's full lists.
        System.Threading.Tasks.Task.Run(async () =>
        {
            await DataLoaderFactory.Instance.GetLoader<ProfileSolutionItemData>().Load(true);
            await DataLoaderFactory.Instance.GetLoader<ProfileData>().Load(true);
            await new RelationManager().LoadData(true);
        }).Wait();
        using (var form = new Form())
        {
            var view = new ProductSeriesTreeView { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            view.LoadTreeList(true);
            var tree = Field<TreeList>(view, "treeList");
            // Finds the tree node of a profile solution by its id, or null while that node has not
            // loaded.
            System.Func<int, DevExpress.XtraTreeList.Nodes.TreeListNode> solution = id => tree.AllNodes().FirstOrDefault(n => (tree.GetDataRecordByNode(n) as ProductSerisesTreeObject)?.ProfileSolution?.id == id);
            StandInServerFixture.WaitFor(() => solution(2) != null);
            tree.FocusedNode = solution(1);
            // Copying is a private handler, so it is called by reflection with solution 1 focused.
            Call(view, "CopySolutionItems");
            tree.FocusedNode = solution(2);
            // These counts mark where the entries added by the paste begin, for the Skip calls
            // below.
            int relations = RelationManager.ProfileRelations.Count, profiles = ProfileDataHelper.ProfileDatas.Count;
            var copied = ProfileSolutionItemHelper.ProfileSolutionItemDatas.Where(i => i.profile_solution_id == 1).Select(i => i.id).ToList();

            view.PasteSolution(null);
            // The paste is complete once the relations the server sent back have been added.
            StandInServerFixture.WaitFor(() => RelationManager.ProfileRelations.Count > relations);

            // Solution 1's items with their profiles went as new items of solution 2, into series 2.
            var sent = standIns.Received("mainServer").Last(r => r.Path.StartsWith("/api/CCProfileSolutionItem/PostCopyItemList"));
            Assert.Equal("POST /api/CCProfileSolutionItem/PostCopyItemList?isSameSeries=False", sent.ToString());
            var copy = Newtonsoft.Json.JsonConvert.DeserializeObject<CopySolutionClass>(sent.Body);
            Assert.Equal(2, copy.CopyToSeriesId);
            Assert.Equal(new[] { "P60K", "P60S" }, copy.ProfileSolutionItems.Select(i => i.cc_profile.code));
            // Each item is sent with id -1 and with solution 2 as its new owner.
            Assert.All(copy.ProfileSolutionItems, i => Assert.Equal(new int?[] { -1, 2 }, new int?[] { i.id, i.profile_solution_id }));

            // The items and relations the server made of them are the program's own now.
            var made = Newtonsoft.Json.JsonConvert.DeserializeObject<CopySolutionClass>(sent.Answer);
            // The new relations are added after the existing ones, in the order the server
            // returned them.
            Assert.Equal(made.ProfileRelations.Select(r => r.id), RelationManager.ProfileRelations.Skip(relations).Select(r => r.id));
            var items = ProfileSolutionItemHelper.ProfileSolutionItemDatas.Where(i => made.ProfileSolutionItems.Any(m => m.id == i.id)).ToList();
            Assert.Equal(made.ProfileSolutionItems.Select(i => i.profile_id), items.Select(i => i.profile_id));
            Assert.All(items, i => Assert.Equal(2, i.profile_solution_id));
            // The copied solution keeps its items; the new series' profiles join the profile list.
            Assert.Equal(copied, ProfileSolutionItemHelper.ProfileSolutionItemDatas.Where(i => i.profile_solution_id == 1).Select(i => i.id));
            // The p?.id allows null entries in the profile list.
            Assert.Equal(made.ProfileSolutionItems.Select(i => (int?)i.cc_profile.id), ProfileDataHelper.ProfileDatas.Skip(profiles).Select(p => (int?)p?.id));
        }
    }

    [Fact]
    public void TheSeriesTreeSaysInTheTablesWordsThatNothingWasCopied()
    {
        string shown = null;
        // A WinForms Timer ticks on the UI thread, so it can fire while the message box's own
        // message loop is running, and close it.
        var answer = new Timer { Interval = 100 };
        answer.Tick += (s, e) =>
        {
            // The message box is found by its type name, and its text is read from a private field
            // before it is closed.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Close();
            }
        };
        answer.Start();
        // The new view has nothing copied, so the paste shows its message and adds nothing.
        using (var view = new ProductSeriesTreeView())
            view.PasteSolution(null);
        answer.Stop();
        Assert.Equal("没有可复制项目", shown);
    }

    [Fact]
    public void CustomerDiscountIsSavedAndReadBack()
    {
        using (var form = new Form())
        {
            var panel = new CustomerMoneyDiscountPanel { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            form.Show();
            var loading = panel.LoadScriptMoneyType();
            // Both the loading task and the private table must be ready before the grid is used.
            StandInServerFixture.WaitFor(() => loading.IsCompleted && Field<DataTable>(panel, "dt") != null);
            var grid = Field<GridView>(panel, "gv_customer");
            grid.FocusedRowHandle = 0;
            var edit = grid.Columns["gcedit"];

            // The same click handler saves or edits depending on the cell value passed in, "修改"
            // here and "保存" below, on row 0 of the "gcedit" column.
            Call(panel, "gv_customer_RowCellClick", grid, new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), 0, edit, "修改"));
            // The value is written straight into the private table behind the grid, between the
            // edit click and the save click.
            Field<DataTable>(panel, "dt").Rows[0]["1"] = 0.8;
            Call(panel, "gv_customer_RowCellClick", grid, new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), 0, edit, "保存"));
            CustomerData saved = null;
            // Polls the server until the customer's discount_json has been filled in by the save.
            StandInServerFixture.WaitFor(() => !string.IsNullOrEmpty((saved = Get<CustomerData>("api/Customer/Getcustomer/1")).discount_json));

            Assert.Equal(0.8, Newtonsoft.Json.JsonConvert.DeserializeObject<List<DiscountInfo>>(saved.discount_json).Single(d => d.typename == "型材").discount);
        }
    }

    [Fact]
    public void RegisteringTakesTheChosenCompanysRegistration()
    {
        // Runs on a pool thread and waits for the two registrations that the server has for this
        // phone number.
        var registers = System.Threading.Tasks.Task.Run(() => new RegisterDataHelper().GetErpRegisters(RegisterTypeEnum.pass_phone, "13800000009")).Result;
        Assert.Equal(new[] { "示例门窗", "示例门窗二厂" }, registers.Select(r => r.company));
        using (var dlg = new RegisterCompany(registers, RegisterNewDlg.RegisterType.Phone))
        {
            bool completed = false;
            dlg.OnConfigCompleted += () => completed = true;
            dlg.Show();
            // EditValue 2 chooses the second company's registration.
            Field<DevExpress.XtraEditors.RadioGroup>(dlg, "rgCompany").EditValue = 2;

            Field<DevExpress.XtraEditors.SimpleButton>(dlg, "sbOk").PerformClick();
            StandInServerFixture.WaitFor(() => completed);

            Assert.Equal(2, Config.Instance.registerId);
            Assert.Equal("示例门窗二厂", Config.Instance.Company);
            // registerId, Company and DomainId all come from the chosen registration, after the
            // dialog has raised OnConfigCompleted.
            Assert.Equal(8, Config.Instance.DomainId);
        }
    }
}
