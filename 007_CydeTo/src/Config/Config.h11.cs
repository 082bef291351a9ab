namespace CydeTo.Config
{
    public partial class Config
    {
        /// <summary>
        /// The company's ERP site, from the appSettings; blank when it has none (the editor then
        /// runs no finance check after saving).
        /// </summary>
        public string ErpUrl => Setting("ErpUrl", "");
    }
}
