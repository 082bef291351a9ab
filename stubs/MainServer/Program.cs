// Stand-in for the servers the program talks to, on 127.0.0.1 only: the main server (the tenant REST
// API behind MyHttpClient's relative "api/..." calls, with its object store under "oss/") on the given
// port, and each outside host of Hosts on the next ports (see OutsideHosts.cs). It keeps, in memory,
// the JSON records seeded from seed.json, one object a host: each controller of the main server's
// "api/{Controller}/{Action}[/{id}]" is a collection, and the action's verb says what happens to it.
// Usage: MainServer [port] [seed file] [id of a process to end with]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MainServer
{
    public partial class Program
    {
        /// <summary>
        /// The hosts served, by port: the first on the given port, each next one on the next port.
        /// </summary>
        public static readonly string[] Hosts = { "mainServer", "ucenter", "ccCenter", "profileCentre", "payGateway", "commonApi", "statsLogger", "formulaLogger", "mallApi", "opApi", "ralmerel", "colorCards", "wechat" };

        private readonly JObject store;

        public Program(JObject seed)
        {
            store = seed;
            foreach (var host in Hosts)
            {
                if (!(store[host] is JObject))
                {
                    store[host] = new JObject();
                }
            }
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            var server = new Program(JObject.Parse(File.ReadAllText(seed)));
            var listener = new HttpListener();
            for (int i = 0; i < Hosts.Length; i++)
            {
                listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port + i));
            }
            listener.Start();
            if (args.Length > 2)
            {
                EndWith(int.Parse(args[2]));
            }
            Console.WriteLine("stand-in servers on 127.0.0.1:{0}-{1}", port, port + Hosts.Length - 1);
            while (true)
            {
                server.Serve(listener.GetContext(), port);
            }
        }

        /// <summary>
        /// Ends the server once the process of that id has ended (a test host that crashed, say), so
        /// that none is left holding the ports.
        /// </summary>
        private static void EndWith(int processId)
        {
            new System.Threading.Thread(() =>
            {
                while (true)
                {
                    System.Threading.Thread.Sleep(500);
                    try
                    {
                        System.Diagnostics.Process.GetProcessById(processId).Dispose();
                    }
                    catch (ArgumentException)
                    {
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(HttpListenerContext context, int port)
        {
            var request = context.Request;
            var input = new MemoryStream();
            request.InputStream.CopyTo(input);
            string host = Hosts[request.Url.Port - port];
            string path = request.Url.AbsolutePath;
            var call = new Call(request.HttpMethod, path, request.QueryString, Encoding.UTF8.GetString(input.ToArray()), request.Headers);
            byte[] bytes = null;
            JToken reply = null;
            lock (store)
            {
                if (host == "mainServer" && path.StartsWith("/oss/"))
                {
                    bytes = StoredFile(path.Substring(5), call.Method, input.ToArray());
                }
                else
                {
                    try
                    {
                        reply = Handle(host, call);
                    }
                    catch (Exception e)
                    {
                        call.Status = 500;
                        reply = new JObject { ["Message"] = e.Message };
                    }
                }
            }
            if (call.Status == 403)
            {
                Console.WriteLine("{0} refused {1} {2}", host, request.HttpMethod, request.Url.PathAndQuery);
            }
            if (bytes == null && reply == null)
            {
                call.Status = 404;
                reply = new JObject { ["Message"] = "No record found for " + request.Url.PathAndQuery };
            }
            if (reply != null)
            {
                bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                context.Response.ContentType = "application/json; charset=utf-8";
            }
            context.Response.StatusCode = call.Status;
            context.Response.Headers.Add(call.ReplyHeaders);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The object store: PUT keeps the body under its path, GET gives it back. The seed holds
        /// files as "oss": { path: base64 }.
        /// </summary>
        private byte[] StoredFile(string name, string method, byte[] body)
        {
            var files = Files(store);
            name = Uri.UnescapeDataString(name);
            if (method == "PUT")
            {
                files[name] = Convert.ToBase64String(body);
                return new byte[0];
            }
            return files[name] == null ? null : Convert.FromBase64String((string)files[name]);
        }

        private static JObject Files(JObject store)
        {
            return store["oss"] as JObject ?? (JObject)(store["oss"] = new JObject());
        }

        /// <summary>
        /// The answer of the host to the call; null means nothing was found.
        /// </summary>
        public JToken Handle(string host, Call call)
        {
            var data = (JObject)store[host];
            switch (host)
            {
                case "mainServer":
                case "formulaLogger":
                    return Rest(data, call);
                case "ucenter":
                    return UserCentre(data, call);
                case "profileCentre":
                    return ProfileCentre(data, call);
                case "commonApi":
                    return CommonApi(data, call);
                case "statsLogger":
                    return StatsLogger(data, call);
                case "mallApi":
                    return Mall(data, call);
                case "opApi":
                    return OpApi(data, call);
                case "ralmerel":
                    return Ralmerel(data, call);
                case "colorCards":
                    return ColorCards(data, call);
                case "wechat":
                    return WeChat(data, call);
            }
            return Refuse(call);
        }

        /// <summary>
        /// A REST store (but for the calls of MainServerCalls.cs): GET returns a stored view ("Controller/Action" in the seed), one record by id,
        /// or the collection filtered by the query's fields; POST adds (a list adds each), PUT changes
        /// the record with the route's id (a list puts each: changes those it holds, adds the others;
        /// a list or null sent replaces the field's), DELETE removes it. Null means nothing was found.
        /// </summary>
        private static JToken Rest(JObject store, Call call)
        {
            string method = call.Method, body = call.Body;
            var parts = call.Parts;
            if (parts.Length < 3 || !parts[0].Equals("api", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            string controller = parts[1], action = parts[2];
            string id = parts.Length > 3 ? parts[3] : call.Query["id"];
            var records = Records(store, controller);
            if (Calls.TryGetValue(method + " " + controller + "/" + action, out var handle))
            {
                return handle(store, call, id);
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
                    return new JArray(Filter(records, call));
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
                    if (call.Json is JArray list)
                    {
                        foreach (JObject item in list)
                        {
                            var held = Find(records, (string)item["id"]);
                            if (held != null)
                            {
                                held.Merge(item, Changes);
                            }
                            else
                            {
                                Add(records, item);
                            }
                        }
                        return list;
                    }
                    var changes = JObject.Parse(string.IsNullOrWhiteSpace(body) ? "{}" : body);
                    var record = Find(records, id ?? (string)changes["id"]);
                    if (record != null)
                    {
                        record.Merge(changes, Changes);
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
            var given = Given(records);
            if (item["id"] == null || item["id"].Type == JTokenType.Integer && (int)item["id"] <= 0)
            {
                item["id"] = Math.Max(given.Value, HighestId(records)) + 1;
            }
            records.Add(item);
            given.Value = Math.Max(given.Value, HighestId(records));
            return item;
        }

        /// <summary>
        /// The highest id the records were given, the seed's at first (taken when they are first read,
        /// before any is deleted), so that an id freed by a delete is not given again.
        /// </summary>
        private static StrongBox<int> Given(JArray records)
        {
            var given = records.Annotation<StrongBox<int>>();
            if (given == null)
            {
                records.AddAnnotation(given = new StrongBox<int>(HighestId(records)));
            }
            return given;
        }

        private static int HighestId(JArray records)
        {
            return records.OfType<JObject>().Select(r => r["id"]).Where(v => v != null && v.Type == JTokenType.Integer).Select(v => (int)v).DefaultIfEmpty(0).Max();
        }
    }
}
