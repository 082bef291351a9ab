namespace CydeTo.Config
{
    public partial class Config
    {
        /// <summary>
        /// The address of the company's ERP interface, from the appSettings; blank when it has none.
        /// </summary>
        public string UrlErpInterface => Setting("UrlErpInterface", "");

        public bool HasErp => !string.IsNullOrEmpty(UrlErpInterface);
    }
}
