// The main server's calls whose meaning isn't the generic REST one of Program.Rest, each doing its
// work on the stored records: a script's parts, a library template's files and the brands read by
// the query's id, the registered privilege actions (apart from the roles' grants), the
// product-series tree's default, sort, copy and paste calls, the
// report centre's group name and order status (with its log), the registration lookup, the
// profile editor's item delete, save and add on the canvas, an order read with its contract, a series'
// open ways saved, and the lock settings of an open way saved and cloned to other series; and the
// WeChat service's order confirmation.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Reflection;

namespace MainServer
{
    public partial class Program
    {
        private static readonly JsonMergeSettings ReplaceArrays = new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace };

        // A change sent: its lists replace those held, and a field sent as null becomes null.
        private static readonly JsonMergeSettings Changes = new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Merge };

        /// <summary>
        /// The calls by "VERB Controller/Action", each given the host's records, the call and the
        /// route's id; null means nothing was found.
        /// </summary>
        private static readonly Dictionary<string, Func<JObject, Call, string, JToken>> Calls = new Dictionary<string, Func<JObject, Call, string, JToken>>(StringComparer.OrdinalIgnoreCase)
        {
            ["POST CCProfileSolution/PostSetDefaultSolution"] = (data, call, id) => SetDefault(Records(data, "CCProfileSolution"), "product_series_id", id ?? call.Body),
            ["POST CCAddonSolution/PostSetDefaultSolution"] = (data, call, id) => SetDefault(Records(data, "CCAddonSolution"), "series_id", id ?? call.Body),
            ["PUT CCProductType/SortProductType"] = (data, call, id) => Sort(Records(data, "CCProductType"), call.Json),
            ["PUT CCProductSeries/SortProductSeries"] = (data, call, id) => Sort(Records(data, "CCProductSeries"), call.Json),
            ["PUT CCAddonSolution/SortAddonSolution"] = (data, call, id) => Sort(Records(data, "CCAddonSolution"), call.Json),
            ["POST CCProfileSolution/PostCoverSolution"] = (data, call, id) => CoverSolution(data, (JObject)call.Json),
            ["POST CCProfileSolutionItem/PostCopyItemList"] = (data, call, id) => CopyItemList(data, (JObject)call.Json, bool.Parse(call.Query["isSameSeries"] ?? "false")),
            ["POST CCProductSeries/PasteProductSeries"] = (data, call, id) => PasteSeries(data, (int)call.Json["copySeriesId"], (int)call.Json["pasteSeriesId"]),
            ["POST CCProductSeries/PostPasteProductSeries"] = (data, call, id) => new JArray(call.Json.Select(s => Change(Records(data, "CCProductSeries"), (JObject)s)).Where(s => s != null)),
            // A product's script; for no product (id 0) or a script not held, none.
            ["GET Scripts/GetScriptInfoData"] = (data, call, id) => Records(data, "ScriptInfo").FirstOrDefault(s => Matches(s["Script"]?["id"], call.Query["scriptId"])) ?? JValue.CreateNull(),
            ["GET ReportStore/GetRepx"] = (data, call, id) => new JArray(Records(data, "ReportStoreFile").Where(f => Matches(f["store_id"], id)).Select(f => new JObject { ["FileName"] = f["FileName"], ["Content"] = f["Content"] })),
            ["GET Customer/GetcustomerPinPai"] = (data, call, id) => new JArray(Records(data, "CustomerPinPai").Where(b => call.Query["agencyId"] == null || Matches(b["agency_id"], call.Query["agencyId"]))),
            ["GET Role/GetPrivilegeAction"] = (data, call, id) => Records(data, "PrivilegeAction"),
            ["POST Role/PostPrivilegeAction"] = (data, call, id) => new JArray(call.Json.OfType<JObject>().Select(a =>
            {
                a.Remove("ID");
                return Add(Records(data, "PrivilegeAction"), a);
            })),
            ["GET CCReport/SetGroupName"] = (data, call, id) => SetGroupName(data, call),
            ["PUT CCOrder/Putcc_orderbystatus"] = (data, call, id) => OrdersToStatus(data, call),
            ["POST CCOrderConfirmLog/PostCCOrderConfirmLogs"] = (data, call, id) => ConfirmLogs(data, (JArray)call.Json),
            ["GET CCOrder/GetStatusLogByCcOrderId"] = (data, call, id) => new JArray(Records(data, "StatusLog").Where(l => Matches(l["order_id"], call.Query["orderId"]))),
            ["GET Register/GetRegister"] = (data, call, id) => new JArray(Filter(Records(data, "Register"), call).Select(r => new JObject { ["id"] = r["id"], ["company"] = r["company"] })),
            ["GET Register/GetRegisterInfo"] = (data, call, id) => Find(Records(data, "Register"), id),
            ["DELETE CCProfileItem/Deletecc_profile_items"] = (data, call, id) => DeleteProfileItems(data, call.Query["profileItemIds"]),
            ["PUT CCProfile/Putcc_profile"] = (data, call, id) => Change(Records(data, "CCProfile"), NumberParts(Records(data, "CCProfile"), (JObject)call.Json), id),
            ["POST CCProfile/Postcc_profile"] = (data, call, id) => PostProfile(data, call),
            ["GET Orders/GetOrderInfoByid"] = (data, call, id) => OrderWithContract(data, Find(Records(data, "Orders"), id)),
            ["POST CCSashSetting/PostSashSetting"] = (data, call, id) => Replace(Records(data, "CCSashSetting"), r => Matches(r["category_id"], call.Query["seriesId"]), call.Json, c => c["category_id"] = int.Parse(call.Query["seriesId"])),
            ["POST CCLockSolutionSetting/PostLockSolutionSetting"] = (data, call, id) => ReplaceLockSettings(data, call.Query["seriesId"], call.Query["openWay"], call.Json),
            ["POST CCLockSolutionItem/CloneLockSolutionSettingItem"] = (data, call, id) => CloneLockSettings(data, call.Query["ids"], call.Query["openWay"], call.Json),
        };

        private static IEnumerable<JObject> Filter(JArray records, Call call)
        {
            return records.OfType<JObject>().Where(r => call.Query.AllKeys.Where(k => k != null).All(k => Matches(r[k], call.Query[k])));
        }

        /// <summary>
        /// The contract list's calls: the contracts a page at a time, their print history, their marks
        /// and their return to the dealer (logged on their orders); a new contract numbered; an order
        /// entered by hand numbered for its customer (logged); an order's log; an order's mark or
        /// payment changed (logged).
        /// </summary>
        private static void AddContractCalls()
        {
            Calls["POST Orders/GetFOGWithCustomer"] = (data, call, id) => ContractPage(data, call);
            Calls["GET Orders/GetOrderList"] = (data, call, id) => new JArray(Page(Filter(Records(data, "Orders"), call).ToList(), call));
            Calls["PUT Orders/PutAllPrintLogItem"] = (data, call, id) => new JArray(call.Json.Select(g => new JObject { ["id"] = g["id"], ["printLog"] = PrintLogs(data, (string)g["id"]) }));
            Calls["PUT FinanceOrderGroup/SetMarkByIds"] = (data, call, id) => SetEach(Records(data, "FinanceOrderGroup"), call.Query["ids"], "is_marked", call.Json);
            Calls["POST FinanceOrderGroup/PostFinanceBackStatus"] = (data, call, id) =>
            {
                var groups = SetEach(Records(data, "FinanceOrderGroup"), call.Query["Financeids"], "order_status", "not_send");
                foreach (var order in Records(data, "Orders").OfType<JObject>().Where(o => groups.Any(g => Matches(o["finance_group_id"], (string)g["id"]))))
                {
                    LogOrder(data, order, "修改订单|退回经销商|查看详情", null);
                }
                return groups;
            };
            Calls["POST FinanceOrderGroup/Postfinance_order_group"] = (data, call, id) =>
            {
                var group = Add(Records(data, "FinanceOrderGroup"), (JObject)call.Json);
                group["group_code"] = string.Format("HT-{0:000}", (int)group["id"]);
                group["create_time"] = DateTime.Now;
                SumContract(data, (string)group["id"]);
                return group;
            };
            Calls["GET Orders/GetOrderLogsByid"] = (data, call, id) => new JArray(Records(data, "CCOrderLog").Where(l => Matches(l["order_id"], id)));
            Calls["PUT Orders/Putorder"] = (data, call, id) => ChangeOrder(data, (JObject)call.Json, id);
            Calls["POST Orders/PostOrderData"] = (data, call, id) =>
            {
                var order = Add(Records(data, "Orders"), (JObject)call.Json);
                Number(data, order);
                LogOrder(data, order, "新建订单", null);
                return order;
            };
        }

        // The names the screens give the fields of an order that they change.
        private static readonly Dictionary<string, string> OrderFieldNames = new Dictionary<string, string> { ["mark_name"] = "标记", ["money_sum"] = "金额", ["discount"] = "折扣", ["discount_note"] = "折扣说明" };

        /// <summary>
        /// Changes the order (a mark, a payment …) and logs what changed; the order.
        /// </summary>
        private static JToken ChangeOrder(JObject data, JObject changes, string id)
        {
            var order = Find(Records(data, "Orders"), id ?? (string)changes["id"]);
            if (order == null)
            {
                return null;
            }
            var changed = changes.Properties().Where(p => p.Name != "id" && p.Value is JValue && (order[p.Name] ?? "").ToString() != p.Value.ToString())
                .Select(p => Changed(OrderFieldNames.TryGetValue(p.Name, out var name) ? name : p.Name, order[p.Name], p.Value)).ToList();
            order.Merge(changes, Changes);
            // A payment's sum or discount changed: the order's money is its sum after its discount (in
            // tenths, 10 when none), as its price lines make it, and its contract's money its orders'.
            if (changes["money_sum"] != null || changes["discount"] != null)
            {
                order["money"] = ((double?)order["money_sum"] ?? 0) * ((double?)order["discount"] ?? 10) / 10;
                SumContract(data, (string)order["finance_group_id"]);
            }
            if (changed.Count > 0)
            {
                LogOrder(data, order, "修改订单|" + string.Join("，", changed) + "|查看详情", null);
            }
            return order;
        }

        /// <summary>
        /// "field old 改为 new", as the order log tells a change.
        /// </summary>
        private static string Changed(string field, JToken old, JToken now)
        {
            return string.Format("{0} {1}改为 {2}", field, string.IsNullOrEmpty(old?.ToString()) ? "" : old + " ", now);
        }

        /// <summary>
        /// Logs a change of the order as its log is read (Orders/GetOrderLogsByid): the note, who made
        /// it (a user's name) and when, and the order as it stands after it, kept in the object
        /// store under mapper_data_url, so that the log's detail sets it beside the one before.
        /// </summary>
        private static void LogOrder(JObject data, JObject order, string note, string handler)
        {
            var log = Add(Records(data, "CCOrderLog"), new JObject
            {
                ["order_id"] = order["id"],
                ["note"] = note,
                ["create_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["handler"] = handler,
                ["uid"] = Records(data, "User").FirstOrDefault(u => Matches(u["username"], handler))?["id"] ?? 0,
            });
            log["mapper_data_url"] = string.Format("oss/orderlog/{0}.json", log["id"]);
            // The object store is the whole seed's, beside the main server's records.
            Files((JObject)data.Parent.Parent)[((string)log["mapper_data_url"]).Substring(4)] = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(order.ToString()));
        }

        /// <summary>
        /// The page of the request's PageSize and PageIndex headers of the contracts, newest first,
        /// each with its customer and orders; a dealer's own contracts, or those sent to the factory.
        /// </summary>
        private static JToken ContractPage(JObject data, Call call)
        {
            string agency = (string)call.Json["agency"];
            var groups = Records(data, "FinanceOrderGroup").Where(g => agency != "-1" ? Matches(g["customer_id"], agency) : !Matches(g["order_status"], "not_send"))
                .OrderByDescending(g => (DateTime?)g["create_time"]).ToList();
            return new JArray(Page(groups, call).Select(g =>
            {
                var group = (JObject)g.DeepClone();
                group["Customer"] = Find(Records(data, "Customer"), (string)g["customer_id"]);
                group["Orders"] = new JArray(Records(data, "Orders").Where(o => Matches(o["finance_group_id"], (string)g["id"])));
                return group;
            }));
        }

        /// <summary>
        /// The page of the request's PageSize and PageIndex headers; the TotalCount header answers how
        /// many there are.
        /// </summary>
        private static IEnumerable<T> Page<T>(List<T> records, Call call)
        {
            int size = int.Parse(call.Headers["PageSize"] ?? "50"), index = int.Parse(call.Headers["PageIndex"] ?? "0");
            call.ReplyHeaders["TotalCount"] = records.Count.ToString();
            return records.Skip(size * index).Take(size);
        }

        /// <summary>
        /// The print history of a contract: what was printed of its orders and design orders.
        /// </summary>
        private static JArray PrintLogs(JObject data, string groupId)
        {
            var printed = new HashSet<string>(Records(data, "Orders").Where(o => Matches(o["finance_group_id"], groupId)).Select(o => (string)o["id"])
                .Concat(Records(data, "CCOrder").Where(o => Matches(o["finance_group_id"], groupId)).Select(o => "-" + (string)o["id"])));
            return new JArray(Records(data, "PrintLog").Where(l => printed.Contains((string)l["order_id"])).Select(l => new JObject { ["id"] = l["id"], ["report"] = l["report_name"], ["print_time"] = l["print_time"] }));
        }

        /// <summary>
        /// Sets the field of each record of the comma list of ids; the records.
        /// </summary>
        private static JToken SetEach(JArray records, string ids, string field, JToken value)
        {
            return new JArray(Ids(ids).Select(i => Set(Find(records, i), field, value.DeepClone())).Where(r => r != null));
        }

        /// <summary>
        /// Merges the changes into the record of their id (or the given one), arrays and nulls
        /// sent replacing those held; null when no such record is held.
        /// </summary>
        private static JObject Change(JArray records, JObject changes, string id = null)
        {
            var record = Find(records, id ?? (string)changes["id"]);
            record?.Merge(changes, Changes);
            return record;
        }

        /// <summary>
        /// Makes the solution the default of its series: the others of that series are no longer.
        /// </summary>
        private static JToken SetDefault(JArray solutions, string seriesField, string id)
        {
            var solution = Find(solutions, id.Trim());
            if (solution == null)
            {
                return null;
            }
            foreach (var other in solutions.Where(s => Matches(s[seriesField], (string)solution[seriesField])))
            {
                other["is_default"] = false;
            }
            solution["is_default"] = true;
            return solution;
        }

        /// <summary>
        /// Each record of the list of ids takes its place in the list as its Index.
        /// </summary>
        private static JToken Sort(JArray records, JToken ids)
        {
            var sorted = ids.Select(i => Find(records, (string)i)).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                if (sorted[i] != null)
                {
                    sorted[i]["Index"] = i;
                }
            }
            return new JArray(sorted.Where(r => r != null));
        }

        /// <summary>
        /// A copy of the record with a new id, changed by change, added to records.
        /// </summary>
        private static JObject AddCopy(JArray records, JToken record, Action<JObject> change)
        {
            var copy = (JObject)record.DeepClone();
            copy.Remove("id");
            change(copy);
            return Add(records, copy);
        }

        /// <summary>
        /// Adds a solution's items to the item list and to the solution, each pointing at it.
        /// </summary>
        private static List<JObject> AddSolutionItems(JObject data, JObject solution, IEnumerable<JToken> items, Func<JToken, JToken> profileOf)
        {
            var added = items.Select(item => AddCopy(Records(data, "CCProfileSolutionItem"), item, c =>
            {
                c["profile_solution_id"] = solution["id"];
                c.Remove("cc_profile");
                c.Remove("cc_profile_solution");
                var profile = profileOf(item);
                if (profile != null)
                {
                    c["profile_id"] = profile["id"];
                }
            })).ToList();
            solution["cc_profile_solution_item"] = new JArray((solution["cc_profile_solution_item"] as JArray ?? new JArray()).Concat(added.Select(i => i.DeepClone())));
            return added;
        }

        /// <summary>
        /// A new profile solution under the given name and sort, in the series of the solution the
        /// items come from, with copies of those items; the answer holds the series with the new
        /// solution first, and the new items.
        /// </summary>
        private static JToken CoverSolution(JObject data, JObject copy)
        {
            var items = (JArray)copy["ProfileSolutionItemDatas"];
            var source = Find(Records(data, "CCProfileSolution"), (string)items.FirstOrDefault()?["profile_solution_id"]);
            var series = Find(Records(data, "CCProductSeries"), (string)source?["product_series_id"]);
            if (series == null)
            {
                return null;
            }
            var solution = Add(Records(data, "CCProfileSolution"), new JObject
            {
                ["solution_name"] = copy["Name"],
                ["sort"] = copy["Sort"],
                ["is_default"] = false,
                ["product_series_id"] = series["id"],
                ["series_id"] = source["series_id"],
            });
            var added = AddSolutionItems(data, solution, items, i => null);
            var answer = (JObject)series.DeepClone();
            answer["cc_profile_solution"] = new JArray(new[] { solution.DeepClone() }.Concat(Records(data, "CCProfileSolution").Where(s => s != solution && Matches(s["product_series_id"], (string)series["id"]))));
            copy["ProductSeriesData"] = answer;
            copy["ProfileSolutionItemDatas"] = new JArray(added);
            return copy;
        }

        /// <summary>
        /// Copies the profiles of the map's keys into the series, with the relations among them;
        /// the map gives each profile's copy. Returns the copied relations.
        /// </summary>
        private static JArray CopyProfiles(JObject data, Dictionary<string, JObject> copies, JToken seriesId)
        {
            var profiles = Records(data, "CCProfile");
            foreach (var id in copies.Keys.ToList())
            {
                copies[id] = AddCopy(profiles, Find(profiles, id), p =>
                {
                    p["series_id"] = seriesId;
                    NumberParts(profiles, p, true);
                });
            }
            var relations = Records(data, "CCProfileRelation");
            return new JArray(relations.OfType<JObject>().ToList()
                .Where(r => copies.ContainsKey((string)r["profile_id"] ?? "") && copies.ContainsKey((string)r["link_profile_id"] ?? ""))
                .Select(r => AddCopy(relations, r, c =>
                {
                    c["profile_id"] = copies[(string)r["profile_id"]]["id"];
                    c["link_profile_id"] = copies[(string)r["link_profile_id"]]["id"];
                })));
        }

        /// <summary>
        /// Pastes copied items into their (new) solution; from another series their profiles are
        /// copied into the target series first, with the relations among them. The answer holds the
        /// new items with their profiles, and the new relations.
        /// </summary>
        private static JToken CopyItemList(JObject data, JObject copy, bool sameSeries)
        {
            var items = ((JArray)copy["ProfileSolutionItems"]).ToList();
            var solution = Find(Records(data, "CCProfileSolution"), (string)items.FirstOrDefault()?["profile_solution_id"]);
            if (solution == null)
            {
                return null;
            }
            var profiles = Records(data, "CCProfile");
            var copies = items.Select(i => (string)i["profile_id"]).Where(p => Find(profiles, p) != null).Distinct().ToDictionary(p => p, p => Find(profiles, p));
            var relations = sameSeries ? new JArray() : CopyProfiles(data, copies, copy["CopyToSeriesId"]);
            var added = AddSolutionItems(data, solution, items, i => copies.TryGetValue((string)i["profile_id"] ?? "", out var p) ? p : null);
            foreach (var item in added.Where(i => i["profile_id"] != null))
            {
                item["cc_profile"] = Find(profiles, (string)item["profile_id"]);
            }
            copy["ProfileSolutionItems"] = new JArray(added.Select(i => i.DeepClone()));
            copy["ProfileRelations"] = relations;
            foreach (var item in added)
            {
                item.Remove("cc_profile");
            }
            return copy;
        }

        /// <summary>
        /// The paste series takes the copied series' profiles (with their relations), profile
        /// solutions with their items, addon solutions with their items, and the scripts'
        /// solution relations; the answer is the paste series.
        /// </summary>
        private static JToken PasteSeries(JObject data, int copySeriesId, int pasteSeriesId)
        {
            var series = Find(Records(data, "CCProductSeries"), pasteSeriesId.ToString());
            if (series == null || Find(Records(data, "CCProductSeries"), copySeriesId.ToString()) == null)
            {
                return null;
            }
            string from = copySeriesId.ToString();
            var copies = Records(data, "CCProfile").Where(p => Matches(p["series_id"], from)).ToDictionary(p => (string)p["id"], p => (JObject)p);
            CopyProfiles(data, copies, pasteSeriesId);
            var solutionIds = new Dictionary<string, JToken>();
            var addonIds = new Dictionary<string, JToken>();
            var solutions = Records(data, "CCProfileSolution");
            foreach (var source in solutions.Where(s => Matches(s["product_series_id"], from)).ToList())
            {
                var solution = AddCopy(solutions, source, s =>
                {
                    s["product_series_id"] = pasteSeriesId;
                    s["series_id"] = pasteSeriesId;
                    s.Remove("cc_profile_solution_item");
                });
                var items = Records(data, "CCProfileSolutionItem").Where(i => Matches(i["profile_solution_id"], (string)source["id"])).ToList();
                AddSolutionItems(data, solution, items, i => copies.TryGetValue((string)i["profile_id"] ?? "", out var p) ? p : null);
                solutionIds[(string)source["id"]] = solution["id"];
            }
            var addons = Records(data, "CCAddonSolution");
            foreach (var source in addons.Where(s => Matches(s["series_id"], from)).ToList())
            {
                var addon = AddCopy(addons, source, s => s["series_id"] = pasteSeriesId);
                var addonItems = Records(data, "CCAddonSolutionItem");
                foreach (var item in addonItems.Where(i => Matches(i["addon_solution_id"], (string)source["id"])).ToList())
                {
                    AddCopy(addonItems, item, c => c["addon_solution_id"] = addon["id"]);
                }
                addonIds[(string)source["id"]] = addon["id"];
            }
            var scripts = Records(data, "ScriptSolutionRelation");
            foreach (var relation in scripts.Where(r => solutionIds.ContainsKey((string)r["solution_id"] ?? "")).ToList())
            {
                AddCopy(scripts, relation, c =>
                {
                    c["solution_id"] = solutionIds[(string)relation["solution_id"]];
                    c["addon_solution_id"] = addonIds.TryGetValue((string)relation["addon_solution_id"] ?? "", out var addon) ? addon : relation["addon_solution_id"];
                });
            }
            return series;
        }

        private static JToken SetGroupName(JObject data, Call call)
        {
            var report = Find(Records(data, "CCReport"), call.Query["id"]);
            if (report == null)
            {
                return null;
            }
            report["group_name"] = call.Query["groupname"] ?? "";
            return report["group_name"];
        }

        /// <summary>
        /// Moves the orders of the ids to the status type; each move is kept in the status log.
        /// </summary>
        private static JToken OrdersToStatus(JObject data, Call call)
        {
            var query = call.Query;
            var orders = query["ids"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => Find(Records(data, "CCOrder"), i)).Where(o => o != null).ToList();
            var log = Records(data, "StatusLog");
            foreach (var order in orders)
            {
                order["status"] = int.Parse(query["type"]);
                Add(log, new JObject
                {
                    ["order_id"] = order["id"],
                    ["old_status"] = int.Parse(query["oldtype"]),
                    ["status"] = order["status"],
                    ["note"] = query["note"],
                    ["UserName"] = Find(Records(data, "User"), query["userId"])?["username"],
                    ["create_time"] = DateTime.Now,
                });
            }
            return new JArray(orders);
        }

        /// <summary>
        /// Keeps the confirmation logs; the answer is the last log of each design order of their
        /// contracts that has one, earlier or new.
        /// </summary>
        private static JToken ConfirmLogs(JObject data, JArray logs)
        {
            var held = Records(data, "CCOrderConfirmLog");
            var orders = logs.Select(l => Find(Records(data, "CCOrder"), (string)Add(held, (JObject)l)["ccorder_id"])).Where(o => o != null).ToList();
            var groups = new HashSet<string>(orders.Select(o => (string)o["finance_group_id"] ?? (string)Find(Records(data, "Orders"), (string)o["order_id"])?["finance_group_id"]).Where(g => g != null));
            var ids = orders.Concat(Records(data, "CCOrder").Where(o => groups.Contains((string)o["finance_group_id"] ?? ""))).Select(o => (string)o["id"]).Distinct();
            return new JArray(ids.Select(i => held.LastOrDefault(l => Matches(l["ccorder_id"], i))).Where(l => l != null));
        }

        /// <summary>
        /// The order with its design order (the last one made for it) and its contract, the contract
        /// with its design orders.
        /// </summary>
        private static JToken OrderWithContract(JObject data, JObject order)
        {
            if (order == null)
            {
                return null;
            }
            var result = (JObject)order.DeepClone();
            result["CCOrder"] = Records(data, "CCOrder").LastOrDefault(c => Matches(c["order_id"], (string)order["id"]))?.DeepClone() ?? result["CCOrder"];
            result["FinanceOrderGroup"] = GroupWithOrders(data, Find(Records(data, "FinanceOrderGroup"), (string)order["finance_group_id"]));
            return result;
        }

        /// <summary>
        /// Removes the items of the comma list from the profiles that hold them and from the item
        /// list; the answer is the removed items.
        /// </summary>
        private static JToken DeleteProfileItems(JObject data, string ids)
        {
            var removing = new HashSet<string>(ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => i.Trim()));
            var held = Records(data, "CCProfile").Select(p => p["cc_profile_item"]).OfType<JArray>().SelectMany(a => a).Concat(Records(data, "CCProfileItem"));
            var removed = held.Where(i => removing.Contains((string)i["id"] ?? "")).ToList();
            removed.ForEach(i => i.Remove());
            return new JArray(removed);
        }

        /// <summary>
        /// Gives each item, addon and process of the profile that has no id yet (or every one, for
        /// a copy) the next id among those of the held profiles.
        /// </summary>
        private static JObject NumberParts(JArray profiles, JObject profile, bool all = false)
        {
            foreach (var name in new[] { "cc_profile_item", "cc_profile_addon", "cc_profile_processing" })
            {
                int next = profiles.Select(p => p[name]).OfType<JArray>().SelectMany(a => a).Select(i => i["id"]).Where(v => v != null && v.Type == JTokenType.Integer).Select(v => (int)v).DefaultIfEmpty(0).Max();
                foreach (var part in (profile[name] as JArray ?? new JArray()).OfType<JObject>())
                {
                    if (all || part["id"] == null || part["id"].Type != JTokenType.Integer || (int)part["id"] <= 0)
                    {
                        part["id"] = ++next;
                    }
                    if (name != "cc_profile_item")
                    {
                        part["profile_id"] = profile["id"];
                    }
                }
            }
            return profile;
        }

        /// <summary>
        /// Adds the profile; on the canvas (with solutionId) also an item of that solution placed
        /// at X, Y, which is the answer, holding the profile.
        /// </summary>
        private static JToken PostProfile(JObject data, Call call)
        {
            var profiles = Records(data, "CCProfile");
            var profile = Add(profiles, (JObject)call.Json);
            NumberParts(profiles, profile);
            var solution = Find(Records(data, "CCProfileSolution"), call.Query["solutionId"]);
            if (solution == null)
            {
                return call.Query["solutionId"] == null ? profile : null;
            }
            var item = AddSolutionItems(data, solution, new[] { new JObject { ["X"] = double.Parse(call.Query["X"]), ["Y"] = double.Parse(call.Query["Y"]) } }, i => profile).Single();
            var answer = (JObject)item.DeepClone();
            answer["cc_profile"] = profile;
            return answer;
        }

        /// <summary>
        /// The records that held picks out become copies of the given ones, each changed by change; the
        /// answer is what is kept.
        /// </summary>
        private static JToken Replace(JArray records, Func<JToken, bool> held, JToken items, Action<JObject> change)
        {
            foreach (var record in records.Where(held).ToList())
            {
                record.Remove();
            }
            return new JArray(items.Select(item => AddCopy(records, item, change)));
        }

        /// <summary>
        /// The lock settings of a series' open way become the given ones.
        /// </summary>
        private static JToken ReplaceLockSettings(JObject data, string seriesId, string openWay, JToken settings)
        {
            return Replace(Records(data, "CCLockSolutionSetting"), r => Matches(r["series_id"], seriesId) && Matches(r["openway"], openWay), settings, c =>
            {
                c["series_id"] = int.Parse(seriesId);
                c["openway"] = openWay;
            });
        }

        /// <summary>
        /// The lock settings become those of the open way in each series of the comma list, and each
        /// series gets the lock items of the parts they use that it lacks, copied from the settings'
        /// series; the answer is the lock items added.
        /// </summary>
        private static JToken CloneLockSettings(JObject data, string seriesIds, string openWay, JToken settings)
        {
            var items = Records(data, "CCLockSolutionItem");
            var added = new JArray();
            foreach (var seriesId in seriesIds.Split(','))
            {
                ReplaceLockSettings(data, seriesId, openWay, settings);
                var addons = settings.SelectMany(s => new[] { (string)s["default_addon_id"] }.Concat(((string)s["optional_addon_ids"] ?? "").Split(',')))
                    .Where(a => a != "" && !items.Any(i => Matches(i["series_id"], seriesId) && Matches(i["addon_id"], a))).Distinct();
                foreach (var addon in addons)
                {
                    var source = items.FirstOrDefault(i => settings.Any(s => Matches(i["series_id"], (string)s["series_id"])) && Matches(i["addon_id"], addon));
                    if (source != null)
                    {
                        added.Add(AddCopy(items, source, c => c["series_id"] = int.Parse(seriesId)));
                    }
                }
            }
            return added;
        }

        /// <summary>
        /// The WeChat service's order confirmation: a contract's request (its fields signed with the
        /// MD5 of them sorted, as "key=value" joined by "&") is kept as the confirmation message sent
        /// for it and answered with it; a wrong signature is refused. GET lists the messages kept,
        /// filtered by the query's fields.
        /// </summary>
        private static JToken WeChat(JObject data, Call call)
        {
            var messages = Records(data, "confirm-order");
            if (call.Is("GET", "cc/template-message-confirm-order"))
            {
                return new JArray(Filter(messages, call));
            }
            if (!call.Is("POST", "cc/template-message-confirm-order"))
            {
                return null;
            }
            var form = call.Form;
            var fields = form.AllKeys.Where(k => k != "sign").OrderBy(k => k, StringComparer.Ordinal).Select(k => k + "=" + form[k]);
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                var sign = string.Concat(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(string.Join("&", fields))).Select(b => b.ToString("x2")));
                if (sign != form["sign"])
                {
                    call.Status = 400;
                    return new JObject { ["code"] = 40003, ["message"] = "wrong sign" };
                }
            }
            var message = Add(messages, new JObject { ["fog_id"] = int.Parse(form["fog_id"]), ["timestamp"] = form["timestamp"], ["sign"] = form["sign"] });
            return new JObject { ["code"] = 0, ["message"] = "", ["data"] = message };
        }
    }
}

// The main server's calls of the glass editor and the contract screens that the generic REST store
// of Program.Rest doesn't do, each on the stored records: a glass's rules, items and add-ons are held
// in its record and deleted from it by comma lists of ids; a contract is read with its orders, pending
// orders (in the order last saved) and original images; orders are moved to a review status
// (logged), locked, made from pending orders (in their contract or a new one) and read with their
// material lists; a moved order's status label is its status's description.
namespace MainServer
{
    public partial class Program
    {
        static Program()
        {
            AddCostCalls();
            AddOrderCalls();
            AddContractCalls();
            Calls["GET CCGlass/GetValidations"] = (data, call, id) => new JArray(Records(data, "CCGlass").SelectMany(g => g["GlassValidations"] ?? new JArray()).Where(v => call.Query["glassid"] == null || Matches(v["cc_glass_id"], call.Query["glassid"])));
            Calls["PUT CCGlass/Putcc_glass"] = (data, call, id) => Change(Records(data, "CCGlass"), (JObject)call.Json, id);
            Calls["DELETE CCGlass/Deletecc_glass_items"] = (data, call, id) => RemoveHeld(Records(data, "CCGlass"), "cc_glass_items", call.Query["addonIds"]);
            Calls["DELETE CCGlass/Deletecc_glass_addons"] = (data, call, id) => RemoveHeld(Records(data, "CCGlass"), "cc_glass_addons", call.Query["addonIds"]);
            Calls["DELETE CCGlass/Deletecc_glass_validations"] = (data, call, id) => RemoveHeld(Records(data, "CCGlass"), "GlassValidations", call.Query["validationIds"]);
            Calls["GET Orders/GetFogInfoById"] = (data, call, id) => GroupWithOrders(data, Find(Records(data, "FinanceOrderGroup"), id));
            // A contract stored as a screen holds it: its money and area stay its orders'.
            Calls["PUT FinanceOrderGroup/Putfinance_order_group"] = (data, call, id) =>
            {
                var group = Change(Records(data, "FinanceOrderGroup"), (JObject)call.Json, id);
                SumContract(data, (string)group?["id"]);
                return group;
            };
            Calls["POST Orders/Postorder"] = (data, call, id) => OrdersToReview(data, call);
            Calls["GET Orders/GetOrderStatusLog"] = (data, call, id) => new JArray(Records(data, "StatusLog").Where(l => Ids(call.Query["orderIds"]).Contains((string)l["order_id"]) && Matches(l["status"], call.Query["orderstatus"])));
            Calls["PUT orders/PutLockOrder"] = (data, call, id) => Set(Find(Records(data, "Orders"), call.Query["id"]), "lock_order", int.Parse(call.Query["lockorder"]));
            Calls["POST CCOrder/BatchOrder"] = (data, call, id) => BatchOrder(data, call.Json, null);
            Calls["POST CCOrder/BatchOrderWithNewGroup"] = (data, call, id) => BatchOrder(data, call.Json, new JObject());
            Calls["POST CCOrder/PostCcOrderIndex"] = (data, call, id) =>
            {
                var records = Records(data, "CCOrder");
                var held = call.Json.Select(o => Find(records, (string)o["id"])).Where(r => r != null).ToList();
                held.ForEach(r => { r.Remove(); records.Add(r); });
                return new JArray(held);
            };
            Calls["DELETE OrderGroup/DeleteOrders"] = (data, call, id) => new JArray(Records(data, "CCOrder").OfType<JObject>().Where(r => Ids(call.Query["ids"]).Contains((string)r["id"])).ToList().Select(r => { r.Remove(); return r; }));
            Calls["GET Export/GetOutitemBomList"] = (data, call, id) => Mappers(data, call.Query["ids"]);
            Calls["GET Export/GetOutitemAddonList"] = (data, call, id) => Mappers(data, call.Query["ids"]);
            Calls["GET Export/GetOutitemGlassList"] = (data, call, id) => Mappers(data, call.Query["ids"]);
            Calls["GET CCOrder/GetOutitemList"] = (data, call, id) => Mappers(data, call.Query["ids"]);
        }

        private static HashSet<string> Ids(string ids)
        {
            return new HashSet<string>((ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => i.Trim()));
        }

        private static JObject Set(JObject record, string field, JToken value)
        {
            if (record != null)
                record[field] = value;
            return record;
        }

        /// <summary>
        /// The contract with its customer, its orders, its pending orders and its original images.
        /// </summary>
        private static JToken GroupWithOrders(JObject data, JObject group)
        {
            if (group == null)
                return null;
            var result = (JObject)group.DeepClone();
            Func<string, JArray> held = name => new JArray(Records(data, name).Where(r => Matches(r["finance_group_id"], (string)group["id"])));
            result["Customer"] = Find(Records(data, "Customer"), (string)group["customer_id"]);
            result["Orders"] = held("Orders");
            result["CCOrders"] = held("CCOrder");
            result["OriginalImages"] = held("CCOriginalImage");
            return result;
        }

        /// <summary>
        /// Moves the orders of the comma list to the review status, each move logged; the orders.
        /// </summary>
        private static JToken OrdersToReview(JObject data, Call call)
        {
            var ids = Ids(call.Query["orderIds"]);
            var orders = Records(data, "Orders").OfType<JObject>().Where(o => ids.Contains((string)o["id"])).ToList();
            var user = (string)Find(Records(data, "User"), call.Query["userId"])?["username"];
            foreach (var order in orders)
            {
                Add(Records(data, "StatusLog"), new JObject { ["order_id"] = order["id"], ["old_status"] = order["status"], ["status"] = call.Query["orderStatus"], ["UserName"] = user, ["create_time"] = DateTime.Now });
                var old = order["status_label"];
                order["status"] = call.Query["orderStatus"];
                order["status_label"] = StatusLabel(call.Query["orderStatus"]);
                LogOrder(data, order, "修改订单|" + Changed("状态", old, order["status_label"]) + "|查看详情", user);
            }
            return new JArray(orders);
        }

        /// <summary>
        /// The label of an order's status: the description the program gives it.
        /// </summary>
        private static string StatusLabel(string status)
        {
            return Enum.TryParse(status, out CydeTo.DataTools.OrderStatus known)
                ? typeof(CydeTo.DataTools.OrderStatus).GetField(known.ToString()).GetCustomAttribute<DescriptionAttribute>()?.Description ?? known.ToString() : status;
        }

        /// <summary>
        /// Makes an order of each pending order of the list, in its contract or, given one, in a new
        /// contract like it (its money and area its orders'); the orders made.
        /// </summary>
        private static JToken BatchOrder(JObject data, JToken ids, JObject newGroup)
        {
            var made = new JArray();
            foreach (var pending in ids.Select(i => Find(Records(data, "CCOrder"), (string)i)).Where(p => p != null))
            {
                if (newGroup != null && newGroup["id"] == null)
                {
                    var group = Find(Records(data, "FinanceOrderGroup"), (string)pending["finance_group_id"]);
                    newGroup.Merge(group ?? new JObject());
                    newGroup["id"] = null;
                    Add(Records(data, "FinanceOrderGroup"), newGroup);
                }
                var order = Add(Records(data, "Orders"), new JObject { ["name"] = pending["product_name"], ["product_name"] = pending["product_name"], ["order_code"] = pending["order_code"], ["cc_code"] = pending["cc_code"], ["count"] = 1, ["finance_group_id"] = newGroup?["id"] ?? pending["finance_group_id"], ["CCOrder"] = pending.DeepClone() });
                pending["order_id"] = order["id"];
                SumContract(data, (string)order["finance_group_id"]);
                made.Add(order);
            }
            return made;
        }

        /// <summary>
        /// The material lists of the orders of the comma list, one set an order.
        /// </summary>
        private static JToken Mappers(JObject data, string ids)
        {
            return new JArray(OrdersOf(data, ids).Select(o => new JObject
            {
                ["OrderId"] = o["id"],
                ["Order"] = o,
                ["Customer"] = Find(Records(data, "Customer"), (string)Find(Records(data, "FinanceOrderGroup"), (string)o["finance_group_id"])?["customer_id"]),
                ["OrderAttrs"] = o["OrderAttrs"] as JArray ?? new JArray(),
                ["OutitemBomList"] = o["cc_outitem_bom"] as JArray ?? new JArray(),
                ["OutitemAddonList"] = o["cc_outitem_addon"] as JArray ?? new JArray(),
                ["OutitemGlassList"] = o["cc_outitem_glass"] as JArray ?? new JArray(),
            }));
        }

        /// <summary>
        /// Removes the entries of the comma list of ids from the list field of each record; the removed.
        /// </summary>
        private static JToken RemoveHeld(JArray records, string field, string ids)
        {
            var removing = Ids(ids);
            var removed = records.SelectMany(r => r[field] ?? new JArray()).Where(e => removing.Contains((string)e["id"])).ToList();
            removed.ForEach(e => e.Remove());
            return new JArray(removed);
        }
    }
}

// The main server's calls of the order list whose meaning isn't the generic REST one: the cost
// and price lines of an order (or of a design order, asked for by its negated id) replaced by the
// ones sent, the prices with the order's sum and its money after the discount (and its contract's
// money its orders').
namespace MainServer
{
    public partial class Program
    {
        // The order of a positive id, the design order of a negated one.
        private static JObject LinesHolder(JObject data, int orderId)
        {
            return orderId > 0 ? Find(Records(data, "Orders"), orderId.ToString()) : Find(Records(data, "CCOrder"), (-orderId).ToString());
        }

        private static void AddCostCalls()
        {
            Calls["PUT OutitemMoney/PutMoneyCost"] = (data, call, id) =>
            {
                int orderId = int.Parse(id);
                var costs = (JArray)call.Json;
                var holder = LinesHolder(data, orderId);
                if (holder == null)
                {
                    return null;
                }
                holder[orderId > 0 ? "outitem_cost" : "OutitemCosts"] = costs;
                return costs;
            };
            Calls["PUT OutitemMoney/PutMoneyByOrder"] = (data, call, id) =>
            {
                int orderId = int.Parse(id);
                var moneys = (JArray)call.Json;
                var holder = LinesHolder(data, orderId);
                if (holder == null)
                {
                    return null;
                }
                // A new line is numbered after the lines that the orders hold.
                int next = Records(data, "Orders").Select(o => o["outitem_money"]).OfType<JArray>().SelectMany(a => a).Select(m => (int?)m["id"] ?? 0).DefaultIfEmpty(0).Max();
                foreach (var line in moneys.OfType<JObject>().Where(m => ((int?)m["id"] ?? 0) <= 0))
                {
                    line["id"] = ++next;
                }
                holder[orderId > 0 ? "outitem_money" : "OutitemMoneys"] = moneys;
                // The sum of the lines, and the money after the order's discount (in tenths).
                double sum = moneys.Sum(m => (double?)m["money"] ?? 0), discount = double.TryParse(call.Query["discount"], out var d) ? d : 10;
                holder["money_sum"] = sum;
                holder["money"] = sum * discount / 10;
                holder["discount"] = discount;
                holder["discount_note"] = call.Query["discount_note"];
                if (orderId > 0)
                {
                    SumContract(data, (string)holder["finance_group_id"]);
                }
                return moneys;
            };
        }
    }
}

// The main server's calls of the design editor whose meaning isn't the generic REST one: an order
// saved whole (its design order, its production order numbered and its status labelled, its lists;
// the contract's money and area its orders') and read back by order, an order deleted (its
// contract's money and area its remaining orders'), a window code checked for
// uniqueness in its contract, a template's use counted, and an order's annex photos.
namespace MainServer
{
    public partial class Program
    {
        // The lists of an order's mapper and the fields of the order that hold them.
        private static readonly string[][] OrderLists =
        {
            new[] { "OutitemBomList", "cc_outitem_bom" }, new[] { "OutitemGlassList", "cc_outitem_glass" }, new[] { "OutitemAddonList", "cc_outitem_addon" },
            new[] { "OutitemMoneyList", "outitem_money" }, new[] { "OutitemMoneyEndUserList", "outitem_money_enduser" }, new[] { "OutitemCostList", "outitem_cost" },
            new[] { "OutitemTagList", "outitem_tag" }, new[] { "ProcessStepPriceList", "process_step_price" }, new[] { "OrderAttrs", "OrderAttrs" }
        };

        private static void AddOrderCalls()
        {
            Calls["POST OrderGroup/PostFullOrder"] = (data, call, id) => SaveFullOrder(data, (JObject)call.Json);
            Calls["PUT OrderGroup/PutFullOrder"] = (data, call, id) => SaveFullOrder(data, (JObject)call.Json);
            Calls["POST OrderGroup/CheckCCCode"] = (data, call, id) => !string.IsNullOrEmpty(call.Query["ccCode"]) && Records(data, "Orders").OfType<JObject>().Any(o =>
                Matches(o["cc_code"], call.Query["ccCode"]) && Matches(o["finance_group_id"], call.Query["financeId"]) && !Matches(o["id"], call.Query["orderId"]));
            // An order deleted, and its contract's money and area its remaining orders'.
            Calls["DELETE Orders/DeleteOrder"] = (data, call, id) =>
            {
                var order = Find(Records(data, "Orders"), id);
                order?.Remove();
                SumContract(data, (string)order?["finance_group_id"]);
                return order;
            };
            // The order list's rows of the orders of a comma list of ids, posted as a string.
            Calls["POST OrderAttr/GetOrderAttrListByOrderIds"] = (data, call, id) => new JArray(OrdersOf(data, (string)call.Json).SelectMany(o => o["OrderAttrs"] ?? new JArray()));
            Calls["GET OrderAttr/GetOrderAttrListByOrderIds"] = (data, call, id) => new JArray(OrdersOf(data, call.Query["ids"]).Select(o => new JObject { ["id"] = o["id"], ["OrderAttrs"] = o["OrderAttrs"] ?? new JArray() }));
            Calls["POST CCOrder/GetCCOrderListByOrderIds"] = (data, call, id) => new JArray(Records(data, "CCOrder").Where(c => Ids((string)call.Json).Contains((string)c["order_id"] ?? "")));
            Calls["GET CCOutitem/GetOutitemMaterialByOrderId"] = (data, call, id) => OrderMaterials(data, call.Query["order_id"]);
            Calls["PUT CCDesign/PutDesignFrequency"] = (data, call, id) => CountDesignUse(data, id);
            Calls["GET OrderAnnexPhoto/GetOrderAnnexPhotoByOrderId"] = (data, call, id) => new JArray(Records(data, "OrderAnnexPhoto").Where(p => Matches(p["order_id"], call.Query["orderid"])));
            Calls["GET OrderAnnexPhoto/Removeorderannexphoto"] = (data, call, id) =>
            {
                var photo = Find(Records(data, "OrderAnnexPhoto"), id);
                photo?.Remove();
                return photo == null ? null : new JValue("ok");
            };
        }

        private static IEnumerable<JToken> OrdersOf(JObject data, string ids)
        {
            return Records(data, "Orders").Where(o => Ids(ids).Contains((string)o["id"]));
        }

        /// <summary>
        /// Keeps the design order (CCOrder) and its production order (Orders, with the order's lists),
        /// adding them when they are new, in the contract of the order panel; answers both with the lists.
        /// </summary>
        private static JToken SaveFullOrder(JObject data, JObject full)
        {
            var info = (JObject)full["OrderInfo"] ?? new JObject();
            var mapper = (JObject)full["OrderMapper"];
            var ccOrders = Records(data, "CCOrder");
            var orders = Records(data, "Orders");
            var ccOrder = (JObject)mapper["CadOrder"];
            var heldCc = ccOrder["id"] != null && ccOrder["id"].Type == JTokenType.Integer && (int)ccOrder["id"] > 0 ? Find(ccOrders, (string)ccOrder["id"]) : null;
            if (heldCc != null)
            {
                heldCc.Merge(ccOrder, ReplaceArrays);
                ccOrder = heldCc;
            }
            else
            {
                ccOrder = Add(ccOrders, (JObject)ccOrder.DeepClone());
                // A new design order is quoted by the system until a price list is entered by hand.
                if (ccOrder["quote_type"] == null || ccOrder["quote_type"].Type == JTokenType.Null)
                {
                    ccOrder["quote_type"] = 0;
                }
            }
            var order = Find(orders, (string)ccOrder["order_id"]);
            bool made = order == null;
            order = order ?? Add(orders, new JObject { ["id"] = 0 });
            ccOrder["order_id"] = order["id"];
            ccOrder["finance_group_id"] = Field(info, "financeGroupId");
            // The design order is the order panel's product at its size, under its window code, with its attributes.
            ccOrder["cc_code"] = Field(info, "cc_code");
            ccOrder["OrderAttrs"] = mapper["OrderAttrs"] as JArray ?? new JArray();
            ccOrder["script_id"] = Field(info, "scriptId");
            ccOrder["product_name"] = Field(info, "productName");
            ccOrder["customer_id"] = Field(info, "customerId");
            ccOrder["width"] = Field(info, "width");
            ccOrder["height"] = Field(info, "height");
            double money = Total(mapper["OutitemMoneyList"]);
            order.Merge(new JObject
            {
                ["cc_code"] = Field(info, "cc_code"),
                ["name"] = (string)order["name"] ?? (string)ccOrder["product_name"],
                ["product_name"] = ccOrder["product_name"],
                ["area"] = ccOrder["area"],
                ["cost"] = Total(mapper["OutitemCostList"]),
                ["customer_note"] = Field(info, "Note"),
                ["project_addr"] = Field(info, "projectAddr"),
                ["brand_name"] = Field(info, "brand_name"),
                ["brand_id"] = Field(info, "brand_id"),
                ["count"] = Field(info, "count"),
                ["width"] = Field(info, "width"),
                ["height"] = Field(info, "height"),
                ["money"] = money,
                ["money_sum"] = money,
                ["finance_group_id"] = Field(info, "financeGroupId"),
                ["fid"] = Field(info, "financeGroupId"),
                ["script_id"] = Field(info, "scriptId"),
                ["customer_id"] = Field(info, "customerId"),
                ["cc_order_id"] = ccOrder["id"],
                ["status"] = ccOrder["order_status"],
                ["status_label"] = StatusLabel((string)ccOrder["order_status"])
            });
            Number(data, order, ccOrder);
            foreach (var list in OrderLists)
            {
                order[list[1]] = mapper[list[0]] as JArray ?? new JArray();
                foreach (var row in order[list[1]].OfType<JObject>())
                {
                    row["order_id"] = order["id"];
                }
            }
            SumContract(data, (string)order["finance_group_id"]);
            string note = (string)Field(info, "order_log_note");
            LogOrder(data, order, made ? "新建订单" : string.IsNullOrEmpty(note) ? "修改订单" : "修改订单|" + note + "|查看详情", (string)ccOrder["designer"]);
            var answer = OrderMaterials(data, (string)order["id"]);
            answer["Order"] = order.DeepClone();
            answer["CadOrder"] = ccOrder.DeepClone();
            answer["Order"]["CCOrder"] = ccOrder.DeepClone();
            return answer;
        }

        /// <summary>
        /// Makes the contract's money and area its orders'.
        /// </summary>
        private static void SumContract(JObject data, string contractId)
        {
            var contract = Find(Records(data, "FinanceOrderGroup"), contractId);
            var contractOrders = Records(data, "Orders").Where(o => Matches(o["finance_group_id"], contractId)).ToList();
            Set(contract, "money_sum", contractOrders.Sum(o => (double?)o["money"] ?? 0));
            Set(contract, "area", contractOrders.Sum(o => (double?)o["area"] ?? 0));
        }

        /// <summary>
        /// Numbers a new order DD- and its id (an order numbered keeps its number) and names it for its
        /// customer. A new order and its design order are located by the order's code, whose number
        /// (after the "-") the program numbers the next window code from.
        /// </summary>
        private static void Number(JObject data, JObject order, params JObject[] designOrders)
        {
            order["order_code"] = (string)order["order_code"] ?? string.Format("DD-{0:000}", (int)order["id"]);
            order["customer"] = Find(Records(data, "Customer"), (string)order["customer_id"])?["name"];
            foreach (var located in designOrders.Concat(new[] { order }).Where(o => string.IsNullOrEmpty((string)o["location"])))
            {
                located["location"] = order["order_code"];
            }
        }

        /// <summary>
        /// The sum of the money of the lines.
        /// </summary>
        private static double Total(JToken lines)
        {
            return lines is JArray list ? list.Sum(m => m["money"] == null || m["money"].Type == JTokenType.Null ? 0 : (double)m["money"]) : 0;
        }

        /// <summary>
        /// A field of the order panel's data, which is posted by its fields (it is serializable):
        /// the field of the property, or the property itself.
        /// </summary>
        private static JToken Field(JObject info, string name)
        {
            return info["<" + name + ">k__BackingField"] ?? info[name];
        }

        /// <summary>
        /// The lists of the order (a design order's own are asked for by its negated id).
        /// </summary>
        private static JObject OrderMaterials(JObject data, string orderId)
        {
            if (orderId.StartsWith("-"))
            {
                orderId = (string)Find(Records(data, "CCOrder"), orderId.Substring(1))?["order_id"] ?? "0";
            }
            var order = Find(Records(data, "Orders"), orderId);
            var answer = new JObject { ["OrderId"] = order?["id"] ?? 0 };
            foreach (var list in OrderLists)
            {
                answer[list[0]] = order?[list[1]]?.DeepClone() ?? new JArray();
            }
            return answer;
        }

        private static JToken CountDesignUse(JObject data, string id)
        {
            var design = Find(Records(data, "CCDesign"), id);
            if (design != null)
            {
                design["frequency"] = (design["frequency"] == null || design["frequency"].Type != JTokenType.Integer ? 0 : (int)design["frequency"]) + 1;
            }
            return design;
        }
    }
}
