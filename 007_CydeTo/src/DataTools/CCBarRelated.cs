/*
 * Extends partial data classes for profiles, glass items, addons, bills of materials, order groups
 * and orders with extra fields. Almost all of these are plain auto-properties with no logic. The
 * one computed member, OrderCodeJoinStr, returns an empty string when the group's Orders list is
 * null. Otherwise it joins every order's code, and a null code becomes an empty entry: codes A1,
 * null and B2 give "A1,,B2".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CydeTo.DataTools
{
    // The fields that a profile bar (CCBar) hands on to the profiles, profile items, addon
    // relations and glass items made from it, and that the Excel export reads from orders, their
    // groups, addons and bills of materials.

    public partial class ProfileData
    {
        public string remaining_limit { get; set; }
        public double BigFaceWidth { get; set; }
    }

    public partial class ProfileItemData
    {
        /// <summary>
        /// Nullable, so an item with no meter weight keeps null. The non-nullable coating_length
        /// below starts at 0 instead.
        /// </summary>
        public double? meter_weight { get; set; }
        public double coating_length { get; set; }
    }

    public partial class AddonProfileRelationData
    {
        public string name { get; set; }
        public string code { get; set; }
        public string VenusId { get; set; }
        /// <summary>
        /// Not nullable, so an unset coating length reads as 0 and cannot be told apart from a real
        /// zero.
        /// </summary>
        public double coating_length { get; set; }
    }

    public partial class GlassItemData
    {
        /// <summary>
        /// cost and meter_weight may be null, so callers must handle a missing value before doing
        /// arithmetic.
        /// </summary>
        public double? cost { get; set; }
        public double? meter_weight { get; set; }
        public double coating_length { get; set; }
    }

    public partial class AddonData
    {
        public double weight { get; set; }
        public AddonDirection direction { get; set; }
        /// <summary>
        /// This is a decimal, while weight above and the costs on the other classes are doubles, so
        /// mixing them in arithmetic needs an explicit conversion.
        /// </summary>
        public decimal sale_price { get; set; }
    }

    public partial class OutitemBomData
    {
        /// <summary>
        /// The angles are kept as text and are not parsed here.
        /// </summary>
        public string P1Angle { get; set; }
        public string P2Angle { get; set; }
        public string cc_code { get; set; }
    }

    public partial class FinanceOrderGroup
    {
        public string order_note { get; set; }
        /// <summary>
        /// area and cost are nullable, so a group without them holds null rather than 0.
        /// </summary>
        public double? area { get; set; }
        public double? cost { get; set; }
        public DateTime? create_time { get; set; }
        public string handler { get; set; }

        /// <summary>
        /// The codes of the group's orders, joined by commas.
        /// </summary>
        public string OrderCodeJoinStr => Orders == null ? "" : string.Join(",", Orders.Select(o => o.order_code));
    }

    public partial class OrderData
    {
        public string customer { get; set; }
        public string AddrStr { get; set; }
        public string product_name { get; set; }
        public string color { get; set; }
        /// <summary>
        /// Width, height, cost and pay_percent are nullable and stay null until set.
        /// </summary>
        public double? width { get; set; }
        public double? height { get; set; }
        public double? cost { get; set; }
        public string customer_note { get; set; }
        public string currentProcessStep { get; set; }
        public double? pay_percent { get; set; }
        public DateTime? due_time { get; set; }
        public string status_label { get; set; }
        public string handler { get; set; }
        /// <summary>
        /// Not nullable, unlike the other sizes above, so an order with no weight reads as 0.
        /// </summary>
        public double weight { get; set; }
        public DateTime? delivery_time { get; set; }
        /// <summary>
        /// Null until assigned; nothing here creates an empty list.
        /// </summary>
        public List<OrderAttrData> OrderAttrs { get; set; }
    }
}
