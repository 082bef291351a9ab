// Stand-in for the hand-over of a glass to the outside production system ("Venus"): that system and
// its client are not in the tree, so nothing is sent and the save goes on.
using System.Threading.Tasks;
using CydeTo.DataTools;

namespace DesignCenter.GlassTools
{
    public static class VenusTestSendGlassDlg
    {
        public static Task SyncToVenus(GlassData glass)
        {
            return Task.FromResult(0);
        }
    }
}
