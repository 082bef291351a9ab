/*
 * Holds one wall-container record and converts its support_types text to and from a dictionary
 * that maps each alignment to a list of container types. The text takes the form
 * "Key:Type,Type;Key:Type". The SupporContainerTypes getter parses that string again on every
 * read, so changes to the returned dictionary are not written back.
 * ConvertSupporContainerTypesToString builds the same format from a dictionary, and its result can
 * be assigned to support_types. JsonIgnore leaves the parsed view out of JSON, so only the string
 * is serialized.
 */
using CydeTo.Extensions;
using DevExpress.XtraPrinting.Native;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CydeTo.DataTools
{
    public class CCScriptWallContainer
    {
        public int id { get; set; }
        /// <summary>
        /// script.id
        /// </summary>
        public int script_id { get; set; }
        /// <summary>
        /// 墙柜解决方案Id
        /// </summary>
        public int wallcontainer_solution_id { get; set; }
        /// <summary>
        /// 支持的容器类型
        /// </summary>
        public string support_types { get; set; }
        public string enable_condition { get; set; }
        public string name { get; set; }

        /// <summary>
        /// 转换为支持容器类型集合
        /// </summary>
        [JsonIgnore]
        public Dictionary<ContainerAlignment, List<ContainerType>> SupporContainerTypes
        {
            get
            {
                Dictionary<ContainerAlignment, List<ContainerType>> dict = new Dictionary<ContainerAlignment, List<ContainerType>>();
                // A null or empty support_types yields an empty dictionary, not null.
                if (!string.IsNullOrEmpty(support_types))
                {
                    var supportTypeKeyValues = support_types.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var supportTypeStr in supportTypeKeyValues)
                    {
                        var supportTypeKV = supportTypeStr.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                        // A segment must split into exactly two parts: "K" or "K:" gives one part
                        // and "K:A:B" gives three, and both are skipped silently.
                        if (supportTypeKV.Length == 2)
                        {
                            var singleTypeStrs = supportTypeKV[1].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            var types = singleTypeStrs.Select(typeStr => typeStr.GetEnumByName<ContainerType>()).ToList();
                            // Assigning through the indexer means a repeated key keeps its last
                            // list: "K1:T1;K1:T2" ends as {K1:[T2]}.
                            dict[supportTypeKV[0].GetEnumByName<ContainerAlignment>()] = types;
                        }
                    }
                }
                return dict;
            }
        }
        /// <summary>
        /// 转换为支持容器类型字符串（可保存到数据库）
        /// </summary>
        public string ConvertSupporContainerTypesToString(Dictionary<ContainerAlignment, List<ContainerType>> supporContainerTypes)
        {
            string typeStr = string.Empty;
            (supporContainerTypes ?? new Dictionary<ContainerAlignment, List<ContainerType>>()).Where(x => x.Value.Count > 0).ForEach(x =>
            {
                var typesStrs = string.Join(",", x.Value);
                typeStr += $"{x.Key}:{typesStrs};";
            });
            // Each entry adds a trailing ';', and only the final one is trimmed, so {K1:[T1,T2],
            // K2:[T3]} becomes "K1:T1,T2;K2:T3". An empty input gives an empty string.
            return typeStr.TrimEnd(';');
        }
    }

}
