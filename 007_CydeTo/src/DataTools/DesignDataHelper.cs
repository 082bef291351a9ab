using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The design templates of the library, loaded once from the main server; saves a template's
    /// costs, and tells how it went through OnSaveDataCompleted or OnErrorOccurred.
    /// </summary>
    public class DesignDataHelper : LoaderDataHelper<DesignData>
    {
        static DesignDataHelper()
        {
            DataLoaderFactory.Instance.Register(new DataLoader<DesignData>("api/CCDesign/Getcc_design"));
        }

        public static List<DesignData> Designs => Loader.Items;

        public event Action<DesignData> OnSaveDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        /// <summary>
        /// Saves the template's totals, discount and cost lines: a new line is stored first
        /// (api/CCDesignMoney/Postcc_design_money) and gets its id, a stored one is put as edited
        /// (api/CCDesignMoney/Putcc_design_money/{id}), then the template (api/CCDesign/Putcc_design/{id}).
        /// </summary>
        public async Task SaveDesignMoney(DesignData design)
        {
            try
            {
                for (int i = 0; i < design.DesignMoneyList.Count; i++)
                {
                    if (design.DesignMoneyList[i].id <= 0)
                    {
                        design.DesignMoneyList[i].design_id = design.id;
                        design.DesignMoneyList[i] = await MyHttpClient.PostAsJsonAsync<DesignMoneyData>("api/CCDesignMoney/Postcc_design_money", (object)design.DesignMoneyList[i], true);
                    }
                    else
                    {
                        await MyHttpClient.PutAsJsonAsync(string.Format("api/CCDesignMoney/Putcc_design_money/{0}", design.DesignMoneyList[i].id), design.DesignMoneyList[i]);
                    }
                }
                await MyHttpClient.PutAsJsonAsync<DesignData>(string.Format("api/CCDesign/Putcc_design/{0}", design.id), design);
                OnSaveDataCompleted?.Invoke(design);
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex);
            }
        }
    }
}
