using System;

namespace CydeTo.Config
{
    /// <summary>
    /// The settings of the signed-in company: its registration, domain and the addresses it was registered with.
    /// </summary>
    public partial class Config
    {
        public static Config Instance { get; } = new Config();

        /// <summary>
        /// The appSettings value under key; defaultValue when it is missing or blank.
        /// </summary>
        public static string Setting(string key, string defaultValue)
        {
            var value = System.Configuration.ConfigurationManager.AppSettings[key];
            return string.IsNullOrWhiteSpace(value) ? defaultValue : value;
        }

        /// <summary>
        /// Zero or less: not registered, or the head office.
        /// </summary>
        public int registerId { get; set; }

        public int DomainId { get; set; }

        /// <summary>
        /// "localhost" marks a local run.
        /// </summary>
        public string Company { get; set; }

        public string WinccUrl { get; set; }

        public string WinccPath { get; set; }

        public string FineReportHttpUrl { get; set; }

        /// <summary>
        /// Set by the annual-fee check; null means no end date.
        /// </summary>
        public DateTime? ValidDate { get; set; }
    }
}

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

namespace CydeTo.Config
{
    public partial class Config
    {
        public string ErpUrl => UrlErpInterface;
    }
}
