/*
 * Exposes one read-only extra height value as a double.
 */
namespace Canvas.MyDrawTools
{
    public interface IHaveAdditionalHeight
    {
        double AdditionalHeight { get; }
    }
}
