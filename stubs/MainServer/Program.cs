// Stand-in for the program's main server (the tenant REST API behind MyHttpClient's relative
// "api/..." calls). It serves 127.0.0.1 only and keeps, in memory, collections of JSON records seeded
// from seed.json: each controller of "api/{Controller}/{Action}[/{id}]" is a collection, and the
// action's verb says what happens to it. Usage: MainServer [port] [seed file]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MainServer
{
    public class Program
    {
        private readonly JObject store;

        public Program(JObject seed)
        {
            store = seed;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            var server = new Program(JObject.Parse(File.ReadAllText(seed)));
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("main server on 127.0.0.1:{0}", port);
            while (true)
            {
                server.Serve(listener.GetContext());
            }
        }

        private void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            int status = 200;
            JToken reply;
            lock (store)
            {
                reply = Handle(request.HttpMethod, request.Url.AbsolutePath, request.QueryString, body);
            }
            if (reply == null)
            {
                status = 404;
                reply = new JObject { ["Message"] = "No record found for " + request.Url.PathAndQuery };
            }
            var bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// GET returns a stored view ("Controller/Action" in the seed), one record by id, or the
        /// collection filtered by the query's fields; POST adds (a list adds each), PUT changes the
        /// record with the route's id, DELETE removes it. Null means nothing was found.
        /// </summary>
        public JToken Handle(string method, string path, System.Collections.Specialized.NameValueCollection query, string body)
        {
            var parts = path.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            if (parts.Length < 3 || !parts[0].Equals("api", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            string controller = parts[1], action = parts[2];
            string id = parts.Length > 3 ? parts[3] : query["id"];
            var records = store[controller] as JArray;
            if (records == null)
            {
                store[controller] = records = new JArray();
            }
            var view = store[controller + "/" + action];
            switch (method)
            {
                case "GET":
                    if (view != null)
                    {
                        return view;
                    }
                    if (id != null)
                    {
                        return Find(records, id);
                    }
                    return new JArray(records.Where(r => query.AllKeys.Where(k => k != null).All(k => Matches(r[k], query[k]))));
                case "POST":
                    var posted = string.IsNullOrWhiteSpace(body) ? new JObject() : JToken.Parse(body);
                    if (view != null)
                    {
                        store[controller + "/" + action] = posted;
                        return posted;
                    }
                    if (posted is JArray)
                    {
                        foreach (JObject item in posted)
                        {
                            Add(records, item);
                        }
                        return posted;
                    }
                    return Add(records, (JObject)posted);
                case "PUT":
                    var changes = JObject.Parse(string.IsNullOrWhiteSpace(body) ? "{}" : body);
                    var record = Find(records, id ?? (string)changes["id"]);
                    if (record != null)
                    {
                        record.Merge(changes);
                    }
                    return record;
                case "DELETE":
                    var removed = Find(records, id);
                    removed?.Remove();
                    return removed;
            }
            return null;
        }

        private static bool Matches(JToken field, string value)
        {
            return field != null && string.Equals(field.Type == JTokenType.Boolean ? field.ToString().ToLower() : field.ToString(), value, StringComparison.OrdinalIgnoreCase);
        }

        private static JObject Find(JArray records, string id)
        {
            return records.OfType<JObject>().FirstOrDefault(r => r["id"] != null && r["id"].ToString() == id);
        }

        private static JObject Add(JArray records, JObject item)
        {
            if (item["id"] == null || item["id"].Type == JTokenType.Integer && (int)item["id"] <= 0)
            {
                item["id"] = records.OfType<JObject>().Select(r => r["id"]).Where(v => v != null && v.Type == JTokenType.Integer).Select(v => (int)v).DefaultIfEmpty(0).Max() + 1;
            }
            records.Add(item);
            return item;
        }
    }
}
