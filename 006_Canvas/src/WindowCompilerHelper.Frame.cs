using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.DataTools;

namespace Canvas
{
    public static partial class WindowCompilerHelper
    {
        /// <summary>
        /// The sliding-sash variables of a frame: those of its first sash, none when it has none.
        /// </summary>
        public static void ProduceSashVar(Compiler compiler, Frame frame)
        {
            ProduceSashVar(compiler, frame.SashList.FirstOrDefault());
        }
    }
}
