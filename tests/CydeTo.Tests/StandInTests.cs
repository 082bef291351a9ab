using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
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
using Xunit;

/// <summary>
/// The stand-in servers of stubs/ with the main server on 18800 and the outside hosts on the next
/// ports, as App.config names them.
/// </summary>
public class StandInsFixture : MainServerFixture
{
    public StandInsFixture() : base(18800)
    {
    }
}

[CollectionDefinition("stand-ins")]
public class StandInsCollection : ICollectionFixture<StandInsFixture>
{
}

// 007's services against the stand-ins of the outside hosts, for the signed-in admin of tenant 7.
[Collection("stand-ins")]
public class StandInTests
{
    public StandInTests()
    {
        CydeTo.Program.CurrentUserEntity = new UserEntity
        {
            User = new UserData { id = 1, username = "admin", password = "admin", ucenter_phone = "13800000001" },
            Parameters = new ParameterData(),
        };
        Config.Instance.registerId = 7;
    }

    [Fact]
    public async Task LicenceServersRefuseAndTheCodesOwnRulesFollow()
    {
        await CcCenterService.Init();
        Assert.Null(CcCenterService.CheckFunctionOutputs);
        Assert.Equal("", await CcCenterService.GetEditionName());
        Assert.Null(await CCCentreService.QueryValidateDateModel(7));
        Assert.Null(Config.Instance.ValidDate);
        Assert.Null(await CCCentreService.QueryCcSoftExpiryInfo());
        Assert.Equal("", await PaymentService.UnifiedOrder(new PaymentService.UnifiedOrderModel { total_fee = "100" }));

        // Expiry goes by the server's date: the day after the valid date is expired.
        var model = new CCCentreService.ValidateDateModel { currentDateTime = new DateTime(2026, 3, 2, 10, 0, 0), validDate = new DateTime(2026, 3, 1) };
        Assert.True(model.IsExpired);
        Assert.Equal(-1, model.Interval);
        Assert.False(new CCCentreService.ValidateDateModel { currentDateTime = DateTime.Now }.IsExpired);
    }

    [Fact]
    public async Task LoginBackgroundIsTheLatestCurrentSkin()
    {
        Assert.Equal("oss/image/bank/notice.png", await CCCentreService.QueryLoginBackground(CCSkin.SkinType.Login));
        Assert.True(await CCCentreService.UploadLoginBackground(new CCSkin { start_date = DateTime.Today, end_date = DateTime.Today.AddDays(2), img_url = "oss/image/bank/spring.png" }));
        Assert.Equal("oss/image/bank/spring.png", await CCCentreService.QueryLoginBackground(CCSkin.SkinType.Login));
        var added = (await CCCentreService.LoadBackground()).data.Last();
        Assert.True(await CCCentreService.RemoveLoginBackground(added.id));
        Assert.False(await CCCentreService.RemoveLoginBackground(added.id));
        Assert.Equal("oss/image/bank/notice.png", await CCCentreService.QueryLoginBackground(CCSkin.SkinType.Login));
    }

    [Fact]
    public async Task AnnouncementIsTheOneShownNow()
    {
        Config.Instance.registerId = 0; // unregistered: the theme function needs no check
        await AnnouncementService.Init();
        Assert.Equal("New price lists", AnnouncementService.Announcement.subject);
        Assert.Single(AnnouncementService.Announcement.announcement.images);
    }

    [Fact]
    public async Task UsageRecordsAddUpInTheTotals()
    {
        AnalysisService.ImageConfirm();
        AnalysisService.Logger("send_wechat_confirm");
        List<AnalysisData> totals = null;
        for (int i = 0; i < 50 && (totals == null || totals.Count < 2); i++)
        {
            await Task.Delay(100);
            totals = await new AnalysisService().GetAnalysisTotal();
        }
        Assert.Equal("1", totals.Single(t => t.Key == "4").Value);
        Assert.Equal("微信发送确认", totals.Single(t => t.Key == "send_wechat_confirm").Name);
    }

    [Fact]
    public async Task FormulaChecksReachTheFormulaLog()
    {
        await CCFormulaVaildHelper.PutFormulaData(new List<CCFormulaVaildHelper.CCFormulaValidaLog> { CCFormulaVaildHelper.VaildFormulaData("L-2*50", "{\"L\":1200}") });
        using (var client = MyHttpClient.GetHttpClient(ConfigurationManager.AppSettings["formulaLogger"]))
        {
            var logged = await (await client.GetAsync("api/CCFormulaValid/GetFormulaData")).Content.ReadAsAsync<List<CCFormulaVaildHelper.CCFormulaValidaLog>>();
            Assert.Equal("{\"L\":1200}", logged.Single(l => l.formula == "L-2*50").data);
        }
    }

    [Fact]
    public async Task MallAnswersTheUsersProductsBrandsAdsAndSuppliers()
    {
        Assert.Equal(new[] { "Casement window 60" }, (await CsServices.GetProductByUidAsync(1)).Select(p => p.name));
        Assert.True(await CsServices.ReportUsedProductAsync(1, 1));
        Assert.Equal(1, (await CsServices.GetProductByUidAsync(1)).Single().use_count);
        Assert.Equal(new[] { "East Glass" }, (await CsServices.GetLsBrandAsync(2, 1)).Select(b => b.name));
        Assert.True((await CsServices.GetadsByUidAsync(1)).isValid);
        Assert.Equal("Aluminium Supply One", (await CsServices.GetSuppliersByUidAsync(1, "13900000001")).Single().name);
    }

    [Fact]
    public async Task AgencyAccountsAreRegisteredListedAndUnbound()
    {
        var helper = new MobileAgenycHelper();
        Assert.Equal(0, (await helper.Authorization()).code);
        Assert.Equal(0, (await helper.RegisterAccount(new UserData { username = "shop", phone = "13800000009", password = "shop" })).code);
        var register = (await helper.GetAgencyRegister()).data.Single();
        Assert.Equal("dealer", register.account.name);
        await helper.DeleteAgencyRegister(register.id);
        Assert.Empty((await helper.GetAgencyRegister()).data);
    }

    [Fact]
    public async Task RegisterIsLookedUpByItsDomain()
    {
        Assert.Equal("Demo Windows", (await new RalmeRelService().GetReisterDataByDominId("token", "15")).company);
        Assert.Null(await new RalmeRelService().GetReisterDataByDominId("token", "16"));
    }

    [Fact]
    public async Task ColourCardsComeByPage()
    {
        var page = await new ThinkerLockService().GetLockWarehouseData(2, "");
        Assert.Equal(2, page.data.totalPage);
        Assert.Equal(new[] { "Golden oak" }, page.data.data.Select(c => c.name));
    }

    [Fact]
    public async Task ShopLinkCarriesTheUserCentresToken()
    {
        string url = await LsShopHelper.GetLsProductShopUrl(15);
        Assert.Contains("access_token=" + OAuthServiceFactory.User.AccessToken + "&", url);
        Assert.Contains("domain_id=15&redirect_module=material-list", url);
    }
}
