/*
 * Exposes the shared glass solution items; the base helper's LoadData fills them.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public class CCGlassSolutionItemHelper : LoaderDataHelper<CCGlassSolutionItem>
    {
        public static List<CCGlassSolutionItem> CCGlassSolutionItems => Loader.Items;
    }
}
