/*
 * Builds formula-validation log records and uploads batches of them to a remote logging service.
 * VaildFormulaData fills in only the customer, formula and data fields, taking the customer from
 * the shared configuration's company. PutFormulaData sends a list of records to the logger as a
 * JSON PUT and awaits the reply. Any exception raised during the upload is caught and dropped, so
 * the returned task completes without faulting.
 */
using CydeTo.Config;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    public class CCFormulaVaildHelper
    {
        public class CCFormulaValidaLog
        {
            public int id { get; set; }
            public string customer { get; set; }
            public int order_id { get; set;}
            public string order_code { get; set; }
            public string formula { get; set; }
            public string data { get; set; }
            public DateTime createdate { get; set; }
        }
        /// <summary>
        /// Evaluated once when the class is first used, so a later change to the setting takes
        /// effect only in a new process.
        /// </summary>
        static readonly string LoggerUrl = Config.Config.Setting("formulaLogger", "http://logger.example:8089/windowccprofile/");

        public static CCFormulaValidaLog VaildFormulaData(string Formula, string Json)
        {
            CCFormulaValidaLog cc_formula_vaila_data = new CCFormulaValidaLog();
            var config = CydeTo.Config.Config.Instance;
            cc_formula_vaila_data.customer = config.Company;
            cc_formula_vaila_data.formula = Formula;
            cc_formula_vaila_data.data = Json;
            return cc_formula_vaila_data;
        }

        public async static Task PutFormulaData(List<CCFormulaValidaLog> cc_formula_validas)
        {
            try
            {
                using (var client = MyHttpClient.GetHttpClient(LoggerUrl))
                {
                    HttpResponseMessage response = await client.PutAsJsonAsync("api/CCFormulaValid/PutFormulaData", cc_formula_validas);
                    // A non-success status throws here and is absorbed by the catch below, so the
                    // body is read only after a successful reply.
                    response.EnsureSuccessStatusCode();

                    var rest = await response.Content.ReadAsAsync<List<CCFormulaValidaLog>>();
                }
            }
            catch(Exception)
            {
                ;
            }
        }
    }
}
