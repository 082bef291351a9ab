/*
 * Gets the brush for a color name from the shared loader factory's color loader, returning null
 * when that loader isn't a CCColorLoader.
 */
using System.Drawing;
using CydeTo.DataTools;
using CydeTo.DataTools.Loader;
using DevExpress.XtraGrid.Columns;

namespace CydeTo.Services
{
    public class BarBurshProvider
    {
        public static TextureBrush GetBrush(string colorName)
        {
            var loader = DataLoaderFactory.Instance.GetLoader<CCColor>() as CCColorLoader;
            if (loader == null)
                return null;
            return loader.GetTextureBrush(colorName);
        }

    }
}
