using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;

namespace GridCanvas
{
    public partial class GridFrame
    {
        /// <summary>
        /// The grille's bars as bill-of-materials rows of the usage and colour given, count sets each: one row a bar
        /// of the grille, of its material's profile.
        /// </summary>
        public List<OutitemBomData> OutPutProfile(BomUsage usage, string color, int count)
        {
            var profile = MaterialData;
            return AllBars.Select(bar => new OutitemBomData
            {
                name = profile?.name,
                code = profile?.code,
                color = color,
                length = Math.Round(bar.Length, 2),
                count = count,
                profile_id = profile == null || profile.id == 0 ? (int?)null : profile.id,
                profile_type = profile?.profile_type ?? default(BarType),
                bar_usage = usage,
            }).ToList();
        }
    }
}
