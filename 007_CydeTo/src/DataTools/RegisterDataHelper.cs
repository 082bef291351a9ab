using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// Finds a company's registrations (api/Register) and takes the chosen one into the settings.
    /// </summary>
    public class RegisterDataHelper
    {
        public event Action OnLoadDataCompletedNew;
        public event Action<string> OnErrorOccurred;

        /// <summary>
        /// The registrations whose phone, install code or space name is key.
        /// </summary>
        public async Task<List<ErpRegisterDto>> GetErpRegisters(RegisterTypeEnum type, string key)
        {
            string field = type == RegisterTypeEnum.pass_phone ? "phone" : type == RegisterTypeEnum.pass_install ? "install_code" : "company";
            try
            {
                var list = await MyHttpClient.GetAsyncData2<List<ErpRegisterDto>>(string.Format("api/Register/GetRegister?{0}={1}", field, Uri.EscapeDataString(key)));
                if (list == null || list.Count == 0)
                    OnErrorOccurred?.Invoke("未找到注册信息！");
                return list;
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the chosen registration and makes it the program's: its id, company, domain and
        /// the addresses and end date it was registered with.
        /// </summary>
        public async Task GetRegisterInfo(ErpRegisterDto dto)
        {
            try
            {
                var data = await MyHttpClient.GetAsyncData2<RegisterData>(string.Format("api/Register/GetRegisterInfo/{0}", dto.id));
                var config = Config.Config.Instance;
                config.registerId = data.id;
                config.Company = data.company;
                config.WinccUrl = data.wincc_url;
                config.WinccPath = data.wincc_path;
                config.ValidDate = data.valid_date;
                int domainId;
                if (int.TryParse(data.domain_id, out domainId))
                    config.DomainId = domainId;
                OnLoadDataCompletedNew?.Invoke();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex.Message);
            }
        }
    }
}
