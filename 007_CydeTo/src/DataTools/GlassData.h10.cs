using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class GlassData
    {
        public List<GlassAddonData> cc_glass_addons { get; set; }
        public List<GlassLayerData> cc_glass_layers { get; set; }
    }
}
