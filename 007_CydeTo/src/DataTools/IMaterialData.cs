/*
 * Read-only material name and dimensions; implementers supply a width and three insert lengths as
 * doubles.
 */
namespace CydeTo.DataTools {
    public interface IMaterialData {
        double MaterialWidth { get; }

        string MaterialName { get; }

        double GlassInsertLength { get; }

        double BarInsertLength { get; }

        double FrameInsertLength { get; }
    }
}
