/*
 * Kind of glass segment, either Line (0) or Arc (1).
 */
namespace Canvas.MyDrawTools
{
    public enum GlassSegmentType
    {
        Line,
        Arc
    }
}
