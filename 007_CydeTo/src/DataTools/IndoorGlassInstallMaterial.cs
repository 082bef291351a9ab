/*
 * Indoor glazing fixing material: None 0, rubber strip 1, glass sealant 2.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum IndoorGlassInstallMaterial {
        [Description("")]
        None = 0,
        [Description("胶条")]
        Rubber = 1,
        [Description("玻璃胶")]
        GlassCement = 2
    }
}
