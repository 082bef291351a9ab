/*
 * Checks the tenant function cache and that CryptorEngine reads back what it wrote. The cache is
 * static, so the function-cache test empties it at the start and again at the end.
 */
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;
using CydeTo.Utils;
using Xunit;

public class CacheAndEnumTests
{
    [Fact]
    public void FunctionCacheDeniesAKeyItDoesNotHold()
    {
        CcCenterTenantToFunctionCache.Clean();
        Assert.Equal(0, CcCenterTenantToFunctionCache.GetByKey(CenterFunctionKey.ThemeSetting.GetFunctionKey()).Type);
        CcCenterTenantToFunctionCache.Instance.Set("1", new CheckFunctionOutput { FunctionKey = "1", Type = 0 });
        // After an entry is stored under key "1", looking up ThemeSetting's function key gives
        // Type 1, where the empty cache gave 0.
        Assert.Equal(1, CcCenterTenantToFunctionCache.GetByKey(CenterFunctionKey.ThemeSetting.GetFunctionKey()).Type);
        CcCenterTenantToFunctionCache.Clean();
    }

    [Fact]
    public void CryptorEngineReadsBackWhatItWrote()
    {
        var data = CryptorEngine.Encrypt("{\"功能\":1}", "key", true);
        // Encrypting and then decrypting with the same key and flag gives back the original text,
        // Chinese characters included.
        Assert.Equal("{\"功能\":1}", CryptorEngine.Decrypt(data, "key", true));
    }
}
