/*
 * Calls the central server's ProductSchedule endpoints for this install's registerId: one reads a
 * page of schedules, the other sets product and cut status on a list of ids. Each call awaits
 * GetUrl for the base address, opens its own HTTP client with a 300-second timeout and disposes it
 * afterwards. Both methods catch every exception and turn it into a fallback value instead of
 * throwing.
 */
using CydeTo.Config;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Services.CcCenterService.DTO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace CydeTo.Services.CcCenterService
{
    public class ProductScheduleService : CcCenterServiceBase
    {
        public static async Task<DTO.PagedResultDto<List<CCProductSchedule>>> GetProductSchedules(DateTime? startTime, DateTime? endTime, string filter, int skipCount, int maxResultCount, ProductStatusEnum productStatus, CutStatusEnum cutStatus)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("api/services/app/ProductSchedule/GetProductSchedule?RegisterId={0}", Config.Config.Instance.registerId);
                // Zero or negative paging values are left out so the server applies its own
                // defaults; for example skipCount 0 and maxResultCount 20 add only
                // &MaxResultCount=20.
                if (skipCount > 0)
                {
                    sb.Append("&SkipCount=").Append(skipCount);
                }

                if (maxResultCount > 0)
                {
                    sb.Append("&MaxResultCount=").Append(maxResultCount);
                }
                if (startTime != null)
                {
                    // The date is appended with its default string form and is not escaped, unlike
                    // Filter.
                    sb.Append("&StartTime=").Append(startTime.Value);
                }
                if (endTime != null)
                {
                    sb.Append("&EndTime=").Append(endTime.Value);
                }
                if (filter != null)
                {
                    sb.Append("&Filter=").Append(Uri.EscapeDataString(filter));
                }
                sb.Append("&ProductStatus=").Append((int)productStatus);

                // 全部 is not sent itself; it expands to the three statuses 待切, 已切 and 停用 as one
                // comma-separated CutStatus value.
                if (cutStatus == CutStatusEnum.全部)
                {
                    sb.Append("&CutStatus=").Append((int)CutStatusEnum.待切 + "," + (int)CutStatusEnum.已切 + "," + (int)CutStatusEnum.停用);
                }
                else
                {
                    sb.Append("&CutStatus=").Append((int)cutStatus);
                }


                string url = await CcCenterServiceBase.GetUrl();
                using (var httpClient = MyHttpClient.GetHttpClient(url))
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(300);

                    using (HttpResponseMessage response = await httpClient.GetAsync(sb.ToString()))
                    {
                        response.EnsureSuccessStatusCode();
                        DTO.ABPAjaxResponseBase<DTO.PagedResultDto<List<CCProductSchedule>>> dto = await response.Content.ReadAsAsync<DTO.ABPAjaxResponseBase<DTO.PagedResultDto<List<CCProductSchedule>>>>();
                        // A missing body or success false yields an empty page with totalCount 0
                        // and an empty list, the same result as the catch below, so callers see
                        // zero rows rather than an error.
                        if (dto == null || !dto.success)
                        {
                            return new DTO.PagedResultDto<List<CCProductSchedule>>();
                        }
                        else
                        {
                            return dto.result;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return new DTO.PagedResultDto<List<CCProductSchedule>>();
            }
        }

        /// <summary>
        /// Returns "success" when the PUT gets a success status code, otherwise "400" for any
        /// failure, including other HTTP error codes and network errors.
        /// </summary>
        public static async Task<string> UpdateProductSchedulesStatus(List<int> Ids, ProductStatusEnum productstatus, CutStatusEnum cutstatus, string plancode)
        {

            try
            {
                string temp = "/api/services/app/ProductSchedule/UpdateStatus";

                string url = await CcCenterServiceBase.GetUrl();
                using (var httpClient = MyHttpClient.GetHttpClient(url))
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(300);

                    // The anonymous object is sent as JSON carrying the registerId and both enum
                    // values cast to integers.
                    using (HttpResponseMessage response = await httpClient.PutAsJsonAsync(temp, new { RegisterId = Config.Config.Instance.registerId, Ids = Ids, ProductStatus = (int)productstatus, CutStatus = (int)cutstatus, PlanCode = plancode }))
                    {
                        response.EnsureSuccessStatusCode();

                        return "success";
                    }
                }
            }
            catch (Exception ex)
            {
                return "400";
            }


        }

    }
}
