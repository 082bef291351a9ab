using System.Collections.Generic;
using Newtonsoft.Json;
using CydeTo.DataTools.MaterialCC;
using CydeTo.Config;

namespace CydeTo.DataTools
{
    /// <summary>
    /// Every list property starts null and stays null unless it is assigned or present in the
    /// deserialized JSON. Script, groups, solutions, company, profiles and relations travel
    /// together as one serialized bundle.
    /// </summary>
    public class FullScriptData
    {
        /// <summary>
        /// 方案
        /// </summary>
        /// <value>The script.</value>
        public ScriptInfoData Script { get; set; }

        /// <summary>
        /// 方案分组数据
        /// </summary>
        /// <value>The script groups.</value>
        public List<ScriptGroupData> ScriptGroups { get; set; }

        /// <summary>
        /// 型材方案数据
        /// </summary>
        /// <value>The solution datas.</value>
        public List<ProfileSolutionRelation> SolutionDatas { get; set; }

        /// <summary>
        /// 公司资料
        /// </summary>
        /// <value><see cref="CompanyData"/>.</value>
        public CompanyData CompanyData { get; set; }

        /// <summary>
        /// 型材资料集
        /// </summary>
        /// <value>The profile datas.</value>
        public List<ProfileData> ProfileDatas { get; set; }

        /// <summary>
        /// 型材材料关系集
        /// </summary>
        /// <value>The profile relations.</value>
        public List<ProfileRelationData> ProfileRelations { get; set; }

        /// <summary>
        /// Json.NET skips this property in both directions. After a serialize and deserialize round
        /// trip Product is null and must be set again by the caller.
        /// </summary>
        [JsonIgnore]
        public MaterialProductData Product { get; set; }

    }

    /// <summary>
    /// 型材方案数据
    /// </summary>
    public class ProfileSolutionRelation
    {
        /// <summary>
        /// 型材方案
        /// </summary>
        /// <value>The solution.</value>
        public ProfileSolutionData Solution { get; set; }

        /// <summary>
        /// 附加方案
        /// </summary>
        /// <value>The addon.</value>
        public AddonSolutionData Addon { get; set; }

        /// <summary>
        /// 条件
        /// </summary>
        /// <value>The enable condition.</value>
        public string EnableCondition { get; set; }
    }
}
