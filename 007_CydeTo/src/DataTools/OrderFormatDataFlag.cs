/*
 * Internal markers 1 and 2; no member is 0, and there is no Flags attribute.
 */
namespace CydeTo.DataTools {
    internal enum OrderFormatDataFlag {
        Required = 1,
        OnlyFrame = 2
    }
}
