/*
 * Reports usage events to a remote statistics service and reads aggregated totals back from it.
 * The static wrappers in AnalysisService each pass one AnalysisOperation value to _createLogger,
 * while Logger takes a free-form key. Both build an AnalysisDetail with machine, company and
 * current user and post it as JSON to api/analysis/add_record on a background task, dropping any
 * failure. GetAnalysisTotal is the read side: it fetches api/AnalysisTotal/GetAnalysisTotal,
 * unwraps an AnalysisResult envelope and returns its list of AnalysisData. All requests go through
 * a client obtained from MyHttpClient for the single LoggerUrl.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;
using Newtonsoft.Json;

namespace CydeTo.AnalysisService
{
    /// <summary>
    /// Request body for one usage record, serialized with these lower-case property names as the
    /// JSON field names. The senders here fill computer_name, ip_address, factory_name,
    /// operator_name and tag_id, and Logger also fills tag_key; id, create_time, version and note
    /// stay at their type defaults.
    /// </summary>
    public class AnalysisDetail
    {
        public int id { get; set; }

        public string computer_name { get; set; }

        public  string ip_address { get; set; }

        public string factory_name { get; set; }

        public  string operator_name { get; set; }

        /// <summary>
        /// Holds the integer value of an AnalysisOperation when sent from _createLogger, or 0 when
        /// Logger sends a free-form key instead.
        /// </summary>
        public int tag_id { get; set; }

        public string tag_key { get; set; }

        public DateTime create_time { get; set; }

        public string version { get; set; }

        public string note { get; set; }
    }

    public  class AnalysisTag
    {
        public int id { get; set; }

        public int pid { get; set; }

        public string name { get; set; }

        public  string key { get; set; }

        public  string app_name { get; set; }
    }

    /// <summary>
    /// Mixes static fire-and-forget senders with one instance read method, so GetAnalysisTotal
    /// needs an AnalysisService object while the logging calls do not.
    /// </summary>
    public class AnalysisService
    {
        /// <summary>
        /// Read once, when the type is first used, from the statsLogger setting with the literal as
        /// the second argument. Every send and the totals query use this same address, and later
        /// changes to the setting are not seen by this process.
        /// </summary>
        private static readonly string LoggerUrl = Config.Config.Setting("statsLogger", "http://host001.stats.example:8089/windowccprofile/");

        /// <summary>
        /// Returns at once after queuing the post with Task.Factory.StartNew, so the caller never
        /// waits for the network and never learns whether the record was stored.
        /// </summary>
        private static void _createLogger(AnalysisOperation uo)
        {

            Task.Factory.StartNew(() =>
             {

                 // Everything inside the task, including reading Config.Config.Instance and
                 // Program.CurrentUserEntity, runs after the caller has moved on. These values are
                 // therefore taken at send time rather than at call time.
                 try
                 {
                     // A new client is obtained and disposed for every single event.
                     using (var client = MyHttpClient.GetHttpClient(LoggerUrl))
                     {
                         

                         // tag_key is left unset here; the operation is identified only by tag_id,
                         // the enum's underlying integer. operator_name falls back to an empty
                         // string when there is no current user entity or it has no User.
                         var response = client.PostAsJsonAsync("api/analysis/add_record", new AnalysisDetail
                         {
                             computer_name = Environment.MachineName,

                             ip_address = "",

                             factory_name = Config.Config.Instance.Company,

                             tag_id = (int)uo,

                             operator_name = Program.CurrentUserEntity == null || Program.CurrentUserEntity.User == null ? "" : Program.CurrentUserEntity.User.username,
                         });

                         // Blocking on Result keeps the task alive until the response arrives. A
                         // transport error surfaces as an AggregateException and a non-success
                         // status as an HttpRequestException, and both land in the empty catch.
                         response.Result.EnsureSuccessStatusCode();
                     }
                 }
                 catch
                 {

                 }

             });
        }

        /// <summary>
        /// Same background post as _createLogger, but for events that have no enum member. tag_id
        /// is fixed at 0 and the caller's key goes into tag_key, so a null key sends a record with
        /// no key at all.
        /// </summary>
        public static void  Logger(string key)
        {
            Task.Factory.StartNew(() =>
            {

                try
                {
                    using (var client = MyHttpClient.GetHttpClient(LoggerUrl))
                    {
                      

                        var response = client.PostAsJsonAsync("api/analysis/add_record", new AnalysisDetail
                        {
                            computer_name = Environment.MachineName,

                            ip_address = "",

                            factory_name = Config.Config.Instance.Company,

                            tag_id = 0,

                            tag_key = key,

                            operator_name = Program.CurrentUserEntity == null || Program.CurrentUserEntity.User == null ? "" : Program.CurrentUserEntity.User.username,
                        });

                        // As in _createLogger, a failed or non-success post is caught below and
                        // discarded.
                        response.Result.EnsureSuccessStatusCode();
                    }
                }
                catch
                {

                }

            });
        }

        /// <summary>
        /// This and every public static method after it, up to MasterSalesMgmt, forwards one fixed
        /// AnalysisOperation member to _createLogger and returns immediately.
        /// </summary>
        public static void ImageConfirm()
        {

            _createLogger(AnalysisOperation.ImageConfirm);
        }


        public static void MoneyConfirm()
        {
            _createLogger(AnalysisOperation.MoneyConfirm);
        }

        public static void PendingPrint()
        {
            _createLogger(AnalysisOperation.PendingPrint);
        }

        public static void BulkOrder()
        {
            _createLogger(AnalysisOperation.BulkOrder);
        }

        public static void GeneraterConfirmReport()
        {

            _createLogger(AnalysisOperation.GeneraterConfirmReport);
        }

        public static void OrderPrint()
        {
            _createLogger(AnalysisOperation.OrderPrint);
        }

        public static void OriginalImage()
        {
            _createLogger(AnalysisOperation.OriginalImage);
        }

        public static void AddCustomer()
        {
            _createLogger(AnalysisOperation.AddCustomer);
        }

        public static void Search()
        {
            _createLogger(AnalysisOperation.Search);
        }

        public static void Optimizer()
        {
            _createLogger(AnalysisOperation.Optimizer);
        }



        public static void StripLogin()
        {
            _createLogger(AnalysisOperation.StripLogin);
        }

        public static void StripAdd()
        {

            _createLogger(AnalysisOperation.StripAdd);
        }

        public static void StripEdit()
        {
            _createLogger(AnalysisOperation.StripEdit);
        }

        public static void StripFrame()
        {
            _createLogger(AnalysisOperation.StripFrame);
        }

        public static void StripGrid()
        {
            _createLogger(AnalysisOperation.StripGrid);
        }

        public static void StripMeasure()
        {
            _createLogger(AnalysisOperation.StripMeasure);
        }

        public static void StripCut()
        {
            _createLogger(AnalysisOperation.StripCut);
        }

        public static void StripLength()
        {
            _createLogger(AnalysisOperation.StripLength);
        }

        public static void StripGuides()
        {

            _createLogger(AnalysisOperation.StripGuides);
        }

        public static void StripNote()
        {

            _createLogger(AnalysisOperation.StripNote);
        }

        public static void StripDelete()
        {
            _createLogger(AnalysisOperation.StripDelete);
        }

        public static void StripProfile()
        {
            _createLogger(AnalysisOperation.StripProfile);
        }

        public static void StripAddon()
        {
            _createLogger(AnalysisOperation.StripAddon);
        }

        public static void StripProfileItem()
        {
            _createLogger(AnalysisOperation.StripProfileItem);
        }

        public static void StripCross()
        {

            _createLogger(AnalysisOperation.StripCross);
        }

        public static void StripCenter()
        {

            _createLogger(AnalysisOperation.StripCenter);
        }

        public static void StripMove()
        {

            _createLogger(AnalysisOperation.StripMove);
        }


        public static void StripBack()
        {
            _createLogger(AnalysisOperation.StripBack);

        }

        public static void StripReDo()
        {
            _createLogger(AnalysisOperation.StripReDo);

        }

        public static void StripCalc()
        {
            _createLogger(AnalysisOperation.StripCalc);
        }

        public static void StripOutExcel()
        {
            _createLogger(AnalysisOperation.StripOutExcel);
        }


        public static void StripFlower()
        {
            _createLogger(AnalysisOperation.StripFlower);
        }

        public static void MasterLogin()
        {
            _createLogger(AnalysisOperation.MasterLogin);
        }

        public static void MasterAddPending()
        {
            _createLogger(AnalysisOperation.MasterAddPending);
        }

        public static void MasterBatchPending()
        {
            _createLogger(AnalysisOperation.MasterBatchPending);
        }

        public static void MasterSavePending()
        {
            _createLogger(AnalysisOperation.MasterSavePending);
        }

        public static void MasterAddCust()
        {
            _createLogger(AnalysisOperation.MasterAddCust);
        }

        public static void MasterPrintPending()
        {
            _createLogger(AnalysisOperation.MasterPrintPending);
        }

        public static void MasterAddOrder()
        {
            _createLogger(AnalysisOperation.MasterAddOrder);
        }

        public static void MasterPendingList()
        {
            _createLogger(AnalysisOperation.MasterPendingList);
        }

        public static void MasterPrintOrder()
        {
            _createLogger(AnalysisOperation.MasterPrintOrder);
        }

        public static void MasterOrderOptimize()
        {
            _createLogger(AnalysisOperation.MasterOrderOptimize);
        }

        public static void MasterBatchOrder()
        {

            _createLogger(AnalysisOperation.MasterBatchOrder);
        }


        public static void MasterDelOrder()
        {
            _createLogger(AnalysisOperation.MasterDelOrder);
        }

        public static void MasterDelPending()
        {
            _createLogger(AnalysisOperation.MasterDelPending);
        }

        public static void MasterExcel()
        {
            _createLogger(AnalysisOperation.MasterExcel);
        }

        public static void MasterCheckOrder()
        {
            _createLogger(AnalysisOperation.MasterCheckOrder);
        }

        public static void MasterUnCheckOrder()
        {
            _createLogger(AnalysisOperation.MasterUnCheckOrder);
        }

        public static void MasterOrderList()
        {
            _createLogger(AnalysisOperation.MasterOrderList);
        }

        public static void MasterAddCustWithOrder()
        {
            _createLogger(AnalysisOperation.MasterAddCustWithOrder);
        }

        public static void MasterSaveOrder()
        {
            _createLogger(AnalysisOperation.MasterSaveOrder);
        }

        public static void MasterPendingProcess()
        {
            _createLogger(AnalysisOperation.MasterPendingProcess);
        }

        public static void MasterContractMgmt()
        {
            _createLogger(AnalysisOperation.MasterContractMgmt);
        }

        public static void MasterWindowLibrary()
        {
            _createLogger(AnalysisOperation.MasterWindowLibrary);
        }


        public static void MasterCustomerMgmt()
        {
            _createLogger(AnalysisOperation.MasterCustomerMgmt);
        }

        public static void MasterProductMgmt()
        {
            _createLogger(AnalysisOperation.MasterProductMgmt);
        }

        public static void MaterialPara()
        {
            _createLogger(AnalysisOperation.MaterialPara);
        }
        
        public static void MasterBigData()
        {
            _createLogger(AnalysisOperation.MasterBigData);
        }

        public static void MasterSetting()
        {
            _createLogger(AnalysisOperation.MasterSetting);
        }

        public static void MasterStatistics()
        {
            _createLogger(AnalysisOperation.MasterStatistics);
        }

        public static void MasterProducitionMgmt()
        {
            _createLogger(AnalysisOperation.MasterProducitionMgmt);
        }

        /// <summary>
        /// Passes AnalysisOperation.MasterStore, so this call is recorded under that member's
        /// value.
        /// </summary>
        public static void MasterCCStore()
        {
            _createLogger(AnalysisOperation.MasterStore);
        }

        public static void MasterRemainder()
        {
            _createLogger(AnalysisOperation.MasterRemainder);
        }

        public static void MasterProfileOptim()
        {

            _createLogger(AnalysisOperation.MasterProfileOptim);
        }

        public static void MasterSalesMgmt()
        {
            _createLogger(AnalysisOperation.MasterSalesMgmt);
        }


        /// <summary>
        /// Awaits a GET of the totals endpoint and deserializes the body into an AnalysisResult
        /// wrapping a list, returning only Data. Null comes back when the request fails, the status
        /// is not successful, the body does not parse, the envelope is null or Data itself is null,
        /// so callers cannot tell these cases apart.
        /// </summary>
        public async Task<List<AnalysisData>> GetAnalysisTotal()
        {
            try
            {
                using (var client = MyHttpClient.GetHttpClient(LoggerUrl))
                {

                    var response = await client.GetAsync("api/AnalysisTotal/GetAnalysisTotal");

                    response.EnsureSuccessStatusCode();

                    AnalysisResult<List<AnalysisData>> result = await response.Content.ReadAsAsync<AnalysisResult<List<AnalysisData>>>();

                    // Returns Data as-is without looking at code or message in the envelope.
                    return result == null ? null : result.Data;
                }

            }
            catch (Exception)
            {
            }

            // Reached only after an exception, because the using block returns on every path that
            // completes.
            return null;
        }



    }

    /// <summary>
    /// One entry of the totals list; Key, Name, Value and Note bind from JSON fields of the same
    /// names. Value and AnalysisTime are kept as strings, so no numeric or date parsing happens on
    /// read.
    /// </summary>
    public class AnalysisData
    {
        public string Key { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public string Note { get; set; }


        /// <summary>
        /// Maps the JSON field analysis_time onto this Pascal-case property.
        /// </summary>
        [JsonProperty(PropertyName = "analysis_time")]
        public string AnalysisTime { get; set; }
    }

    /// <summary>
    /// Envelope around the totals response, visible only inside the assembly; GetAnalysisTotal
    /// reads just Data from it.
    /// </summary>
    class AnalysisResult<T>
    {
        public int code { get; set; }

        public string message { get; set; }

        public T Data { get; set; }
    }
}
