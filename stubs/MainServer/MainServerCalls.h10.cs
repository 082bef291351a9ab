// The main server's calls of the glass editor and the contract screens that the generic REST store
// of Program.Rest doesn't do, each on the stored records: a glass's rules, items and add-ons are held
// in its record and deleted from it by comma lists of ids.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MainServer
{
    public partial class Program
    {
        static Program()
        {
            Calls["GET CCGlass/GetValidations"] = (data, call, id) => new JArray(Records(data, "CCGlass").SelectMany(g => g["GlassValidations"] ?? new JArray()).Where(v => call.Query["glassid"] == null || Matches(v["cc_glass_id"], call.Query["glassid"])));
            Calls["PUT CCGlass/Putcc_glass"] = (data, call, id) => Change(Records(data, "CCGlass"), (JObject)call.Json, id);
            Calls["DELETE CCGlass/Deletecc_glass_items"] = (data, call, id) => RemoveHeld(Records(data, "CCGlass"), "cc_glass_items", call.Query["addonIds"]);
            Calls["DELETE CCGlass/Deletecc_glass_addons"] = (data, call, id) => RemoveHeld(Records(data, "CCGlass"), "cc_glass_addons", call.Query["addonIds"]);
            Calls["DELETE CCGlass/Deletecc_glass_validations"] = (data, call, id) => RemoveHeld(Records(data, "CCGlass"), "GlassValidations", call.Query["validationIds"]);
        }

        /// <summary>
        /// Removes the entries of the comma list of ids from the list field of each record; the removed.
        /// </summary>
        private static JToken RemoveHeld(JArray records, string field, string ids)
        {
            var removing = new HashSet<string>(ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => i.Trim()));
            var removed = records.SelectMany(r => r[field] ?? new JArray()).Where(e => removing.Contains((string)e["id"])).ToList();
            removed.ForEach(e => e.Remove());
            return new JArray(removed);
        }
    }
}
