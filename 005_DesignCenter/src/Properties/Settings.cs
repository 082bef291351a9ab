using System.Configuration;

namespace DesignCenter.Properties
{
    /// <summary>
    /// The user's settings: the column layouts of the contract list and the order list.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ordergrouplist
        {
            get { return (string)this["ordergrouplist"]; }
            set { this["ordergrouplist"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string orderlist
        {
            get { return (string)this["orderlist"]; }
            set { this["orderlist"] = value; }
        }
    }
}
