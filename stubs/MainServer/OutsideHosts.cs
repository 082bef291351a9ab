// Stand-ins for the outside hosts the program calls besides its main server, each on its own port
// (see Program.Hosts), each answering from its part of the seed: the user centre (password sign-in),
// the licence and payment servers (the CC centre, the profile centre's expiry and payment calls,
// the pay gateway, the common API's payment order numbers and function list: they refuse every
// call), the profile centre's login backgrounds, the common API's announcements, the statistics and
// formula logs, the material mall, the op-api agency accounts, the register lookup (GraphQL) and
// the colour cards.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json.Linq;

namespace MainServer
{
    /// <summary>
    /// One request: its verb, its path's parts, query, body, headers and bearer token; Status and
    /// ReplyHeaders are the answer's.
    /// </summary>
    public class Call
    {
        public Call(string method, string path, NameValueCollection query, string body, NameValueCollection headers)
        {
            Method = method;
            Parts = path.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            Query = query;
            Body = body;
            Headers = headers;
            string authorization = headers["Authorization"];
            Token = authorization != null && authorization.StartsWith("Bearer ") ? authorization.Substring(7) : null;
        }

        public string Method { get; }
        public string[] Parts { get; }
        public NameValueCollection Query { get; }
        public string Body { get; }
        public string Token { get; }
        public NameValueCollection Headers { get; }
        public int Status { get; set; } = 200;
        public NameValueCollection ReplyHeaders { get; } = new NameValueCollection();

        public NameValueCollection Form => HttpUtility.ParseQueryString(Body);

        public JToken Json => string.IsNullOrWhiteSpace(Body) ? new JObject() : JToken.Parse(Body);

        /// <summary>
        /// The verb is method and the path after "api/" is route.
        /// </summary>
        public bool Is(string method, string route)
        {
            return Method == method && string.Join("/", Parts.Skip(1)).Equals(route, StringComparison.OrdinalIgnoreCase);
        }
    }

    public partial class Program
    {
        private static JArray Records(JObject data, string name)
        {
            var records = data[name] as JArray ?? (JArray)(data[name] = new JArray());
            Given(records);
            return records;
        }

        private static bool Current(JToken record, string start, string end)
        {
            var now = DateTime.Now;
            return (DateTime)record[start] <= now && now <= (DateTime)record[end];
        }

        /// <summary>
        /// A licence server's answer: every call is refused.
        /// </summary>
        private static JToken Refuse(Call call)
        {
            call.Status = 403;
            const string message = "refused: no licence is granted here";
            return new JObject { ["success"] = false, ["IsSuccess"] = false, ["unAuthorizedRequest"] = true, ["message"] = message, ["error"] = new JObject { ["message"] = message } };
        }

        /// <summary>
        /// The user centre: a password grant for a user of "users" (by phone or name) gives a token.
        /// </summary>
        private static JToken UserCentre(JObject data, Call call)
        {
            if (!call.Is("POST", "oauth/accessToken"))
            {
                return null;
            }
            var form = call.Form;
            var user = Records(data, "users").FirstOrDefault(u => ((string)u["phone"] == form["username"] || (string)u["username"] == form["username"]) && (string)u["password"] == form["password"]);
            if (form["grant_type"] != "password" || user == null)
            {
                return new JObject { ["code"] = 40001, ["message"] = "wrong user name or password" };
            }
            var token = new JObject { ["access_token"] = Guid.NewGuid().ToString("N"), ["token_type"] = "bearer", ["expires_in"] = 7200, ["refresh_token"] = Guid.NewGuid().ToString("N") };
            return new JObject { ["code"] = 0, ["data"] = token };
        }

        /// <summary>
        /// The profile centre keeps the login backgrounds ("CCSkin"); its expiry and payment calls
        /// are a licence server's and are refused.
        /// </summary>
        private static JToken ProfileCentre(JObject data, Call call)
        {
            if (call.Parts.Length < 3 || call.Parts[1] != "CCSkin")
            {
                return Refuse(call);
            }
            var skins = Records(data, "CCSkin");
            string arg = call.Parts.Length > 3 ? call.Parts[3] : null;
            JToken skin;
            switch (call.Parts[2])
            {
                case "getSkins":
                    return Model(skins);
                case "getLoginBG":
                    return Model(skins.LastOrDefault(s => (string)s["type"] == arg && Current(s, "start_date", "end_date")));
                case "postLoginBG":
                    var posted = (JObject)call.Json;
                    var held = Find(skins, (string)posted["id"]);
                    held?.Merge(posted);
                    return Model(held ?? Add(skins, posted));
                case "removeLoginBg":
                    skin = Find(skins, arg);
                    skin?.Remove();
                    return Model(skin);
            }
            return null;
        }

        private static JToken Model(JToken data)
        {
            return new JObject { ["IsSuccess"] = data != null, ["data"] = data, ["message"] = data == null ? "not found" : "" };
        }

        /// <summary>
        /// The common API: the announcements of a type that are shown now; its payment order numbers
        /// and the product's function list are billing and licence, and refused.
        /// </summary>
        private static JToken CommonApi(JObject data, Call call)
        {
            if (call.Parts.Length > 1 && (call.Parts[1] == "Payment" || call.Parts[1] == "CCFunction"))
            {
                return Refuse(call);
            }
            if (!call.Is("GET", "Announcement/GetValidAll"))
            {
                return null;
            }
            var valid = Records(data, "Announcement").Where(a => Matches(a["type"], call.Query["type"]) && Current(a, "startTime", "endTime"));
            return new JObject { ["Code"] = 0, ["message"] = "", ["data"] = new JArray(valid) };
        }

        /// <summary>
        /// The statistics log: records are posted to "analysis"; the totals count them by action,
        /// named from "tags".
        /// </summary>
        private static JToken StatsLogger(JObject data, Call call)
        {
            if (!call.Is("GET", "AnalysisTotal/GetAnalysisTotal"))
            {
                return Rest(data, call);
            }
            var tags = Records(data, "tags");
            var totals = Records(data, "analysis").GroupBy(r => (string)r["tag_key"] ?? (string)r["tag_id"]).Select(g =>
            {
                var tag = tags.FirstOrDefault(t => (string)t["key"] == g.Key || (string)t["id"] == g.Key);
                return new JObject { ["Key"] = g.Key, ["Name"] = tag?["name"], ["Value"] = g.Count().ToString(), ["analysis_time"] = DateTime.Now.ToString("yyyy-MM-dd") };
            });
            return new JObject { ["code"] = 0, ["message"] = "", ["Data"] = new JArray(totals) };
        }

        /// <summary>
        /// The material mall: products (with the users that have them in "uids"), brands by page,
        /// ads and suppliers by user.
        /// </summary>
        private static JToken Mall(JObject data, Call call)
        {
            var products = Records(data, "products");
            if (call.Is("POST", "product/have"))
            {
                var req = call.Json;
                var have = products.Where(p => Matches(p["type"], (string)req["type"])
                    && (req["category"] == null || Matches(p["category"], (string)req["category"]))
                    && (req["uID"] == null || p["uids"] != null && p["uids"].Any(u => Matches(u, (string)req["uID"]))));
                return new JObject { ["data"] = new JArray(have) };
            }
            if (call.Is("POST", "product/use"))
            {
                var req = call.Json;
                var product = Find(products, (string)req["productId"]);
                if (product == null)
                {
                    return null;
                }
                product["use_count"] = ((int?)product["use_count"] ?? 0) + 1;
                Records(data, "uses").Add(req);
                return new JObject { ["data"] = product };
            }
            if (call.Is("GET", "brands"))
            {
                int page = int.Parse(call.Query["page"] ?? "1"), size = int.Parse(call.Query["per_page"] ?? "15");
                return new JObject { ["data"] = new JArray(Records(data, "brands").Skip((page - 1) * size).Take(size)) };
            }
            string uid = call.Query["uid"];
            if (call.Is("GET", "ads/fs/cc"))
            {
                return new JObject { ["data"] = Records(data, "ads").LastOrDefault(a => a["uid"] == null || Matches(a["uid"], uid)) };
            }
            if (call.Is("GET", "external/mySupplier"))
            {
                return new JObject { ["data"] = new JArray(Records(data, "suppliers").Where(s => Matches(s["uid"], uid))) };
            }
            return null;
        }

        /// <summary>
        /// The op-api: an account signs in for a token, which every other call needs; accounts are
        /// registered, and their bindings to dealers (agency registers) listed, changed and removed.
        /// </summary>
        private static JToken OpApi(JObject data, Call call)
        {
            var accounts = Records(data, "accounts");
            var tokens = Records(data, "tokens");
            if (call.Is("POST", "login"))
            {
                var form = call.Form;
                var account = accounts.FirstOrDefault(a => (string)a["phone"] == form["phone"] && (string)a["password"] == form["password"]);
                if (account == null)
                {
                    return new JObject { ["code"] = 1, ["message"] = "wrong phone or password" };
                }
                var token = Guid.NewGuid().ToString("N");
                tokens.Add(token);
                return new JObject { ["code"] = 0, ["data"] = new JObject { ["token"] = token } };
            }
            if (!tokens.Any(t => (string)t == call.Token))
            {
                call.Status = 401;
                return new JObject { ["code"] = 1, ["message"] = "not signed in" };
            }
            var registers = Records(data, "account-agency-registers");
            string id = call.Parts.Length > 2 ? call.Parts[2] : null;
            switch (call.Method + " " + call.Parts[1])
            {
                case "POST accounts":
                    var form = call.Form;
                    if (accounts.Any(a => (string)a["phone"] == form["phone"]))
                    {
                        return new JObject { ["code"] = 1, ["message"] = "the phone is registered already" };
                    }
                    var created = new JObject { ["created_at"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
                    foreach (string key in form)
                    {
                        created[key] = form[key];
                    }
                    return new JObject { ["code"] = 0, ["data"] = Add(accounts, created) };
                case "GET account-agency-registers":
                    var list = registers.Where(r => Matches(r["register_id"], call.Query["register_id"])).Select(r =>
                    {
                        var item = (JObject)r.DeepClone();
                        item["account"] = Find(accounts, (string)r["account_id"]);
                        return item;
                    });
                    return new JObject { ["code"] = 0, ["data"] = new JArray(list) };
                case "PATCH account-agency-registers":
                    var register = Find(registers, id);
                    register?.Merge(call.Json);
                    return register == null ? new JObject { ["code"] = 1, ["message"] = "no such register" } : new JObject { ["code"] = 0, ["data"] = register };
                case "DELETE account-agency-registers":
                    var removed = Find(registers, id);
                    if (removed == null || !Matches(removed["register_id"], call.Form["register_id"]))
                    {
                        return new JObject { ["code"] = 1, ["message"] = "no such register" };
                    }
                    removed.Remove();
                    return new JObject { ["code"] = 0, ["data"] = null };
            }
            return null;
        }

        /// <summary>
        /// The register lookup: a GraphQL query "register(field:value,...) { columns }" gives the
        /// register with those fields, with the columns asked for.
        /// </summary>
        private static JToken Ralmerel(JObject data, Call call)
        {
            var query = call.Method == "POST" && call.Parts[0] == "graphql" ? Regex.Match((string)call.Json["query"] ?? "", @"register\(([^)]*)\)\s*\{([^}]*)\}") : Match.Empty;
            if (!query.Success)
            {
                return new JObject { ["code"] = 1, ["message"] = "unknown query" };
            }
            var args = query.Groups[1].Value.Split(',').Select(a => a.Split(':')).ToArray();
            var register = Records(data, "register").FirstOrDefault(r => args.All(a => Matches(r[a[0].Trim()], a[1].Trim().Trim('"'))));
            JObject found = null;
            if (register != null)
            {
                found = new JObject();
                foreach (var column in query.Groups[2].Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    found[column] = register[column];
                }
            }
            return new JObject { ["code"] = 0, ["message"] = "", ["data"] = new JObject { ["register"] = found } };
        }

        /// <summary>
        /// The colour cards of a user centre id and card kind, by page.
        /// </summary>
        private static JToken ColorCards(JObject data, Call call)
        {
            if (!call.Is("GET", "public/getMyColorCards"))
            {
                return null;
            }
            var cards = Records(data, "colorCards").Where(c => Matches(c["ucenter_id"], call.Query["ucenter_id"]) && Matches(c["cid"], call.Query["cid"])).ToList();
            int page = int.Parse(call.Query["page"] ?? "1"), size = (int?)data["pageSize"] ?? 10;
            var pageData = new JObject
            {
                ["totalPage"] = (cards.Count + size - 1) / size,
                ["page"] = page,
                ["pageSize"] = size,
                ["count"] = cards.Count,
                ["data"] = new JArray(cards.Skip((page - 1) * size).Take(size)),
            };
            return new JObject { ["code"] = 0, ["message"] = "", ["data"] = pageData };
        }
    }
}
