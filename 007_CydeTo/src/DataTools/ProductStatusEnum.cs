/*
 * Production progress runs 1 to 3; Default 0 is labelled unknown, so unset records show as
 * unknown.
 */
using System.ComponentModel;
namespace CydeTo.DataTools {
    public enum ProductStatusEnum {
        [Description("未知")] 
        Default = 0, 
        [Description("待生产")]
        PendingProduction = 1,
        [Description("生产中")] 
        Producing = 2, 
        [Description("已生产")]
        Produced = 3,
    }
}
