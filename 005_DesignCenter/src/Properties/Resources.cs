/*
 * Supplies the part's icon and images, all drawn empty. The logo is built once and cached, while
 * each bitmap property builds a new 16×16 Bitmap on every read, so the caller owns it.
 */
using System.Drawing;

namespace DesignCenter.Properties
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
                // The first read builds the icon from a 32×32 bitmap's handle. Later reads return
                // the same cached instance.
                if (_logo == null)
                {
                    using (var bitmap = new Bitmap(32, 32))
                        _logo = Icon.FromHandle(bitmap.GetHicon());
                }
                return _logo;
            }
        }

        /// <summary>
        /// The caption of the part's messages.
        /// </summary>
        internal static string Vendor { get { return Program.Vendor; } }

        /// <summary>
        /// Each call allocates a new bitmap, so two reads of the same property never share an
        /// object.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap add { get { return Blank(); } }

        internal static Bitmap Bom { get { return Blank(); } }

        internal static Bitmap Alert { get { return Blank(); } }

        internal static Bitmap cad { get { return Blank(); } }

        internal static Bitmap center { get { return Blank(); } }

        internal static Bitmap edge { get { return Blank(); } }

        internal static Bitmap flip_horizontal { get { return Blank(); } }

        internal static Bitmap flip_vertical { get { return Blank(); } }

        internal static Bitmap highlevel_In { get { return Blank(); } }

        internal static Bitmap refrence { get { return Blank(); } }

        internal static Bitmap ruler { get { return Blank(); } }
    }
}
