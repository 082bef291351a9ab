/*
 * Builds the entry addresses for the shop and report pages. Four methods log in with the current
 * user's stored credentials and then place the resulting access token in a single-sign-on redirect
 * URL. One method builds a report address from user ids without logging in. The host gains a
 * ".test" suffix whenever the current parameters' cc_subversion equals "test".
 */
using System;
using System.Threading.Tasks;
using com.zenravan.oauth2;

namespace CydeTo.Helper
{
	/// <summary>
	/// 铝型材商城帮助类
	/// </summary>
	public class LsShopHelper
	{
		public static async Task<string> GetLsProductShopUrl(int domainid)
		{
			// Authorizes again on every call. The URL then reads AccessToken from
			// OAuthServiceFactory.User, so this await must complete before the token is used.
			var load = await	OAuthServiceFactory.User.Authorization(Program.CurrentUserEntity.User.ucenter_phone, Program.CurrentUserEntity.User.password);
			// The slots are {0} token, {1} domain id, {2} host suffix (".test" or empty), {3} app
			// id. redirect_module selects the page, here material-list.
			return string.Format("http://ucenter{2}.shop-portal.example/api/sso/redirect?access_token={0}&app_id={3}&domain_id={1}&redirect_module=material-list", OAuthServiceFactory.User.AccessToken, domainid, Program.CurrentUserEntity.Parameters.cc_subversion == "test" ? ".test" : "", "YOUR_APP_ID");
		}

		public static async Task<string> GetLsReportShopUrl(string domainid)
		{
			var load = await OAuthServiceFactory.User.Authorization(Program.CurrentUserEntity.User.ucenter_phone, Program.CurrentUserEntity.User.password);
			// Same login and format as GetLsProductShopUrl, except that the domain id is a string
			// and the module is report-list.
			return string.Format("http://ucenter{2}.shop-portal.example/api/sso/redirect?access_token={0}&app_id={3}&domain_id={1}&redirect_module=report-list", OAuthServiceFactory.User.AccessToken, domainid, Program.CurrentUserEntity.Parameters.cc_subversion == "test" ? ".test" : "", "YOUR_APP_ID");
		}

		public static async Task<string> GetLsShopUrl(string domainid)
		{
			var load = await OAuthServiceFactory.User.Authorization(Program.CurrentUserEntity.User.ucenter_phone, Program.CurrentUserEntity.User.password);
			// Targets personal-center; GetLsUpdateProUrl builds the same URL.
			return string.Format("http://ucenter{2}.shop-portal.example/api/sso/redirect?access_token={0}&app_id={3}&domain_id={1}&redirect_module=personal-center", OAuthServiceFactory.User.AccessToken, domainid, Program.CurrentUserEntity.Parameters.cc_subversion == "test" ? ".test" : "", "YOUR_APP_ID");
		}

		public static async Task<string> GetReportShopUrl(string domainid)
		{
			// Uses no login and no token. It passes the user id, ucenter_id, "customer" when
			// IsAgent is true or "factory" otherwise, and the configured registerId. There is no
			// await, so the task is already complete on return.
			return string.Format("http://rpt{0}.report-portal.example/#/index/report-list?domain_id={1}&uid={2}&ucid={3}&type={4}&register_id={5}", Program.CurrentUserEntity.Parameters.cc_subversion == "test" ? ".test" : "", domainid, Program.CurrentUserEntity.User.id, Program.CurrentUserEntity.User.ucenter_id, Program.CurrentUserEntity.IsAgent ? "customer" : "factory", CydeTo.Config.Config.Instance.registerId);
		}

		public static async Task<string> GetLsUpdateProUrl(string domainid)
		{
			var load = await OAuthServiceFactory.User.Authorization(Program.CurrentUserEntity.User.ucenter_phone, Program.CurrentUserEntity.User.password);
			return string.Format("http://ucenter{2}.shop-portal.example/api/sso/redirect?access_token={0}&app_id={3}&domain_id={1}&redirect_module=personal-center", OAuthServiceFactory.User.AccessToken, domainid, Program.CurrentUserEntity.Parameters.cc_subversion == "test" ? ".test" : "", "YOUR_APP_ID");
		}
	}
}
