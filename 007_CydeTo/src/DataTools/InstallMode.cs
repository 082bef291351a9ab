/*
 * Three delivery or installation modes 0 to 2; the displayed text comes from Description.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum InstallMode {
        [Description("公司配送")]
        WorkSite = 0,
        [Description("公司安装")]
        Factory = 1,
        [Description("客户自订")]
        Custom = 2
    }
}
