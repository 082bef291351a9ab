/*
 * Groups a design with its rapid-calc parameters, profiles, addons and glasses, and fetches or
 * saves that whole bundle through the RapidCalc endpoints.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    public class RapidCalcTemplate
    {
        public DesignData Design { get; set; }

        public List<CCRapidCalcParameter> Parameters { get; set; }

        public List<CCRapidCalcProfile> Profiles { get; set; }

        public List<CCRapidCalcAddon> Addons { get; set; }

        public List<CCRapidCalcGlass> Glasses { get; set; }
    }

    public static class RapidClacService
    {
        /// <summary>
        /// Returns the template for the given design id, fetched with a GET request.
        /// </summary>
        public static Task<RapidCalcTemplate> Get(int id)
        {
            return MyHttpClient.GetAsyncData2<RapidCalcTemplate>($"api/RapidCalc/GetRapidTemplate?id={id}");
        }

        public static Task<RapidCalcTemplate> Save(RapidCalcTemplate rapidCalcTemplate)
        {
            // Save needs a Design because its id decides between update and create.
            if (rapidCalcTemplate == null || rapidCalcTemplate.Design == null) throw new ArgumentNullException(nameof(rapidCalcTemplate));
            // An id of 0 or below is treated as new, e.g. id 0 is posted and id 15 is put to
            // PutRapidTemplate?id=15.
            var isCreateNew = rapidCalcTemplate.Design.id <= 0;
            if (!isCreateNew)
            {
                return MyHttpClient.PutAsJsonAsync<RapidCalcTemplate>($"api/RapidCalc/PutRapidTemplate?id={rapidCalcTemplate.Design.id}", rapidCalcTemplate);
            }
            else
            {
                return MyHttpClient.PostAsJsonAsync<RapidCalcTemplate>($"api/RapidCalc/PostRapidTemplate", rapidCalcTemplate, true);
            }
        }
    }
}
