/*
 * Supplies the images and icon used by the UI, each built from a new empty 16×16 bitmap. Every
 * bitmap getter builds a new bitmap on each read, so callers never share an instance.
 */
using System.Drawing;

namespace Canvas.Properties
{
    /// <summary>
    /// 项目的图片资源。原图不在代码树里，每一张都是空白的占位图。
    /// </summary>
    internal static class Resources
    {
        private static Icon s_logo;

        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Icon logo
        {
            // The icon is built once on first read and cached in s_logo, so every later read
            // returns the same Icon.
            get { return s_logo ?? (s_logo = Icon.FromHandle(Blank().GetHicon())); }
        }

        internal static Bitmap settings
        {
            get { return Blank(); }
        }

        internal static Bitmap del_s
        {
            get { return Blank(); }
        }

        internal static Bitmap flip_horizontal
        {
            get { return Blank(); }
        }

        internal static Bitmap flip_vertical
        {
            get { return Blank(); }
        }
    }
}
