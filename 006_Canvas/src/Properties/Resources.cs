using System.Drawing;

namespace Canvas.Properties
{
    /// <summary>
    /// The part's images. The art did not ship: each one is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static Icon _logo;

        internal static Icon logo
        {
            get
            {
                if (_logo == null)
                {
                    using (var bitmap = new Bitmap(32, 32))
                        _logo = Icon.FromHandle(bitmap.GetHicon());
                }
                return _logo;
            }
        }
    }
}
