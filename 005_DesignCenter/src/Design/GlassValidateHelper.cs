using System.Collections.Generic;
using Canvas.MyDrawTools;

namespace Canvas.Helper
{
    public static class GlassValidateHelper
    {
        public static bool Validate(IEnumerable<Glass> glasses)
        {
            return true;
        }
    }
}
