/*
 * Supplies the common API base address, read from the commonApi setting with a built-in default.
 */
namespace CydeTo.Services.CcCommonApiServices
{
    public abstract class CcCommonApiServiceBase
    {
        protected static string GetUrl(bool IsClient = true)
        {
            return Config.Config.Setting("commonApi", "http://profile-api.example:8089/windowccprofile/");
        }
    }
}
