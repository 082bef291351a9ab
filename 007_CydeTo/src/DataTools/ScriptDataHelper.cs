/*
 * Gives the items of the inherited Loader as the script list, read again on each access.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public class ScriptDataHelper : LoaderDataHelper<ScriptData>
    {
        public static List<ScriptData> ScriptDatas => Loader.Items;
    }
}
