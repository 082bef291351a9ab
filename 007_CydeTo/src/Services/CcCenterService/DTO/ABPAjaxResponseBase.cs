/*
 * Describes the JSON response envelope: a success flag, an error, a redirect target and an
 * unauthorized flag, plus a typed result in the generic form.
 */
namespace CydeTo.Services.CcCenterService.DTO
{
    public class ABPAjaxResponseBase<T>
    {
        public T result { get; set; }

        public bool unAuthorizedRequest { get; set; }

        public string targetUrl { get; set; }

        public bool success { get; set; }

        public AbpError error { get; set; }

        public bool __abp { get; set; }
    }

    /// <summary>
    /// The same envelope without a result, for calls that return no payload.
    /// </summary>
    public class ABPAjaxResponseBase
    {
        public bool unAuthorizedRequest { get; set; }

        public string targetUrl { get; set; }

        public bool success { get; set; }

        public AbpError error { get; set; }

        public bool __abp { get; set; }
    }
}
