/*
 * Inverts a bitmap's colours pixel by pixel into a new bitmap of the same size, leaving the input
 * unchanged.
 */
using System.Drawing;

namespace BitmapUtil
{
    /// <summary>
    /// 位图颜色的处理
    /// </summary>
    public static class ColorManipulator
    {
        /// <summary>
        /// 反色：每个像素的红绿蓝取补，透明度不变；返回新位图
        /// </summary>
        public static Bitmap InvertColor(Bitmap image)
        {
            var result = new Bitmap(image.Width, image.Height);
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                {
                    var c = image.GetPixel(x, y);
                    // Example: (A 255, R 10, G 200, B 255) becomes (255, 245, 55, 0).
                    result.SetPixel(x, y, Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B));
                }
            return result;
        }
    }
}
