using System;
using System.IO;
using CydeTo.Caching;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;
using CydeTo.Utils;
using Xunit;

public class CacheAndEnumTests
{
    [Fact]
    public void FileCacheDropsExpiredEntries()
    {
        var cache = new FileCache<CheckFunctionOutput>(Path.Combine(Path.GetTempPath(), "cydeto-cache-" + Guid.NewGuid()));
        cache.Add("a", new CheckFunctionOutput { FunctionKey = "a", Type = 0 }, DateTimeOffset.UtcNow.AddDays(1));
        cache.Add("b", new CheckFunctionOutput { FunctionKey = "b" }, DateTimeOffset.UtcNow.AddSeconds(-1));
        Assert.True(cache.Contains("a"));
        Assert.False(cache.Contains("b"));
        Assert.Null(cache.Get("b"));
        Assert.Equal(1, cache.GetCount());
        cache.CleanCache();
        Assert.Equal(0, cache.GetCount());
    }

    [Fact]
    public void FunctionCacheDeniesAKeyItDoesNotHold()
    {
        CcCenterTenantToFunctionCache.Clean();
        Assert.Equal(0, CcCenterTenantToFunctionCache.GetByKey(CenterFunctionKey.ThemeSetting.GetFunctionKey()).Type);
        CcCenterTenantToFunctionCache.Instance.Set("1", new CheckFunctionOutput { FunctionKey = "1", Type = 0 });
        Assert.Equal(1, CcCenterTenantToFunctionCache.GetByKey(CenterFunctionKey.ThemeSetting.GetFunctionKey()).Type);
        CcCenterTenantToFunctionCache.Clean();
    }

    [Fact]
    public void EnumDescriptionsRoundTrip()
    {
        Assert.Equal("待切割", CutStatusEnum.PendingCut.GetDescription());
        Assert.Equal(BarCutType.Cut9045, "90-45".GetEnum<BarCutType>());
        Assert.Equal(FinanceAgentStatus.Sent, "待确认".GetEnum<FinanceAgentStatus>());
        Assert.Equal("待确认", FinanceAgentStatus.Sent.GetDxDescription());
        Assert.Equal(ReportType.QuoteBill, "QuoteBill".GetEnumByName<ReportType>());
    }

    [Fact]
    public void CryptorEngineReadsBackWhatItWrote()
    {
        var data = CryptorEngine.Encrypt("{\"功能\":1}", "key", true);
        Assert.Equal("{\"功能\":1}", CryptorEngine.Decrypt(data, "key", true));
    }
}
