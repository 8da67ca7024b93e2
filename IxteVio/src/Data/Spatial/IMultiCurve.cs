/*
 * A geometry collection that also exposes a length quantity and a closed flag.
 */
using System;
using IxteVio.Unit;

namespace IxteVio.Data.Spatial
{
    public interface IMultiCurve : IGeometryCollection
    {
        DoubleQuantity Length { get; }
        Boolean IsClosed { get; }
    }
}
