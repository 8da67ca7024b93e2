/*
 * Declares the contract common to all geometries. It covers the coordinate reference system,
 * measure unit, dimension, 3D and measured flags, type name and type, and emptiness and simplicity
 * flags. It also declares the envelope and boundary, distance, boolean spatial relation predicates
 * against another geometry, text output in a named format, and conversion to another coordinate
 * system, measure unit or both.
 */
using System;
using IxteVio.Carto;
using IxteVio.Unit;

namespace IxteVio.Data.Spatial
{
    public interface IGeometry : System.IComparable<IGeometry>
    {
        ICoordinateReferenceSystem CoordinateReferenceSystem { get; }
        IUnit MeasureUnit { get; }
        int Dimension { get; }

        bool Is3D { get; }
        bool IsMeasured { get; }

        String DataTypeName { get; }
        Type GeometryType { get; }

        bool IsEmpty { get; }
        bool IsSimple { get; }

        /// <summary>
        /// Envelope and Boundary are returned as geometries; the boundary's dimension is exposed
        /// separately as an integer.
        /// </summary>
        IGeometry Envelope { get; }
        IGeometry Boundary { get; }
        int BoundaryDimension { get; }

        // Measures
        DoubleQuantity Distance(IGeometry anotherGeometry);

        // Spatial Relations
        bool IsSpatiallyEqual(IGeometry anotherGeometry);
        bool Disjoint(IGeometry anotherGeometry);
        bool Intersects(IGeometry anotherGeometry);
        bool Touches(IGeometry anotherGeometry);
        bool Crosses(IGeometry anotherGeometry);
        bool Within(IGeometry anotherGeometry);
        bool Contains(IGeometry anotherGeometry);
        bool Overlaps(IGeometry anotherGeometry);

        // Text
        String AsText(String format);

        // Transformations
        IGeometry ConvertTo(ICoordinateReferenceSystem toSystem);
        IGeometry ConvertTo(IUnit toMeasureUnit);
        IGeometry ConvertTo(ICoordinateReferenceSystem toSystem, IUnit toMeasureUnit);
    }
}
