// Stand-in for the drawing of a design's content as a metafile and as a top view: that is the canvas's
// renderer, which this part doesn't hold, so no picture is made.
namespace DesignCenter.Order
{
    public static class DesignContentExtension
    {
        public static byte[] GetEmfData(this byte[] content)
        {
            return null;
        }

        public static byte[] GetTopViewData(this byte[] content)
        {
            return null;
        }
    }
}
