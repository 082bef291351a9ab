/*
 * Reads per-request values from the headers of an incoming HttpRequestMessage, finds the caller's
 * IP address, and checks for a new version against an upgrade file in the site root. The integer
 * and string readers all go through GetHeaderValue, which turns a missing header or any exception
 * into an empty string. The string readers also pass the header through Base64 decoding. The IP
 * lookup tries the web host's context first and the self-host endpoint property second.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Xml;
using CydeTo.Helper;

namespace CydeTo.WebHelper
{
    public static class HttpExtension
    {
        /// <summary>
        /// Key under which the web host stores its context in request.Properties.
        /// </summary>
        private const string HttpContext = "MS_HttpContext";
        /// <summary>
        /// Key under which a self-hosted service stores the remote endpoint in request.Properties.
        /// </summary>
        private const string RemoteEndpointMessage = "System.ServiceModel.Channels.RemoteEndpointMessageProperty";
        /// <summary>
        /// Returns true whenever upgrade/version exists and differs in any way from the given text,
        /// not only when it is higher; for example, file "1.2" and caller "1.3" gives true. A null
        /// or empty version returns false before the file is read.
        /// </summary>
        public static bool CheckIfHasNewVersion(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                return false;
            }

            string rootPath = HostingEnvironment.MapPath("~");

            string fileName = Path.Combine(rootPath, "upgrade.xml");

            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(fileName);

            XmlNode versionNode = doc.SelectSingleNode("upgrade/version");

            return versionNode != null && versionNode.InnerText != version ;
        }

        public static int GetUserId(this HttpRequestMessage req)
        {
            var userinfo = GetHeaderValue(req, "UserInfo");

            int result;
            // On a parse failure TryParse sets result to 0, so an absent or non-numeric header
            // yields 0 on either branch.
            if (!int.TryParse(userinfo, out result))
            {
                return result;
            }

            return result;
        }

        public static int GetRegisterId(this HttpRequestMessage req)
        {
            string id = GetHeaderValue(req, "RegisterId");

            int result;
            if (!int.TryParse(id, out result))
            {
                return result;
            }

            return result;
        }

        public static int GetDomainId(this HttpRequestMessage req)
        {
            string domainId = GetHeaderValue(req, "DomainId");

            int result;
            if (!int.TryParse(domainId, out result))
            {
                return result;
            }

            return result;
        }

        public static string GetUserName(this HttpRequestMessage req)
        {
            return GetHeaderValue(req, "UserName", true);
        }

        public static string GetMachineName(this HttpRequestMessage req)
        {
            return GetHeaderValue(req, "MachineName", true);
        }

        public static string GetCompany(this HttpRequestMessage req)
        {
            return GetHeaderValue(req, "Company", true);
        }


        /// <summary>
        /// When a header appears more than once, only its first value is used.
        /// </summary>
        private static string GetHeaderValue(HttpRequestMessage req, string key, bool withBase64=false)
        {
            try
            {
                var headers = req.Headers;

                if (headers.Contains(key))
                {
                    var result = headers.GetValues(key).ToList();
                    if (result.Count == 0)
                    {
                        return "";
                    }
                    else
                    {
                        // Only the string readers set withBase64; the integer readers parse the
                        // raw header text.
                        return withBase64 ? Base64.DecodeBase64ToString(Encoding.UTF8, result[0]) : result[0];
                    }
                }

                return "";

            }
            catch (Exception ex)
            {
                return "";
            }
        }


        /// <summary>
        /// 获取客户端IP
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static string GetClientIpAddress(this HttpRequestMessage request)
        {
            try
            {
                
          
            // The values are read through dynamic, so the host types need no compile-time
            // reference; the first property present wins.
            if (request.Properties.ContainsKey(HttpContext))
            {
                dynamic ctx = request.Properties[HttpContext];
                if (ctx != null)
                {
                    return ctx.Request.UserHostAddress;
                }
            }

            if (request.Properties.ContainsKey(RemoteEndpointMessage))
            {
                dynamic remoteEndpoint = request.Properties[RemoteEndpointMessage];
                if (remoteEndpoint != null)
                {
                    return remoteEndpoint.Address;
                }
            }


            // Reached when neither host property is present, so no address is known.
            return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


      

           
    }
}
