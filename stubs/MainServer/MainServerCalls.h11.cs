// The main server's calls of the design editor whose meaning isn't the generic REST one: an order
// saved whole (its design order, its production order numbered and its status labelled, its lists;
// the contract's money its orders') and read back by order, a window code checked for uniqueness in
// its contract, a template's use counted, and an order's annex photos.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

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
            Calls["POST OrderGroup/CheckCCCode"] = (data, call, id) => Records(data, "Orders").OfType<JObject>().Any(o =>
                Matches(o["cc_code"], call.Query["ccCode"]) && Matches(o["finance_group_id"], call.Query["financeId"]) && !Matches(o["id"], call.Query["orderId"]));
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
            var order = Find(orders, (string)ccOrder["order_id"]) ?? Add(orders, new JObject { ["id"] = 0 });
            ccOrder["order_id"] = order["id"];
            ccOrder["finance_group_id"] = Field(info, "financeGroupId");
            // The design order is the order panel's product at its size, under its window code.
            ccOrder["cc_code"] = Field(info, "cc_code");
            ccOrder["script_id"] = Field(info, "scriptId");
            ccOrder["width"] = Field(info, "width");
            ccOrder["height"] = Field(info, "height");
            double money = mapper["OutitemMoneyList"] is JArray moneys ? moneys.Sum(m => m["money"] == null || m["money"].Type == JTokenType.Null ? 0 : (double)m["money"]) : 0;
            order.Merge(new JObject
            {
                ["cc_code"] = Field(info, "cc_code"),
                ["product_name"] = ccOrder["product_name"],
                ["count"] = Field(info, "count"),
                ["width"] = Field(info, "width"),
                ["height"] = Field(info, "height"),
                ["money"] = money,
                ["money_sum"] = money,
                ["finance_group_id"] = Field(info, "financeGroupId"),
                ["script_id"] = Field(info, "scriptId"),
                ["customer_id"] = Field(info, "customerId"),
                ["cc_order_id"] = ccOrder["id"],
                ["status"] = ccOrder["order_status"],
                ["status_label"] = StatusLabel((string)ccOrder["order_status"]),
                ["order_code"] = order["order_code"] ?? string.Format("DD-{0:000}", (int)order["id"])
            });
            foreach (var list in OrderLists)
            {
                order[list[1]] = mapper[list[0]] as JArray ?? new JArray();
                foreach (var row in order[list[1]].OfType<JObject>())
                {
                    row["order_id"] = order["id"];
                }
            }
            // The contract's money is its orders'.
            Set(Find(Records(data, "FinanceOrderGroup"), (string)order["finance_group_id"]), "money_sum",
                orders.Where(o => Matches(o["finance_group_id"], (string)order["finance_group_id"])).Sum(o => (double?)o["money"] ?? 0));
            var answer = OrderMaterials(data, (string)order["id"]);
            answer["Order"] = order.DeepClone();
            answer["CadOrder"] = ccOrder.DeepClone();
            answer["Order"]["CCOrder"] = ccOrder.DeepClone();
            return answer;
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
