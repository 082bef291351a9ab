/*
 * Gives the items of the inherited Loader as the script group list, read again on each access.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public class ScriptGroupDataHelper : LoaderDataHelper<ScriptGroupData>
    {
        public static List<ScriptGroupData> ScriptGroupDatas => Loader.Items;
    }
}
