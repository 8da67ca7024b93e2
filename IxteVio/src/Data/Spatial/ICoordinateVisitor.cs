/*
 * Callback that receives one coordinate's index and its x, y, z and m values per call.
 */
namespace IxteVio.Data.Spatial
{
    public interface ICoordinateVisitor
    {
        bool Process(int index, double x, double y, double z, double m);
    }
}
