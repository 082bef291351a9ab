using System;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// Deletes a stored cost line of a template, and tells how it went through
    /// OnDeleteDataCompleted or OnErrorOccurred.
    /// </summary>
    public class DesignMoneyDataHelper
    {
        public event Action OnDeleteDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        public async Task DeleteDesignMoney(int id)
        {
            try
            {
                using (var client = MyHttpClient.GetHttpClient())
                {
                    var response = await client.DeleteAsync(string.Format("api/CCDesignMoney/Deletecc_design_money/{0}", id));
                    response.EnsureSuccessStatusCode();
                }
                OnDeleteDataCompleted?.Invoke();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex);
            }
        }
    }
}
