using System.Linq;

namespace CydeTo.DataTools
{
    public partial class ProfileSolutionHelper
    {
        public ProfileSolutionData GetProfileSolutionById(int id)
        {
            return ProfileSolutionDatas == null ? null : ProfileSolutionDatas.FirstOrDefault(p => p.id == id);
        }
    }

    public partial class AddonSolutionHelper
    {
        public AddonSolutionData GetAddonSolutionById(int id)
        {
            return AddonSolutionDatas == null ? null : AddonSolutionDatas.FirstOrDefault(p => p.id == id);
        }
    }
}
