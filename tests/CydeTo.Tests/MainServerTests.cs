using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CydeTo;
using CydeTo.DataTools;
using Xunit;

// The loaders and MyHttpClient against a main server on this machine that answers from a table.
public class MainServerTests : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    /// <summary>
    /// Keys include the leading slash and the query, such as
    /// /api/Scripts/GetScriptInfoData?scriptId=3. The lock is needed because the test thread writes
    /// while the serving thread reads.
    /// </summary>
    private readonly Dictionary<string, string> answers = new Dictionary<string, string>();

    public MainServerTests()
    {
        listener.Prefixes.Add("http://127.0.0.1:18771/");
        listener.Start();
        // A background thread does not keep the test process alive after the run.
        new Thread(Serve) { IsBackground = true }.Start();
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            // GetContext throws once Dispose stops the listener, which ends this thread.
            try { context = listener.GetContext(); } catch (Exception) { return; }
            string reply;
            lock (answers)
                answers.TryGetValue(context.Request.Url.PathAndQuery, out reply);
            // A path never answered and one answered with null both give 404, which the tests use
            // to make the server fail.
            if (reply == null)
                context.Response.StatusCode = 404;
            else
            {
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            // Closing the response sends it and frees the request.
            context.Response.Close();
        }
    }

    private void Answer(string path, string json)
    {
        lock (answers)
            answers[path] = json;
    }

    public void Dispose()
    {
        listener.Stop();
        listener.Close();
    }

    [Fact]
    public async Task CurrencyHelperLoadsOnceAndKeepsItsListWhenTheServerFails()
    {
        Answer("/api/Currency/Getcc_currency", "[{\"id\":1,\"name\":\"人民币\",\"exchange_rate\":1.0},{\"id\":2,\"name\":\"美元\",\"exchange_rate\":7.1}]");
        var helper = new CurrencyDataHelper();
        Exception error = null;
        helper.OnErrorOccurred += e => error = e;
        await helper.LoadData();
        Assert.Equal(new[] { "人民币", "美元" }, helper.CurrencyDatas.Select(c => c.name));

        Answer("/api/Currency/Getcc_currency", null);
        // Without a forced reload the helper raises no error, though the server would now fail.
        // Forcing a reload raises the error, while the two loaded currencies stay.
        await helper.LoadData();
        Assert.Null(error);
        await helper.LoadData(true);
        Assert.NotNull(error);
        Assert.Equal(2, helper.CurrencyDatas.Count);
    }

    [Fact]
    public async Task FactoryLoaderFillsItsItemsAndTheRelationsResolveThroughThem()
    {
        Answer("/api/CCProfileSolutionItem/Getcc_profile_solution_item", "[{\"id\":11,\"profile_solution_id\":1},{\"id\":12,\"profile_solution_id\":1}]");
        Answer("/" + ProfileSolutionItemRelationDataEP.ListApiUrl, "[{\"id\":5,\"base_item_id\":11,\"link_item_id\":12,\"offset_z\":\"12.5,3\"}]");
        // Items are loaded before the relations, so relation 5's link later resolves to the very
        // item object with id 12 from the item list.
        await DataLoaderFactory.Instance.GetLoader<ProfileSolutionItemData>().Load(true);
        var manager = new ProfileSolutionItemRelationManager();
        List<ProfileSolutionItemRelationData> loaded = null;
        manager.OnLoadDataCompleted += () => loaded = ProfileSolutionItemRelationManager.ProfileSolutionItemRelations;
        await manager.LoadData(true);
        Assert.Same(ProfileSolutionItemRelationManager.ProfileSolutionItemRelations, loaded);

        var items = ProfileSolutionItemHelper.ProfileSolutionItemDatas;
        Assert.Equal(2, items.Count);
        var relations = ProfileSolutionItemRelationManager.GetRelationsBySolutionItems(items[0], items);
        var existing = relations.Single(r => r.id == 5);
        Assert.Same(items[1], existing.cc_profile_solution_item_link);
        // The relation's offset_z text is "12.5,3"; for profiles whose profile_solution_id are 11
        // and 12 the expected offset is 12.5.
        Assert.Equal(12.5, ProfileSolutionItemRelationManager.OffsetZ(new ProfileData { profile_solution_id = 11 }, new ProfileData { profile_solution_id = 12 }));
    }

    [Fact]
    public async Task AccountsAndParametersLoadTheirOwnListsAndTellWhenTheyAreIn()
    {
        Answer("/api/CCCustomerAccount/Getcc_customer_account", "[{\"id\":1,\"customer_id\":3,\"balance\":50.0}]");
        await new CCCustomerAccountHelper().LoadData(true);
        Assert.Equal(50.0, CCCustomerAccountHelper.CCCustomerAccounts.Single().balance);

        Answer("/api/Param/Getparam", "[{\"item\":\"1\"}]");
        var parameters = new ParamDataHelper();
        string item = null;
        // The handler reads the list inside the completed event, so the list must already be
        // filled when the event fires.
        parameters.OnLoadDataCompleted += () => item = parameters.ParamData.Single().item;
        await parameters.LoadData(true);
        Assert.Equal("1", item);
    }

    [Fact]
    public async Task ScriptInfoComesFromTheCacheUntilAReloadIsForced()
    {
        Answer("/api/Scripts/GetScriptInfoData?scriptId=3", "{\"Script\":{\"id\":3,\"name\":\"平开窗\"}}");
        Assert.Equal("平开窗", (await ScriptInfoDataHelper.GetScriptInfoById(3)).Script.name);
        Answer("/api/Scripts/GetScriptInfoData?scriptId=3", "{\"Script\":{\"id\":3,\"name\":\"推拉窗\"}}");
        // The server now answers another name, yet the cached script comes back until a reload is
        // forced. The forced reload replaces the cached entry and adds no second one.
        Assert.Equal("平开窗", (await ScriptInfoDataHelper.GetScriptInfoById(3)).Script.name);
        Assert.Equal("推拉窗", (await ScriptInfoDataHelper.GetScriptInfoById(3, true)).Script.name);
        Assert.Single(ScriptInfoDataHelper.ScriptInfoDatas, s => s.Script.id == 3);
    }

    [Fact]
    public async Task ResponseDataTellsSuccessAndFailure()
    {
        Answer("/api/Common/Ping", "{\"IsSuccess\":true,\"data\":{\"id\":3,\"name\":\"总部\"}}");
        var ok = await MyHttpClient.GetAsyncResponseData<CompanyData>("api/Common/Ping", "");
        Assert.True(ok.IsSuccess);
        Assert.Equal("总部", ok.data.name);
        // No answer is registered for this path, so its 404 must come back as IsSuccess false.
        var missing = await MyHttpClient.GetAsyncResponseData<CompanyData>("api/Common/Nothing", "");
        Assert.False(missing.IsSuccess);
    }

    [Fact]
    public async Task ReportFilesComeDownToTheirLocalFiles()
    {
        Answer("/files/order.repx", "<XtraReportsLayoutSerializer />");
        var client = new MyHttpClient();
        int completed = 0, failed = 0;
        client.DownLoadReportCompleted += () => completed++;
        client.DownLoadReportError += () => failed++;
        // The report file is saved where GetReportLocalPath points. A file the server lacks makes
        // GetReportFile return false and raises the error event, so each event fires once over the
        // two calls.
        Assert.True(await client.GetReportFile(new List<string> { "files/order.repx" }));
        var local = MyHttpClient.GetReportLocalPath("files/order.repx");
        Assert.Equal("<XtraReportsLayoutSerializer />", File.ReadAllText(local));
        Assert.False(await client.GetReportFile(new List<string> { "files/none.repx" }));
        Assert.Equal(1, completed);
        Assert.Equal(1, failed);
    }
}
