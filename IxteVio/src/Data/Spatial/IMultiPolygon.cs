/*
 * Declares a multi-surface whose members are polygons, readable as an array or by position.
 */
namespace IxteVio.Data.Spatial
{
    public interface IMultiPolygon : IMultiSurface
    {
        IPolygon[] Polygons { get; }
        IPolygon GetPolygon(int position);
    }
}
