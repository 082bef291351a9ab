/*
 * Layer kinds numbered from 1; no member is 0, so the default value is unnamed.
 */
namespace CydeTo.DataTools {
    public enum GlassSpecLayerType {
        Glass = 1,
        Hollow = 2,
        Laminated = 3
    }
}
