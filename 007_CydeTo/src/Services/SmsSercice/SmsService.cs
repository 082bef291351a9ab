/*
 * Sends text messages through the Taobao TOP SMS gateway using one DefaultTopClient, created in
 * the constructor and reused by every send. Each method fills an AlibabaAliqinFcSmsNumSendRequest
 * with a sign name, a JSON parameter string, the recipient and a template code, then executes it
 * synchronously and writes the raw response body to the console. The two SendNewAgencyAccountSms
 * overloads use different templates and return the gateway response. SendPayCallBackMsg sends one
 * request per number in a comma-separated list and returns nothing.
 */
using System;
using System.Collections.Generic;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;

namespace CydeTo.Services.SmsSercice
{
    public class SmsService
    {
        private const string Url = "	https://eco.taobao.com/router/rest";
        private const string AppKey = "YOUR_APP_KEY";
        private const string AppSecret = "YOUR_APP_SECRET";

        /// <summary>
        /// Shared by all sends from this instance; set once in the constructor.
        /// </summary>
        private ITopClient _client;

        public SmsService()
        {
            _client = new DefaultTopClient(Url, AppKey, AppSecret);
        }
        /// <summary>
        /// 发送开通新经销商账户的短信(弃用)
        /// </summary>
        /// <param name="company">经销商名称</param>
        /// <param name="username">经销商账号名</param>
        /// <param name="phone">接收短信的手机号码</param>
        /// <param name="password">经销商密码</param>
        public AlibabaAliqinFcSmsNumSendResponse SendNewAgencyAccountSms(string company,string username, string phone, string password)
        {
            AlibabaAliqinFcSmsNumSendRequest req = new AlibabaAliqinFcSmsNumSendRequest();
            req.Extend = "";
            req.SmsType = "normal";
            req.SmsFreeSignName = "新格尔软件";
            // The JSON keys fill the variables of template SMS_134329200, so they must match that
            // template's placeholders.
            req.SmsParam = Newtonsoft.Json.JsonConvert.SerializeObject(new
            {
                username = username,
                company=company,
                cname="门窗CC",
                phone = phone,
                password = password
            });
            req.RecNum = phone;
            req.SmsTemplateCode = "SMS_134329200";
            AlibabaAliqinFcSmsNumSendResponse rsp = _client.Execute(req);

            // The body is printed and the full response also returned, so callers can inspect the
            // result.
            Console.WriteLine(rsp.Body);
            return rsp;
        }

        /// <summary>
        /// 发送开通新经销商账户的短信
        /// </summary>
        /// <param name="phone">接收短信的手机号码</param>
        public AlibabaAliqinFcSmsNumSendResponse SendNewAgencyAccountSms(string phone)
        {
            AlibabaAliqinFcSmsNumSendRequest req = new AlibabaAliqinFcSmsNumSendRequest();
            req.Extend = "";
            req.SmsType = "normal";
            req.SmsFreeSignName = "新格尔软件";
            // Both values are fixed, so every recipient of this overload gets the same text; only
            // the phone number varies.
            req.SmsParam = Newtonsoft.Json.JsonConvert.SerializeObject(new
            {
                username = "33456",
                cname = "门窗CC"
            });
            req.RecNum = phone;
            req.SmsTemplateCode = "SMS_78250005";
            AlibabaAliqinFcSmsNumSendResponse rsp = _client.Execute(req);

            Console.WriteLine(rsp.Body);
            return rsp;
        }

        /// <summary>
        /// 发送充值成功短信
        /// </summary>
        /// <param name="phone">手机号</param>
        /// <param name="customer">客户名称</param>
        /// <param name="group_code">集团代码</param>
        /// <param name="money">金额</param>
        public void SendPayCallBackMsg(string phone, string customer, string group_code, string money)
        {
            // A null or empty list returns without sending anything.
            if (string.IsNullOrEmpty(phone))
                return;
            // Splits on both the ASCII comma and the full-width comma and drops empty entries,
            // e.g. "a,b，c,," yields three numbers.
            List<string> userPhone = new System.Collections.Generic.List<string>(phone.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries));//手机号  
            foreach (string p in userPhone)
            {
                AlibabaAliqinFcSmsNumSendRequest req = new AlibabaAliqinFcSmsNumSendRequest();
                req.Extend = "";
                req.SmsType = "normal";
                req.SmsFreeSignName = "galbeno";
                // Nulls become "" for customer and group_code and "0" for money, so the template
                // always receives all three keys.
                req.SmsParam = Newtonsoft.Json.JsonConvert.SerializeObject(new
                {
                    customer = customer == null ? "" : customer,
                    group_code = group_code == null ? "" : group_code,
                    money = money == null ? "0" : money
                });
                req.RecNum = p;
                req.SmsTemplateCode = "SMS_151766571";
                // Each number is a separate request; the response is only printed, so a rejected
                // number does not stop the loop.
                AlibabaAliqinFcSmsNumSendResponse rsp = _client.Execute(req);

                Console.WriteLine(rsp.Body);
            }
        }
    }
}
