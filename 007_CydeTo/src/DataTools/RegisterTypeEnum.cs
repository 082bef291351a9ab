/*
 * Registration check by phone number 0, install code 1 or space name 2.
 */
using System.ComponentModel;
namespace CydeTo.DataTools {
    public enum RegisterTypeEnum {
        [Description("手机号验证")]
        pass_phone = 0,
        [Description("安装码验证")]
        pass_install = 1,
        [Description("空间名验证")]
        pass_company = 2
    }
}
