/*
 * Exposes an indexed, sized list of coordinates with 3D and measured flags, visitor traversal and
 * per-index array access.
 */
namespace IxteVio.Data.Spatial
{
    public interface ICoordinateList
    {
        bool Is3D { get; }
        bool IsMeasured { get; }
        void VisitCoordinates(ICoordinateVisitor visitor);

        int Size { get; }
        double[] Get(int index);
        double[] Get(int index, double[] buffer);
    }
}
