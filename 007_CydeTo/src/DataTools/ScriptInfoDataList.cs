using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The scripts fetched with all their parts; a script leaves the list by its id too.
    /// </summary>
    public class ScriptInfoDataList : List<ScriptInfoData>
    {
        public bool Remove(int scriptId)
        {
            return RemoveAll(s => s.Script != null && s.Script.id == scriptId) > 0;
        }
    }
}
