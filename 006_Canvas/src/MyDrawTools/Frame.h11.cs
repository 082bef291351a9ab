using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    public partial class Frame
    {
        /// <summary>
        /// The template the frame was drawn from; zero or less when it was drawn by hand.
        /// </summary>
        public int MobanId { get; set; }

        /// <summary>
        /// The profile solution of the frame's profiles; -1 when it has none.
        /// </summary>
        public int ProfileSolutionId { get; set; } = -1;

        /// <summary>
        /// An agency's orders of the frame carry no bill of materials.
        /// </summary>
        public bool HideBom { get; set; }

        /// <summary>
        /// The profiles set on the bars of the frame and its mullions, each once.
        /// </summary>
        public List<ProfileData> Profiles
        {
            get { return Bars.Concat(Mullions).Select(b => b.ProfileData).Where(p => p != null).Distinct().ToList(); }
        }
    }
}
