/*
 * Holds a leaf open-way setting as text: a comma-separated list of numeric open-way values and an
 * optional default. The typed members convert between these strings and LeafOpenWay, skipping text
 * that does not parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;

namespace CydeTo.DataTools
{
    public class CCLeafOpenwaySettingData
    {
        public int id { get; set; }
        public int category_id { get; set; }
        public string openway { get; set; }
        public string default_openway { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public LeafOpenWay? DefaultOpenWay
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.default_openway))
                {
                    return null;
                }
                LeafOpenWay result;
                // Enum.TryParse accepts either a member name or a number, and a number with no
                // defined member still succeeds.
                if (Enum.TryParse(this.default_openway, out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                if (!value.HasValue)
                {
                    this.default_openway = String.Empty;
                }
                else
                {
                    // Always writes the number, so a value set here reads back through the numeric
                    // path of Enum.TryParse.
                    this.default_openway = ((int)value.Value).ToString();
                }
            }
        }
        /// <summary>
        /// Splits openway on commas and skips pieces that are not integers, so "1,x,3" gives two
        /// entries. Numbers are not checked against defined values.
        /// </summary>
        public List<LeafOpenWay> GetLeafOpenWay()
        {
            var result = new List<LeafOpenWay>();
            if (!string.IsNullOrWhiteSpace(this.openway))
            {
                var ids = this.openway.Split(',').ToList();
                ids.ForEach(p =>
                {
                    int id = 0;
                    // int.TryParse allows surrounding spaces, so "1, 2" still gives two entries.
                    if (int.TryParse(p, out id))
                    {
                        result.Add((LeafOpenWay)id);
                    }
                });
            }
            return result;
        }
        /// <summary>
        /// Writes numbers, not names; an empty list stores an empty string.
        /// </summary>
        public void SetLeafOpenWay(List<LeafOpenWay> openWays)
        {
            this.openway = string.Join(",", openWays.Select(p => (int)p));
        }
    }
}
