namespace CydeTo.Services.CcCommonApiServices
{
    public abstract class CcCommonApiServiceBase
    {
        protected static string GetUrl(bool IsClient = true)
        {
            return "http://profile-api.example:8089/windowccprofile/";
        }
    }
}
