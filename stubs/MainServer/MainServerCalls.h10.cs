// The main server's calls of the glass editor and the contract screens that the generic REST store
// of Program.Rest doesn't do, each on the stored records: a glass's rules, items and add-ons are held
// in its record and deleted from it by comma lists of ids; a contract is read with its orders, pending
// orders and original images; orders are moved to a review status (logged), locked, made from pending
// orders (in their contract or a new one) and read with their material lists; a moved order's
// status label is its status's description.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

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
            Calls["PUT FinanceOrderGroup/Putfinance_order_group"] = (data, call, id) => Change(Records(data, "FinanceOrderGroup"), (JObject)call.Json, id);
            Calls["POST Orders/Postorder"] = (data, call, id) => OrdersToReview(data, call);
            Calls["GET Orders/GetOrderStatusLog"] = (data, call, id) => new JArray(Records(data, "StatusLog").Where(l => Ids(call.Query["orderIds"]).Contains((string)l["order_id"]) && Matches(l["status"], call.Query["orderstatus"])));
            Calls["PUT orders/PutLockOrder"] = (data, call, id) => Set(Find(Records(data, "Orders"), call.Query["id"]), "lock_order", int.Parse(call.Query["lockorder"]));
            Calls["POST CCOrder/BatchOrder"] = (data, call, id) => BatchOrder(data, call.Json, null);
            Calls["POST CCOrder/BatchOrderWithNewGroup"] = (data, call, id) => BatchOrder(data, call.Json, new JObject());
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
            foreach (var order in orders)
            {
                Add(Records(data, "StatusLog"), new JObject { ["order_id"] = order["id"], ["old_status"] = order["status"], ["status"] = call.Query["orderStatus"], ["UserName"] = Find(Records(data, "User"), call.Query["userId"])?["username"], ["create_time"] = DateTime.Now });
                order["status"] = call.Query["orderStatus"];
                order["status_label"] = StatusLabel(call.Query["orderStatus"]);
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
        /// contract like it; the orders made.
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
                made.Add(order);
            }
            return made;
        }

        /// <summary>
        /// The material lists of the orders of the comma list, one set an order.
        /// </summary>
        private static JToken Mappers(JObject data, string ids)
        {
            return new JArray(Records(data, "Orders").OfType<JObject>().Where(o => Ids(ids).Contains((string)o["id"])).Select(o => new JObject
            {
                ["OrderId"] = o["id"],
                ["Order"] = o,
                ["Customer"] = Find(Records(data, "Customer"), (string)Find(Records(data, "FinanceOrderGroup"), (string)o["finance_group_id"])?["customer_id"]),
                ["OrderAttrs"] = o["OrderAttrs"] ?? new JArray(),
                ["OutitemBomList"] = o["cc_outitem_bom"] ?? new JArray(),
                ["OutitemAddonList"] = o["cc_outitem_addon"] ?? new JArray(),
                ["OutitemGlassList"] = o["cc_outitem_glass"] ?? new JArray(),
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
