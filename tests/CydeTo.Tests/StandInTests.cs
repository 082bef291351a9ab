/*
 * Runs the program's service classes against the hosts that StandInServerFixture serves. Each test
 * checks two things: the request a host records, and what the service makes of that host's answer.
 * The constructor sets the static signed-in user and the register id before every test, because
 * xUnit builds a new instance for each test. This also undoes changes such as the ucenter_id swap
 * in the colour card test. Sent reads a host's recorded requests and polls for a short while, so a
 * request that reaches the host after the service call has returned is still found.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using com.zenravan.oauth2;
using CydeTo;
using CydeTo.AnalysisService;
using CydeTo.AnnualFee;
using CydeTo.Config;
using CydeTo.DataTools;
using CydeTo.Helper;
using CydeTo.Services;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCommonApiServices;
using CydeTo.Services.RalmeRelService;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

// 007's services against the stand-ins of the outside hosts, for the signed-in admin of tenant 7:
// what each service sends, as the stand-in receives it, and what it makes of the answer.
[Collection("stand-ins")]
public class StandInTests
{
    private readonly StandInServerFixture standIns;

    public StandInTests(StandInServerFixture standIns)
    {
        this.standIns = standIns;
        // The services read this static user: "admin" becomes the usage record's operator_name,
        // and ucenter_id 1000 becomes the colour card query's ucenter_id.
        CydeTo.Program.CurrentUserEntity = new UserEntity
        {
            User = new UserData { id = 1, username = "admin", password = "admin", ucenter_phone = "13800000001", ucenter_id = 1000 },
            Parameters = new ParameterData(),
        };
        // Register id 7 reaches the hosts as factory_register_id=7 when an account is registered
        // and as register_id=7 when agency registers are listed.
        Config.Instance.registerId = 7;
    }

    [Fact]
    public void ExpiryGoesByTheServersDate()
    {
        // The day after the valid date is expired.
        var model = new CCCentreService.ValidateDateModel { currentDateTime = new DateTime(2026, 3, 2, 10, 0, 0), validDate = new DateTime(2026, 3, 1) };
        // A valid date of 1 March against a server time of 2 March 10:00 is one day behind, which
        // the model reports as expired.
        Assert.True(model.IsExpired);
        // Interval is negative once the valid date has passed: one day past gives -1.
        Assert.Equal(-1, model.Interval);
        Assert.False(new CCCentreService.ValidateDateModel { currentDateTime = DateTime.Now }.IsExpired);
    }

    // The last call to the host whose path starts so, once it has come (at most five seconds).
    private StandInServerFixture.Request Sent(string host, string path)
    {
        // 50 tries at 100 ms apart give the five seconds.
        for (int i = 0; i < 50; i++)
        {
            // Matching is by path prefix only, and the newest such request wins, so a later call
            // to the same path replaces an earlier one.
            var call = standIns.Received(host).LastOrDefault(r => r.Path.StartsWith(path));
            if (call != null)
                return call;
            Thread.Sleep(100);
        }
        // Names the host and path that never arrived, so a failing test shows which request is
        // missing.
        throw new TimeoutException(host + " " + path);
    }

    [Fact]
    public async Task LoginBackgroundIsAskedByItsTypeAndUploadedAsFilledIn()
    {
        // The skin type is sent as a path segment: SkinType.Login goes out as /getLoginBG/0.
        Assert.Equal("oss/image/bank/notice.png", await CCCentreService.QueryLoginBackground(CCSkin.SkinType.Login));
        // Request.ToString gives the method followed by the path with its query.
        Assert.Equal("GET /api/CCSkin/getLoginBG/0", Sent("profileCentre", "/api/CCSkin/getLoginBG").ToString());

        // No type is set on this CCSkin, yet the posted body carries type 0, as the next asserts
        // check.
        Assert.True(await CCCentreService.UploadLoginBackground(new CCSkin { start_date = new DateTime(2026, 3, 1), end_date = new DateTime(2026, 3, 3), img_url = "oss/image/bank/spring.png" }));
        var posted = Sent("profileCentre", "/api/CCSkin/postLoginBG");
        Assert.Equal("POST", posted.Method);
        var skin = JObject.Parse(posted.Body);
        Assert.Equal(0, (int)skin["type"]);
        // The date is parsed back from the JSON, so only its value is compared, not the text
        // format it was sent in.
        Assert.Equal(new DateTime(2026, 3, 3), (DateTime)skin["end_date"]);
        Assert.Equal("oss/image/bank/spring.png", (string)skin["img_url"]);
    }

    [Fact]
    public async Task AnnouncementIsAskedForAtSignInWithItsPictures()
    {
        // As at sign-in: the licence server grants no function, which leaves the theme function open.
        await CcCenterService.Init();
        await AnnouncementService.Init();
        // The announcement list is asked for with type=1.
        Assert.Equal("GET /api/Announcement/GetValidAll?type=1", Sent("commonApi", "/api/Announcement").ToString());
        Assert.Equal("New price lists", AnnouncementService.Announcement.subject);
        // The single image has been loaded, and its file was fetched from mainServer under /oss/,
        // as the next line checks.
        Assert.NotNull(AnnouncementService.Announcement.announcement.images.Single().Image);
        Assert.Equal("GET /oss/image/bank/notice.png", Sent("mainServer", "/oss/").ToString());
    }

    [Fact]
    public void AUsageRecordCarriesItsActionAndTheUser()
    {
        // ImageConfirm returns no task, so Sent's polling waits for the record to reach the host.
        AnalysisService.ImageConfirm();
        var record = Sent("statsLogger", "/api/analysis/add_record");
        Assert.Equal("POST", record.Method);
        var detail = JObject.Parse(record.Body);
        // tag_id carries the AnalysisOperation value as an integer.
        Assert.Equal((int)AnalysisOperation.ImageConfirm, (int)detail["tag_id"]);
        Assert.Equal("admin", (string)detail["operator_name"]);
        Assert.Equal(Environment.MachineName, (string)detail["computer_name"]);
    }

    [Fact]
    public async Task FormulaChecksArePutToTheFormulaLogWithTheirValues()
    {
        // VaildFormulaData builds one log from the formula and its JSON data, and PutFormulaData
        // sends the list as a JSON array in a PUT.
        await CCFormulaVaildHelper.PutFormulaData(new List<CCFormulaVaildHelper.CCFormulaValidaLog> { CCFormulaVaildHelper.VaildFormulaData("L-2*50", "{\"L\":1200}") });
        var put = Sent("formulaLogger", "/api/CCFormulaValid/PutFormulaData");
        Assert.Equal("PUT", put.Method);
        var log = JArray.Parse(put.Body).Single();
        Assert.Equal("L-2*50", (string)log["formula"]);
        Assert.Equal("{\"L\":1200}", (string)log["data"]);
    }

    [Fact]
    public async Task MallIsAskedForTheUsersProductsAndForBrandsByPage()
    {
        // User id 1 is sent as the string "1" in the body's uID.
        Assert.Equal(new[] { "Casement window 60" }, (await CsServices.GetProductByUidAsync(1)).Select(p => p.name));
        // A category of 0 is left out.
        Assert.Equal("{\"uID\":\"1\",\"type\":\"1\"}", JObject.Parse(Sent("mallApi", "/api/product/have").Body).ToString(Formatting.None));
        // The page number and page size go into the query as page and per_page: page 2 of size 1
        // here.
        Assert.Equal(new[] { "East Glass" }, (await CsServices.GetLsBrandAsync(2, 1)).Select(b => b.name));
        Assert.Equal("GET /api/brands?page=2&per_page=1", Sent("mallApi", "/api/brands").ToString());
    }

    [Fact]
    public async Task AgencyAccountsAreRegisteredForTheCompanyWithTheSignedInToken()
    {
        var helper = new MobileAgenycHelper();
        // Authorization is called first; the registration after it is checked to carry
        // MobileAgenycHelper.PHPAccessToken as its bearer token.
        Assert.Equal(0, (await helper.Authorization()).code);
        Assert.Equal(0, (await helper.RegisterAccount(new UserData { username = "shop", phone = "13800000009", password = "shop" })).code);
        var registered = Sent("opApi", "/api/accounts");
        Assert.Equal("Bearer " + MobileAgenycHelper.PHPAccessToken, registered.Authorization);
        // The body is form-encoded, so it is split on '&', and Subset lets it carry fields besides
        // these three.
        Assert.Subset(new HashSet<string>(registered.Body.Split('&')), new HashSet<string> { "name=shop", "factory_register_id=7", "platform_roles_id=1" });

        var registers = await helper.GetAgencyRegister();
        // The register id 7 set in the constructor goes out as register_id, with with_paginate=0.
        Assert.Equal("GET /api/account-agency-registers?register_id=7&with_paginate=0", Sent("opApi", "/api/account-agency-registers").ToString());
        Assert.Equal("dealer", registers.data.Single().account.name);
        // A binding that fails tells its caller so.
        Assert.Equal("no such register", (await helper.BindAgency(99, 1, "Dealer One", false, 1)).message);
    }

    [Fact]
    public async Task RegisterIsAskedByItsDomainForTheColumnsTheProgramReads()
    {
        // The domain id is passed as the string "15" but appears unquoted in the GraphQL query,
        // alongside register_type:2.
        var register = await new RalmeRelService().GetReisterDataByDominId("token", "15");
        var asked = Sent("ralmerel", "/graphql");
        // The token goes in the query string as access_token, not in a header.
        Assert.Equal("POST /graphql?access_token=token", asked.ToString());
        string query = (string)JObject.Parse(asked.Body)["query"];
        Assert.Contains("register(domain_id:15,register_type:2) {", query);
        // The spaces around company make the check match the field name as a whole word in the
        // selection.
        Assert.Contains(" company ", query);
        Assert.Equal("Demo Windows", register.company);
        Assert.Equal("demo", register.db_name);
    }

    [Fact]
    public async Task ColourCardsAreTheUsersAskedByPage()
    {
        // The query carries the user's ucenter_id 1000 together with cid and page, both 2 here.
        var page = await new ThinkerLockService().GetLockWarehouseData(2, "");
        Assert.Equal("GET /api/public/getMyColorCards?ucenter_id=1000&cid=2&page=2", Sent("colorCards", "/api/public/getMyColorCards").ToString());
        Assert.Equal(2, page.data.page);
        Assert.Equal(new[] { "Golden oak" }, page.data.data.Select(c => c.name));
        // Another user gets their own cards.
        CydeTo.Program.CurrentUserEntity.User.ucenter_id = 1001;
        Assert.Equal(new[] { "Walnut" }, (await new ThinkerLockService().GetLockWarehouseData(1, "")).data.data.Select(c => c.name));
    }

    [Fact]
    public async Task ShopLinkCarriesTheUserCentresToken()
    {
        string url = await LsShopHelper.GetLsProductShopUrl(15);
        // The trailing "&" shows the token is followed by more parameters rather than ending the
        // URL.
        Assert.Contains("access_token=" + OAuthServiceFactory.User.AccessToken + "&", url);
        Assert.Contains("domain_id=15&redirect_module=material-list", url);
    }
}
