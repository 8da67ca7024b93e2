/*
 * Declares construction of points, line strings, linear rings, polygons, multi-points, multi-line
 * strings and multi-polygons, plus parsing of a geometry from text in a named format. Each of
 * these kinds has an empty-geometry creator taking a 3D flag, a coordinate reference system and a
 * measure unit. The other builders start variously from existing geometries, coordinate lists,
 * Point2d or Point3d structures, or separate x, y and z arrays. Every overload that takes an m
 * value or m array also takes a unit for it.
 */
using System;
using IxteVio.Carto;
using IxteVio.Unit;

namespace IxteVio.Data.Spatial
{
    public interface IGeometryFactory
    {
        // Points
        IPoint CreateEmptyPoint(Boolean is3D, ICoordinateReferenceSystem coordinateSystem, IUnit measureUnit);
        /// <summary>
        /// Point overloads take a Point3d or Point2d structure, optionally with a single m value
        /// and its unit.
        /// </summary>
        IPoint CreatePoint(Point3d point, ICoordinateReferenceSystem coordinateSystem);
        IPoint CreatePoint(Point3d point, ICoordinateReferenceSystem coordinateSystem, double m, IUnit mUnit);
        
        IPoint CreatePoint(Point2d point, ICoordinateReferenceSystem coordinateSystem);
        IPoint CreatePoint(Point2d point, ICoordinateReferenceSystem coordinateSystem, double m, IUnit mUnit);

        /// <summary>
        /// Coordinate-value point overloads take x and y, with or without z, each form with or
        /// without an m value and unit.
        /// </summary>
        IPoint CreatePoint(double x, double y, double z, ICoordinateReferenceSystem coordinateSystem, double m, IUnit measureUnit);
        IPoint CreatePoint(double x, double y, ICoordinateReferenceSystem coordinateSystem, double m, IUnit measureUnit);
        IPoint CreatePoint(double x, double y, double z, ICoordinateReferenceSystem coordinateSystem);
        IPoint CreatePoint(double x, double y, ICoordinateReferenceSystem coordinateSystem);

        // LineStrings
        ILineString CreateEmptyLineString(Boolean is3D, ICoordinateReferenceSystem coordinateSystem, IUnit measureUnit);
        /// <summary>
        /// Builds from point geometries; unlike the other line-string creators, it takes no
        /// coordinate reference system argument.
        /// </summary>
        ILineString CreateLineString(IPoint[] points);
        /// <summary>
        /// The coordinate-list form takes a measure unit but no separate m array; the list carries
        /// its own 3D and measured flags.
        /// </summary>
        ILineString CreateLineString(ICoordinateList coordinates, ICoordinateReferenceSystem coordinateSystem, IUnit measureUnit);

        /// <summary>
        /// The Point2d overloads come in four combinations: with or without a nullValue, and with
        /// or without an m array and unit. The Point3d overloads below repeat the same pattern.
        /// </summary>
        ILineString CreateLineString(Point2d[] points, ICoordinateReferenceSystem coordinateSystem);
        ILineString CreateLineString(Point2d[] points, ICoordinateReferenceSystem coordinateSystem, double[] m, IUnit measureUnit);
        ILineString CreateLineString(Point2d[] points, double nullValue, ICoordinateReferenceSystem coordinateSystem);
        ILineString CreateLineString(Point2d[] points, double nullValue, ICoordinateReferenceSystem coordinateSystem, double[] m, IUnit measureUnit);

        ILineString CreateLineString(Point3d[] points, ICoordinateReferenceSystem coordinateSystem);
        ILineString CreateLineString(Point3d[] points, ICoordinateReferenceSystem coordinateSystem, double[] m, IUnit measureUnit);
        ILineString CreateLineString(Point3d[] points, double nullValue, ICoordinateReferenceSystem coordinateSystem);
        ILineString CreateLineString(Point3d[] points, double nullValue, ICoordinateReferenceSystem coordinateSystem, double[] m, IUnit measureUnit);

        /// <summary>
        /// The separate-array forms are x, y and z with m values and unit, x, y and z without them,
        /// or x and y only; each form takes a nullValue.
        /// </summary>
        ILineString CreateLineString(double[] x, double[] y, double[] z, double nullValue, ICoordinateReferenceSystem coordinateSystem, double[] measures, IUnit measureUnit);
        ILineString CreateLineString(double[] x, double[] y, double[] z, double nullValue, ICoordinateReferenceSystem coordinateSystem);
        ILineString CreateLineString(double[] x, double[] y, double nullValue, ICoordinateReferenceSystem coordinateSystem);

        // LinearRings
        ILinearRing CreateEmptyLinearRing(Boolean is3D, ICoordinateReferenceSystem coordinateSystem, IUnit measureUnit);
        /// <summary>
        /// A linear ring is built only from an existing line string; no overload takes arrays.
        /// </summary>
        ILinearRing CreateLinearRing(ILineString source);

        // Polygons
        IPolygon CreateEmptyPolygon(Boolean is3D, ICoordinateReferenceSystem coordinateSystem, IUnit measureUnit);
        /// <summary>
        /// Takes existing rings and has no coordinate reference system argument.
        /// </summary>
        IPolygon CreatePolygon(ILinearRing exterior, ILinearRing[] interior);
        /// <summary>
        /// The array form takes one Point2d array for the exterior ring and a jagged Point2d array
        /// for the interior rings.
        /// </summary>
        IPolygon CreatePolygon(Point2d[] exteriorRing, Point2d[][] interiorRings, ICoordinateReferenceSystem coordinateSystem);
        /// <summary>
        /// The measured variant mirrors that layout: a double array for the exterior ring and a
        /// jagged double array for the interior rings, sharing one unit.
        /// </summary>
        IPolygon CreatePolygon(Point2d[] exteriorRing, Point2d[][] interiorRings, ICoordinateReferenceSystem coordinateSystem, double[] exteriorRingM, double[][] interiorRingsM, IUnit measureUnit);
        IPolygon CreatePolygon(ILineString exterior, ILineString[] interior, ICoordinateReferenceSystem coordinateSystem);

        // MultiPoints
        IMultiPoint CreateEmptyMultiPoint(Boolean is3D, ICoordinateReferenceSystem coordinateSystem, IUnit measureUnit);
        /// <summary>
        /// Multi-point forms follow the line-string ones: a coordinate list, point geometries with
        /// a coordinate reference system, Point2d or Point3d arrays with or without a nullValue and
        /// m array, and separate x, y and z arrays.
        /// </summary>
        IMultiPoint CreateMultiPoint(ICoordinateList coordinates, ICoordinateReferenceSystem coordinateSystem, IUnit measureUnit);
        IMultiPoint CreateMultiPoint(IPoint[] points, ICoordinateReferenceSystem coordinateSystem);

        IMultiPoint CreateMultiPoint(Point2d[] points, double nullValue, ICoordinateReferenceSystem coordinateSystem);
        IMultiPoint CreateMultiPoint(Point2d[] points, double nullValue, ICoordinateReferenceSystem coordinateSystem, double[] m, IUnit measureUnit);

        IMultiPoint CreateMultiPoint(Point3d[] points, double nullValue, ICoordinateReferenceSystem coordinateSystem);
        IMultiPoint CreateMultiPoint(Point3d[] points, double nullValue, ICoordinateReferenceSystem coordinateSystem, double[] m, IUnit measureUnit);

        IMultiPoint CreateMultiPoint(Point2d[] points, ICoordinateReferenceSystem coordinateSystem);
        IMultiPoint CreateMultiPoint(Point2d[] points, ICoordinateReferenceSystem coordinateSystem, double[] m, IUnit measureUnit);

        IMultiPoint CreateMultiPoint(Point3d[] points, ICoordinateReferenceSystem coordinateSystem);
        IMultiPoint CreateMultiPoint(Point3d[] points, ICoordinateReferenceSystem coordinateSystem, double[] m, IUnit measureUnit);

        IMultiPoint CreateMultiPoint(double[] x, double[] y, double[] z, double nullValue, ICoordinateReferenceSystem coordinateSystem, double[] m, IUnit mUnit);
        IMultiPoint CreateMultiPoint(double[] x, double[] y, double[] z, double nullValue, ICoordinateReferenceSystem coordinateSystem);
        IMultiPoint CreateMultiPoint(double[] x, double[] y, double nullValue, ICoordinateReferenceSystem coordinateSystem);

        // MultiLineStrings
        IMultiLineString CreateEmptyMultiLineString(Boolean is3D, ICoordinateReferenceSystem coordinateSystem, IUnit measureUnit);
        /// <summary>
        /// Multi-line strings take jagged Point2d or Point3d arrays, optionally with a jagged m
        /// array and unit, or existing line strings.
        /// </summary>
        IMultiLineString CreateMultiLineString(Point2d[][] points, ICoordinateReferenceSystem coordinateSystem);
        IMultiLineString CreateMultiLineString(Point2d[][] points, ICoordinateReferenceSystem coordinateSystem, double[][] m, IUnit measureUnit);
        IMultiLineString CreateMultiLineString(Point3d[][] points, ICoordinateReferenceSystem coordinateSystem);
        IMultiLineString CreateMultiLineString(Point3d[][] points, ICoordinateReferenceSystem coordinateSystem, double[][] m, IUnit measureUnit);
        IMultiLineString CreateMultiLineString(ILineString[] lineStrings, ICoordinateReferenceSystem coordinateSystem);

        // MultiPolygons
        IMultiPolygon CreateEmptyMultiPolygon(Boolean is3D, ICoordinateReferenceSystem coordinateSystem, IUnit measureUnit);
        /// <summary>
        /// Multi-polygons come from existing polygons or from line strings passed as exterior
        /// rings.
        /// </summary>
        IMultiPolygon CreateMultiPolygon(IPolygon[] polygons, ICoordinateReferenceSystem coordinateSystem);
        IMultiPolygon CreateMultiPolygon(ILineString[] exteriorRings, ICoordinateReferenceSystem coordinateSystem);
        
        // WKT
        IGeometry FromText(String geometryText, String format, ICoordinateReferenceSystem coordinateSystem, IUnit measureUnit);
    }
}
