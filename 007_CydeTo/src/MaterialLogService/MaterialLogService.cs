/*
 * Records user actions as log entries on a remote open-center service, and reads back the ids of
 * logged actions. Each log model is filled from the request's identity and client details; the
 * logged object is serialized to JSON and uploaded to object storage, and the returned URL goes
 * into the model. AddLog posts on a background task and discards every error, InitLog posts on the
 * caller's thread and prints errors, and GetActionLogIds prints and rethrows them. All three do
 * nothing when the request's register id is not positive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CydeTo.Extensions;
using CydeTo.Extensions.OssApi;
using CydeTo.MaterialLogService.Entities;
using CydeTo.Model;
using CydeTo.Services.CcCenterService.DTO;
using CydeTo.WebHelper;
using Newtonsoft.Json;
using Entities.Models;


namespace CydeTo.MaterialLogService
{
    public static class MaterialLogService
    {
        /// <summary>
        /// Read once when the class is first used and shared by every call below as the base
        /// address for the relative API paths.
        /// </summary>
        private static readonly string CcOpenCenterUrl = Config.Config.Setting("openCenter", "http://opencenter.example:8001/");

        public static void AddLog
            (this HttpRequestMessage req, int objectId, string objectName, string extraWords, ActionGroupEnum actionGroup, string actionKey, string actionName, string comment, object data, string objectDir = "")
        {
            // The task is started but not returned or awaited, so the caller continues at once and
            // cannot see whether the log was written.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    using (var client = MyHttpClient.GetHttpClient(CcOpenCenterUrl))
                    {
                        client.Timeout = TimeSpan.FromSeconds(10); //创建日志记录新增10s超时
                        // A null data throws here, before the model is built, and the empty catch
                        // below then drops the log without a trace.
                        var tp = data.GetType();
                        var registerId = req.GetRegisterId();
                        if (registerId <= 0)
                        {
                            return;
                        }
                        // dataType names the immediate base class unless that is object: a class
                        // Foo deriving from Bar gives "Bar", one deriving straight from object
                        // gives "Foo", and an int gives "ValueType". Building the model uploads
                        // the data first, so the upload happens even if the post later fails.
                        var model = new ActionLogBasicInfo()
                        {
                            registerId = registerId,
                            domainId = req.GetDomainId(),
                            factoryName = req.GetCompany(),
                            actorIpAddress = req.GetClientIpAddress(),
                            actionTime = DateTime.Now,
                            actorId = req.GetUserId(),
                            actorName = req.GetUserName(),
                            actorComputerName = req.GetMachineName(),
                            actionGroup = actionGroup.GetDescription(),
                            objectId = objectId,
                            objectName = objectName,
                            objectDir = objectDir,
                            extraWords = extraWords,
                            dataUrl = UploadDataToOss(data, actionKey),
                            action = actionKey,
                            actionName = actionName,
                            comment = comment,
                            dataType = tp.BaseType == null || tp.BaseType.Name == "Object" ? tp.Name : tp.BaseType.Name
                        };
                        var respTask = client.PostAsJsonAsync<ActionLogBasicInfo>("api/services/app/Action/Create", model);
                        // Blocking on Result keeps the client alive until the response arrives; a
                        // non-success status throws and is swallowed like any other failure.
                        respTask.Result.EnsureSuccessStatusCode();
                    }
                }
                catch (Exception)
                {
                }
            });
            
        }

        /// <summary>
        /// Returns null, not an empty list, both when the register id is not positive and when the
        /// response has no result, so callers must check for null.
        /// </summary>
        public static List<int> GetActionLogIds(this HttpRequestMessage req, ActionGroupEnum actionGroup)
        {
            try
            {
                var registerId = req.GetRegisterId();
                if (registerId <= 0)
                {
                    return null;
                }
                using (var client = MyHttpClient.GetHttpClient(CcOpenCenterUrl))
                {
                    client.Timeout = TimeSpan.FromMinutes(1);
                    // The group is sent as its description text, the same value AddLog and InitLog
                    // store, so queries match what was logged.
                    var url = $"api/services/app/Action/GetActionLogIds?ActionGroup={actionGroup.GetDescription()}&RegisterId={registerId}";
                    var resp = client.GetAsync(url).Result;
                    resp.EnsureSuccessStatusCode();
                    // The ids sit in the result field of the service's response envelope.
                    var resultData = resp.Content.ReadAsAsync<ABPAjaxResponseBase<List<int>>>().Result;
                    if (resultData != null && resultData.result != null)
                    {
                        return resultData.result;    
                    }
                    return null;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                // Unlike the two logging methods, failures here reach the caller after being
                // printed.
                throw e;
            }
        }

        /// <summary>
        /// 初始化新建物料记录
        /// </summary>
        public static void InitLog
            (this HttpRequestMessage req, int objectId, string objectName, string extraWords, ActionGroupEnum actionGroup, string actionKey, string actionName, string comment, object data, string objectDir = "")
        {
            // Same model as AddLog, but posted to the InitAction endpoint on the caller's thread,
            // which may block for up to the 10 second timeout.
            try
            {
                var registerId = req.GetRegisterId();
                if (registerId <= 0)
                {
                    return;
                }
                using (var client = MyHttpClient.GetHttpClient(CcOpenCenterUrl))
                {
                    client.Timeout = TimeSpan.FromSeconds(10); //创建日志记录新增10s超时
                    var tp = data.GetType();
                    var model = new ActionLogBasicInfo()
                    {
                        registerId = registerId,
                        domainId = req.GetDomainId(), 
                        factoryName = req.GetCompany(),
                        actorIpAddress = req.GetClientIpAddress(),
                        actionTime = DateTime.Now,
                        actorId = req.GetUserId(),
                        actorName = req.GetUserName(),
                        actorComputerName = req.GetMachineName(),
                        actionGroup = actionGroup.GetDescription(),
                        objectId = objectId,
                        objectName = objectName,
                        objectDir = objectDir,
                        extraWords = extraWords,
                        dataUrl = UploadDataToOss(data, actionKey),
                        action = actionKey,
                        actionName = actionName,
                        comment = comment,
                        dataType = tp.BaseType == null || tp.BaseType.Name == "Object" ? tp.Name : tp.BaseType.Name
                    };

                    var respTask = client.PostAsJsonAsync<ActionLogBasicInfo>("api/services/app/Action/InitAction", model);
                    respTask.Result.EnsureSuccessStatusCode();
                }
            }
            catch (Exception ex)
            {
                // Errors, including a null data, are only printed, so the caller cannot tell that
                // the record was not created.
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Returns an empty string for null input, otherwise whatever URL the storage upload
        /// returns; the prefix is the action key.
        /// </summary>
        public static string UploadDataToOss(object value, string prefix)
        {
            if (value == null)
            {
                return "";
            }

            // Ignoring reference loops skips properties that lead back to an object already being
            // written, so cyclic entity graphs serialize instead of throwing.
            var json = JsonConvert.SerializeObject(value, Formatting.None, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
             
            // The "N" format gives 32 hex digits with no hyphens, so each upload gets its own file
            // name even for the same action key.
            var fileName = $"{prefix}_{Guid.NewGuid().ToString("N")}.json";
            var url = Oss.UploadFile(fileName, new MemoryStream(Encoding.UTF8.GetBytes(json)), OssDirection.material_log_data,false);
            return url;
        }
    }
}
