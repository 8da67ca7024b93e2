/*
 * Declares a curve geometry with a length quantity, start and end points, and closed and ring
 * flags.
 */
using IxteVio.Unit;

namespace IxteVio.Data.Spatial
{
    public interface ICurve : IGeometry, System.IComparable<IGeometry>
    {
        DoubleQuantity Length { get; }

        IPoint StartPoint { get; }
        IPoint EndPoint { get; }

        bool IsClosed { get; }
        bool IsRing { get; }
    }
}
