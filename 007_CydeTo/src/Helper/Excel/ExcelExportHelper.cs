/*
 * Turns lists of domain records into flat row objects for spreadsheet export. The records covered
 * are BOM items, glass, add-ons, optimizer result rows, finance order groups, bars, orders and
 * warehouse records. Each static method walks its input once with ForEach, fills a new row object
 * from each item, and returns a new list. The methods share no state and need no call order. Many
 * of them replace null text with an empty string and null numbers with zero, and the code columns
 * that the source records do not supply are left as empty strings.
 */
namespace CydeTo.Helper.Excel
{
    using CydeTo.DataTools;
    using CydeTo.Extensions;
    using DevExpress.XtraPrinting.Native;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class ExcelExportHelper
    {
        /// <summary>
        /// Only the name filter can drop input, and the kept rows keep their input order. Besides
        /// the plain copies, the angles come from P1Angle and P2Angle, Location from processing and
        /// AB from color.
        /// </summary>
        public static List<BomExcelData> OutitemBom2ExcelData(List<OutitemBomData> boms)
        {
            var excels = new List<BomExcelData>();

            // The test is plain equality with "?", so entries whose name is null or empty still
            // pass and are exported.
            boms.Where(o => o.name != "?").ForEach(bom =>
            {
                BomExcelData excel = new BomExcelData()
                {
                    Code = bom.code,
                    Name = bom.name,
                    Count = bom.count,
                    Length = bom.length,
                    Angle1 = bom.P1Angle,
                    Angle2 = bom.P2Angle,
                    OrderCode = "",
                    FOGCode = "",
                    Location = bom.processing,
                    CCCode = bom.cc_code,
                    AB = bom.color
                };
                excels.Add(excel);
            });

            return excels;
        }

        /// <summary>
        /// Emits exactly one row per glass item, in input order. The exported name is name and spec
        /// joined with no separator.
        /// </summary>
        public static List<GlassExcelData> OutitemGlass2ExcelData(List<OutitemGlassData> glasses)
        {
            var excels = new List<GlassExcelData>();
            glasses.ForEach(glass =>
            {
                GlassExcelData excel = new GlassExcelData()
                {
                    Location = glass.location,
                    Area = (glass.width * glass.height) * 1.0E-06,
                    Name = glass.name + glass.spec,
                    Width = glass.width,
                    Height = glass.height,
                    Count = glass.count,
                    Note = glass.note,
                    OrderCode = "",
                    FOGCode = "",
                    CCCode = glass.cc_code
                };
                excels.Add(excel);
            });
            return excels;
        }

        /// <summary>
        /// Emits one row per add-on. Code is code and color concatenated directly, so "A12" and "W"
        /// give "A12W".
        /// </summary>
        public static List<AddonExcelData> OutitemAddon2ExcelData(List<OutitemAddonData> addons)
        {
            var excels = new List<AddonExcelData>();
            addons.ForEach(addon =>
            {
                AddonExcelData excel = new AddonExcelData()
                {
                    Code = addon.code + addon.color,
                    Name = addon.name,
                    Spec = addon.spec,
                    Count = addon.quantity ?? 0,
                    Unit = addon.unit,
                    OrderCode = "",
                    FOGCode = "",
                    CCCode = addon.cc_code,
                    Id = "",
                };
                excels.Add(excel);
            });

            return excels;
        }

        /// <summary>
        /// Builds one row per optimizer result. Each row is described by its stock data and by the
        /// first part in its PartList. The list is then sorted by the length of the color text.
        /// </summary>
        public static List<OptimizerExcelData> Optimzer2ExcelData(List<OptimizerResultRow> rows)
        {
            var excels = new List<OptimizerExcelData>();

            rows.ForEach(row =>
            {
                var colors = new List<string>();
                // Only PartList[0] is inspected, so every row needs at least one part, or the
                // index throws. The per-item colour list is built only when that part's BOM has
                // more than one item; with one item or none, the stock colour is used instead.
                if (row.PartList[0].Part.BomData != null &&
                    row.PartList[0].Part.BomData.cc_outitem_bom_item != null &&
                    row.PartList[0].Part.BomData.cc_outitem_bom_item.Count > 1)
                {
                    // Items are sorted by code and written as "code:color". For example, B/white
                    // and A/black become "A:black" and "B:white", which are later joined as
                    // "A:black/B:white".
                    row.PartList[0].Part.BomData.cc_outitem_bom_item.OrderBy(o => o.code).ForEach(o => { colors.Add(string.Format("{0}:{1}", o.code, o.color)); });
                }

                OptimizerExcelData excel = new OptimizerExcelData()
                {
                    Type = "",
                    MainName = row.StockData.Name,
                    Name = row.StockData.Name,
                    Code = row.StockData.Code,
                    Color = (colors.Count > 0 ? string.Join("/", colors) : row.StockData.Color),
                    IOColor = "",
                    Length = row.Length / 1000d,
                    Count = row.Count,
                    Note = "",
                    OrderCode = "",
                    ID = ""
                };

                excels.Add(excel);
            });

            // OrderBy is a stable sort, so rows whose colour strings have equal length keep their
            // input order. Plain stock colours usually sort ahead of the longer joined per-item
            // strings.
            return excels.OrderBy(o => o.Color.Length).ToList();
        }

        /// <summary>
        /// Emits one row per result, keeping Length unscaled, unlike Optimzer2ExcelData. It adds
        /// the usage ratio, the leftover length and the cut-angle content taken from
        /// ContentWithCutAngleAndBarP. The same stable sort by colour text length follows.
        /// </summary>
        public static List<OptimizerOPExcelData> Optimzer2OPExcelData(List<OptimizerResultRow> rows)
        {
            var excels = new List<OptimizerOPExcelData>();

            rows.ForEach(row =>
            {
                OptimizerOPExcelData excel = new OptimizerOPExcelData()
                {
                    Length = row.Length,
                    Count = row.Count,
                    UsageRatio = row.UsageRatio,
                    LeftLength = row.LeftLength,
                    Code = row.StockData.Code,
                    Name = row.StockData.Name,
                    Color = row.StockData.Color,
                    ContentWithCutAngle = row.ContentWithCutAngleAndBarP
                };
                excels.Add(excel);
            });

            return excels.OrderBy(o => o.Color.Length).ToList();
        }

        /// <summary>
        /// Emits one row per finance order group. A missing customer gives an empty name, and each
        /// nullable number defaults to 0.
        /// </summary>
        public static List<FOGExcelData> FOGExcelData(List<CydeTo.DataTools.FinanceOrderGroup> rows)
        {
            var excels = new List<FOGExcelData>();
            rows.ForEach(row =>
            {
                var excel = new FOGExcelData
                {
                    name = row.Customer != null ? row.Customer.name : "",
                    project_addr = row.project_addr ?? "",
                    gc_GroupCode = row.group_code ?? "",
                    order_note = row.order_note ?? "",
                    area = row.area ?? 0,
                    pay_percent = row.pay_percent ?? 0,
                    cost = row.cost ?? 0,
                    money_sum = row.money_sum ?? 0,
                    create_time = row.create_time.Value,
                    handler = row.handler ?? "",
                    included_order = row.OrderCodeJoinStr,
                };
                excels.Add(excel);
            });

            return excels.ToList();
        }

        /// <summary>
        /// Emits one row per add-on record. The type and direction values are exported as their
        /// description text through GetDescription.
        /// </summary>
        public static List<CCAddonExcelData> AddonExcelData(List<CydeTo.DataTools.AddonData> rows)
        {
            var excels = new List<CCAddonExcelData>();
            rows.ForEach(row =>
            {
                var excel = new CCAddonExcelData
                {
                    name = row.name ?? "",
                    code = row.code ?? "",
                    spec = row.spec ?? "",
                    unit = row.unit ?? "",
                    color = row.color ?? "",
                    weight = row.weight,
                    note = row.note ?? "",
                    type = row.type.GetDescription(),
                    direction = row.direction.GetDescription(),
                    cost = (decimal)(row.cost ?? 0),
                    catelog = row.catelog,
                    sale_price = row.sale_price
                };
                excels.Add(excel);
            });

            return excels.ToList();
        }

        /// <summary>
        /// Flattens bars and their child bars into one list. Each bar's row is followed directly by
        /// a row for each of its children, so a bar with two children yields three consecutive
        /// rows.
        /// </summary>
        public static List<CCBarExcelData> CCBarExcelData(List<CydeTo.DataTools.BarDisplayModel> rows)
        {
            var excels = new List<CCBarExcelData>();
            rows.ForEach(row =>
            {
                var excel = new CCBarExcelData
                {
                    name = row.name ?? "",
                    code = row.code ?? "",
                    material_type = row.Bar.material_type.GetDescription() ?? "",
                    BridgeCutType = row.BridgeCutType ?? "",
                    Type = row.Type ?? "",
                    width = row.width,
                    depth = row.depth,
                    thick = row.thick,
                    meter_weight = row.meter_weight
                };
                excels.Add(excel);

                // Child rows are added only when ChildBars exists and is non-empty; children are
                // not checked for children of their own.
                if (row.ChildBars != null && row.ChildBars.Count > 0)
                {
                    row.ChildBars.ForEach(c =>
                    {
                        var excel2 = new CCBarExcelData
                        {
                            name = c.name ?? "",
                            code = c.code ?? "",
                            material_type = c.material_type.GetDescription() ?? "",
                            BridgeCutType = c.BridgeCutType ?? "",
                            Type = c.Type ?? "",
                            width = c.width,
                            depth = c.depth,
                            thick = c.thick,
                            meter_weight = c.meter_weight
                        };
                        excels.Add(excel2);
                    });
                }
            });

            return excels.ToList();
        }

        /// <summary>
        /// Emits one row per child bar, with the same text fields as CCBarExcelData but no width,
        /// depth or thickness.
        /// </summary>
        public static List<CCBarChildExcelData> CCBarChildExcelData(List<CydeTo.DataTools.ChildBarDisplayModel> rows)
        {
            var excels = new List<CCBarChildExcelData>();
            rows.ForEach(row =>
            {
                var excel = new CCBarChildExcelData
                {
                    name = row.name ?? "",
                    code = row.code ?? "",
                    material_type = row.Bar.material_type.GetDescription() ?? "",
                    BridgeCutType = row.BridgeCutType ?? "",
                    Type = row.Type ?? "",
                    meter_weight = row.meter_weight
                };
                excels.Add(excel);
            });

            return excels.ToList();
        }

        /// <summary>
        /// Emits one row per order. It combines the size and count into one text cell, derives the
        /// area per piece, and pulls three values out of the order attributes.
        /// </summary>
        public static List<OrderExcelData> OrderExcelData(List<CydeTo.DataTools.OrderData> rows)
        {
            var excels = new List<OrderExcelData>();
            rows.ForEach(row =>

            {
                var excel = new OrderExcelData
                {
                    customer = row.customer ?? "",
                    buyer = row.AddrStr ?? "",
                    order_code = row.order_code ?? "",
                    product_name = row.product_name ?? "",
                    color = row.color ?? "",
                    widthandheight = row.width + "*" + row.height + "=" + row.count,
                    cost = row.cost ?? 0,
                    area = (row.area ?? 0) / (row.count ?? 1),
                    area_sum = row.area ?? 0,
                    money = row.money ?? 0,
                    customer_note = row.customer_note ?? "",
                    currentProcessStep = row.currentProcessStep ?? "",
                    pay_percent = row.pay_percent + "%",
                    due_time = row.due_time,//交货时间(String)
                    status_label = row.status_label ?? "",
                    create_time = row.CCOrder == null ? new DateTime() : row.CCOrder.create_time,
                    finance_code = row.FinanceOrderGroup != null ? row.FinanceOrderGroup.GroupCode : "",
                    handler = row.handler,
                    weight = row.weight,
                    delivery_time = row.delivery_time,//交货时间(DateTime)
                };
                // Brand, address and costing come from attributes matched by exact label. The
                // first match wins, and a missing label gives an empty string. When OrderAttrs is
                // null the three fields are not assigned at all.
                if (row.OrderAttrs != null)
                {
                    var merchant = row.OrderAttrs.FirstOrDefault(o => o.label == "品牌");
                    excel.brand = merchant != null ? merchant.value : "";

                    var address = row.OrderAttrs.FirstOrDefault(o => o.label == "取货地址");
                    excel.address = address != null ? address.value : "";

                    var costing = row.OrderAttrs.FirstOrDefault(o => o.label == "小单生产费");
                    excel.costing = costing != null ? costing.value : "";
                }

                excels.Add(excel);
            });
            return excels.ToList();
        }

        /// <summary>
        /// Emits one row per BOM entry with the profile type as description text, plus name, length
        /// and count.
        /// </summary>
        public static List<StripOutitemBomExcelData> StripOutitemExcelData(List<CydeTo.DataTools.OutitemBomData> rows)
        {
            var excels = new List<StripOutitemBomExcelData>();
            rows.ForEach(row =>
            {
                var excel = new StripOutitemBomExcelData
                {
                    profile_type = row.profile_type.GetDescription(),
                    name = row.name,
                    length = row.length,
                    count = row.count
                };
                excels.Add(excel);
            });

            return excels.ToList();
        }

        /// <summary>
        /// Emits one row per remaining bar with the same fixed status text. FinanceOrderGroup is
        /// dereferenced for its code and address, so every record must have one.
        /// </summary>
        public static List<PendingStorageExcelData> RemainExcelData(List<CydeTo.DataTools.WareHouseBarRemainData> rows)
        {
            List<PendingStorageExcelData> excels = new List<PendingStorageExcelData>();
            rows.ForEach(row =>
            {
                var n = new PendingStorageExcelData()
                {
                    handler = row.handler,
                    create_time = row.create_time,
                    financeCode = row.FinanceOrderGroup.GroupCode,
                    financeAddress = row.FinanceOrderGroup.project_addr,
                    name = row.name,
                    code = row.code,
                    color = row.color,
                    quantity = row.quantity,
                    length = row.length,
                    actual_length = row.actual_length,
                    status = "待入库",
                };
                excels.Add(n);
            });
            return excels.ToList();
        }

        /// <summary>
        /// Emits one row per warehouse record. Name and code come from the bom_ fields, the length
        /// column takes quantity, and the type column takes op_type.
        /// </summary>
        public static List<WhRecordsListExcelData> WhRecordsListExcelData(List<CydeTo.DataTools.WhReocrdsData> rows)
        {
            List<WhRecordsListExcelData> excels = new List<WhRecordsListExcelData>();
            rows.ForEach(row =>
            {
                var n = new WhRecordsListExcelData()
                {
                    handler = row.handler,
                    create_time = row.create_time,
                    name = row.bom_name,
                    code = row.bom_code,
                    length = row.quantity,
                    type = row.op_type,
                    note = row.note,
                };

                excels.Add(n);
            });

            return excels.ToList();
        }

        /// <summary>
        /// Copies each remaining-bar record field by field into a row, in input order, with no
        /// defaults or conversions.
        /// </summary>
        public static List<WhBarRemainExcelData> WhBarRemainExcelData(List<CydeTo.DataTools.WareHouseBarRemainData> rows)
        {
            var excels = new List<WhBarRemainExcelData>();
            rows.ForEach(row =>
            {
                var excel = new WhBarRemainExcelData
                {
                    handler = row.handler,
                    create_time = row.create_time,
                    name = row.name,
                    code = row.code,
                    length = row.length,
                    note = row.note,
                    quantity = row.quantity,
                    color = row.color
                };
                excels.Add(excel);
            });

            return excels.ToList();
        }
    }
}
