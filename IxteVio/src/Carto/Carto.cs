using System;
using System.Collections.Generic;
using System.IO;
using IxteVio.Carto.Elements;
using IxteVio.Carto.Factory;
using IxteVio.Unit;

namespace IxteVio.Carto
{
    /// <summary>
    /// Describes one axis of a coordinate reference system.
    /// </summary>
    public interface IAxisDescription : IEPSGObject, IComparable<IAxisDescription>
    {
        /// <summary>
        /// Axes are comparable, so arrays of axis descriptions can be sorted.
        /// </summary>
        String Orientation { get; }

        String Abbreviation { get; }

        IUnit Unit { get; }
    }

    /// <summary>
    /// A coordinate reference system combining a horizontal and a vertical system.
    /// </summary>
    public interface ICompoundSystem : ICoordinateReferenceSystem
    {
        IUnit SurfaceUnit { get; }

        IUnit VerticalUnit { get; }

        IVerticalSystem VerticalSystem { get; }

        ICoordinateReferenceSystem HorizontalSystem { get; }
    }

    /// <summary>
    /// An engine for performing analysis on objects in a given coordinate reference system.
    /// </summary>
    public interface ICoordinateReferenceSystem : IEPSGObject, IComparable<ICoordinateReferenceSystem>
    {
        /// <returns> the ISystemKey that uniquely identifies this system. </returns>
        ISystemKey Key { get; }

        /// <returns> the dimensionality of this CRS {2, 3}</returns>
        int Dimensions { get; }

        /// <returns> the IArea in which this IProjectionSystem is valid, which is more
        /// conveniently accessed through the <code>IGeographicTransform
        /// </code> which is the ISO "reference object" for this IProjectionSystem. </returns>
        ///  <seealso cref="IGeographicSystem"/>
        IArea AreaOfUse { get; }

        /// <returns> the IAxisDescription objects that define what this system is measuring.</returns>
        ///  <see cref="IAxisDescription"/>
        IAxisDescription[] AxisDescriptions { get; }

        /// <returns> the ICoordinateReferenceSystem from which this IReferencedSystem is transformed.
        /// If this IReferencedSystem is not transformed, returns this object. </returns>
        ///  <seealso cref="IGeographicSystem"/>
        ///  <seealso cref="IProjectionSystem"/>
        ICoordinateReferenceSystem Reference { get; }


        /// <returns> the geodetic ICoordinateReferenceSystem of a any ICoordinateReferenceSystem. </returns>
        IGeographic2DSystem Geographic2DReference { get; }

        /// <summary>
        /// Check to see if these systems are identical in all ways.
        /// </summary>
        /// <param name="system">ICoordinateReferenceSystem to be checked</param>
        /// <returns>T/F - the systems are the same in all ways.</returns>
        bool IsEquivalent(ICoordinateReferenceSystem system);

        /// <summary>
        /// Returns a ISystemConverter For Transforming Coordinates from 
        /// One Coordinate System to another.
        /// </summary>
        /// <param name="toSystem">The Coordinate System that we want to transform our data to.</param>
        /// <param name="badValue">
        /// This parameter represents the double value that will replace coordinates 
        /// that clearly do not belong to our current coordinate system. 
        /// This will typically be used when points on opposite ends of the world are trying 
        /// to be shown on the same map. </param>
        /// <param name="useBestEffort">
        /// This boolean flag is used to decide whether or not best effort methods will be used in coordinate transformations.
        /// </param>
        /// <param name="transformOverride">
        /// This parameter provides users the ability to substitute in a specific
        /// IGeographicTransform of their choice to override default methods used for Coordinate transforms.
        /// </param>
        ISystemConverter GetSystemConverter(ICoordinateReferenceSystem toSystem, double badValue,
                bool useBestEffort, IGeographicTransform transformOverride);
    }

    /// <summary>
    /// Provides connection to Service for converting coordinates between coordinate reference systems.
    /// </summary>
    public interface ICoordinateService
    {
        /// <returns> an array of all available IGeographicSystems. </returns>
        IGeographicSystem[] AllGeographicSystems { get; }

        /// <returns> an array of all available IProjectionSystems. </returns>
        IProjectionSystem[] AllProjectionSystems { get; }

        /// <returns> an array of supported system exchange formats. </returns>
        string[] SystemExchangeFormats { get; }

        /// <returns> an IxteVio.Carto.Factory.IFactory instance to obtain system
        /// and system component instances which are not already available through
        /// this service </returns>
        ICartoFactory CartoFactory { get; }

        /// <summary>
        /// Look up a IGeographicSystem given the authority code. Normally, a user
        /// will ask for the same instance the service provides. However, this is
        /// not guaranteed.
        /// </summary>
        /// <param name="code"> a valid EPSG Authority code </param>
        /// <returns> the IGeographicSystem with that authority code, or null if no
        /// such system exists. </returns>
        ICoordinateReferenceSystem FindSystemByCode(int code);


        /// <summary>
        /// Returns the geographic transforms that can connect the two systems; the list may be
        /// empty when no path exists.
        /// </summary>
        IList<IGeographicTransform> FindUseableGeographicTransforms(
            ICoordinateReferenceSystem fromSystem, ICoordinateReferenceSystem toSystem);

        /// <summary>
        /// Builds a system from a key obtained from Key or ParseKey.
        /// </summary>
        ICoordinateReferenceSystem NewSystemFromKey(ISystemKey key);

        /// <summary>
        /// Obtain a coordinate reference system key from within a spatially enabled Driver.
        /// </summary>
        /// <param name="keyString"> a string which represents the system key of a spatially enabled Driver.</param>
        /// <returns>The parsed system key.</returns>
        ISystemKey ParseKey(String keyString);

        /// <returns> a System Exchanger capable of serializing <code>ICoordinateReferenceSystem</code>
        /// instances into and out of specific formats. Each format will have a unique
        /// key. </returns>
        /// <exception cref="IllegalArgumentException"> if the format argument does not
        ///         correspond to a valid system exchanger. </exception>
        ISystemExchanger GetSystemExchanger(String exchangeFormat);

        /// <summary>
        /// Creates a uniquely-named ILocalSystem from the given specification.
        /// </summary>
        /// <param name="name"> a user-specified name for the resulting system.</param>
        /// <param name="isThreeD"> create as a three-dimensional system?</param>
        /// <param name="axisUnit"> the unit of the x-, y-, and z-axes.</param>
        /// <returns> the ILocalSystem</returns>
        /// <exception cref="CoordinateServiceException"> may thrown if, e.g., the name is not unique.</exception>
        ILocalSystem CreateLocalSystem(String name, bool isThreeD, IUnit axisUnit);

        /// <summary>
        /// Creates a uniquely-named LocalSystem from the given specification.
        /// </summary>
        /// <param name="name"> a user-specified name for the resulting system.</param>
        /// <param name="horizontalUnit"> the unit of the first two axes.</param>
        /// <param name="verticalUnit"> the unit of the third axis (can be null for two-dimensional systems)</param>
        /// <returns>the ILocalSystem.</returns>
        /// <exception cref="CoordinateServiceException"> may thrown if, e.g., the name is not unique.</exception>
        ILocalSystem CreateLocalSystem(String name, IUnit horizontalUnit, IUnit verticalUnit);
    }

    /// <summary>
    /// Common properties of objects defined by the EPSG database.
    /// </summary>
    public interface IEPSGObject
    {
        String Name { get; }

        /// <summary>
        /// The code is nullable: user-defined objects with no EPSG entry may report null.
        /// </summary>
        Nullable<int> EPSGCode { get; }

        /// <summary>
        /// Points to an EPSG object that is equivalent to this one when this object's own code
        /// differs or is missing.
        /// </summary>
        Nullable<int> EquivalentEPSGCode { get; }

        String Description { get; }

        String DataSource { get; }

        String InformationSource { get; }

        String Remarks { get; }
    }

    /// <summary>
    /// A vertical system measured against an ellipsoid.
    /// </summary>
    public interface IEllipsoidalVerticalSystem : IVerticalSystem
    {
        /// <summary>
        /// The offset is applied relative to VerticalOriginSystem.
        /// </summary>
        double VerticalOffset { get; }

        IGeographic3DSystem VerticalOriginSystem { get; }
    }

    /// <summary>
    /// A system derived from another system through an engineering conversion.
    /// </summary>
    public interface IEngineeringSystem : IReferencedSystem
    {
        IEngineeringConversion Conversion { get; }

        IUnit SurfaceUnit { get; }
    }

    /// <summary>
    /// An earth-centred, earth-fixed cartesian system.
    /// </summary>
    public interface IGeocentricSystem : ICoordinateReferenceSystem
    {
        IUnit Unit { get; }

        IGeographicTransform[] PreferredTransforms { get; }

        IGeographic3DSystem Geographic3DSystem { get; }
    }

    /// <summary>
    /// A two-dimensional geographic system.
    /// </summary>
    public interface IGeographic2DSystem : IGeographicSystem
    {
        IGeographic3DSystem Geographic3DReference { get; }
    }

    /// <summary>
    /// A three-dimensional geographic system.
    /// </summary>
    public interface IGeographic3DSystem : IGeographicSystem
    {
        IGeocentricSystem GeocentricReference { get; }

        IGeographic2DSystem Geographic2DSystem { get; }
    }

    /// <summary>
    /// A latitude/longitude system based on a geodetic datum.
    /// </summary>
    public interface IGeographicSystem : IReferencedSystem
    {
        IUnit LatLonUnit { get; }

        IUnit HeightUnit { get; }

        IGeodeticDatum Datum { get; }

        IGeographicTransform[] PreferredTransforms { get; }
    }

    /// <summary>
    /// A vertical system measured against gravity.
    /// </summary>
    public interface IGravitationalVerticalSystem : IVerticalSystem
    {
        IVerticalDatum VerticalDatum { get; }

        IVerticalTransform[] PreferredTransforms { get; }
    }

    /// <summary>
    /// A vertical system offset from another vertical system.
    /// </summary>
    public interface IOffsetVerticalSystem : IVerticalSystem
    {
        DoubleQuantity Offset { get; }

        IVerticalSystem VerticalReference { get; }
    }

    /// <summary>
    /// A projected coordinate reference system.
    /// </summary>
    public interface IProjectionSystem : IReferencedSystem
    {
        IUnit Unit { get; }

        IProjectionConversion ProjectionConversion { get; }

        IProjectionTransform[] PreferredTransforms { get; }

        /// <summary>
        /// This overload picks transforms by projection only; the next one also lets the caller
        /// override the geographic step.
        /// </summary>
        ISystemConverter GetSystemConverter(IProjectionSystem toSystem, double badValue,
                bool useBestEffort, IProjectionTransform projectionOverride);

        ISystemConverter GetSystemConverter(IProjectionSystem toSystem, double badValue,
                bool useBestEffort, IProjectionTransform projectionOverride, IGeographicTransform geographicOverride);
    }

    /// <summary>
    /// A system that can convert coordinates to and from its reference system.
    /// </summary>
    public interface IReferencedSystem : ICoordinateReferenceSystem
    {
        /// <summary>
        /// Both the input and the output are expressed in the system returned by Reference; when
        /// this system is not transformed, the conversion maps the system onto itself.
        /// </summary>
        Point2d[] ConvertToReference(Point2d[] points);

        Point3d[] ConvertToReference(Point3d[] points);

        Point2d[] ConvertFromReference(Point2d[] points);

        Point3d[] ConvertFromReference(Point3d[] points);
    }

    /// <summary>
    /// Converts points and vectors from one coordinate reference system to another.
    /// </summary>
    public interface ISystemConverter
    {
        ICoordinateReferenceSystem FromSystem { get; }

        ICoordinateReferenceSystem ToSystem { get; }

        /// <summary>
        /// When true, conversion leaves every coordinate unchanged.
        /// </summary>
        bool IsIdentity { get; }

        /// <summary>
        /// Output coordinates that cannot belong to the target system are replaced by this value
        /// instead of raising an error.
        /// </summary>
        double BadValue { get; }

        bool UseBestEffort { get; }

        Point3d Convert(Point3d p);

        Point3d[] Convert(Point3d[] points);

        Point2d Convert(Point2d p);

        Point2d[] Convert(Point2d[] points);

        Vector3d Convert(Vector3d v, IUnit angleUnit);

        Vector3d[] Convert(Vector3d[] vectors, IUnit angleUnit);

        Vector2d Convert(Vector2d v, IUnit angleUnit);

        Vector2d[] Convert(Vector2d[] vectors, IUnit angleUnit);

        /// <summary>
        /// In-place overloads overwrite the caller's array; the bool reports whether the conversion
        /// succeeded.
        /// </summary>
        bool ConvertInPlace(Point3d[] points);

        bool ConvertInPlace(Point2d[] points);

        bool ConvertInPlace(Vector3d[] vectors, IUnit angleUnit);

        bool ConvertInPlace(Vector2d[] vectors, IUnit angleUnit);

        /// <summary>
        /// The flat arrays hold interleaved coordinates, x,y pairs here or x,y,z triples in
        /// Convert3d, and results must be at least as long as points.
        /// </summary>
        bool Convert2d(double[] points, double[] results);

        bool Convert2dAzimuth(double[] points, double[] results, IUnit angleUnit);

        bool Convert3d(double[] points, double[] results);

        bool Convert3dAzimuthInclination(double[] points, double[] results, IUnit angleUnit);

        /// <summary>
        /// Parallel arrays are converted index by index, so every input and output array must have
        /// the same length.
        /// </summary>
        bool Convert(double[] x, double[] y, double[] z, double[] azimuth, double[] inclination,
                double[] xOut, double[] yOut, double[] zOut, double[] azimuthOut, double[] inclinationOut, IUnit angleUnit);
    }

    /// <summary>
    /// Serializes coordinate reference systems into and out of a specific format.
    /// </summary>
    public interface ISystemExchanger
    {
        String Format { get; }

        String ExportSystem(ICoordinateReferenceSystem coordinateSystem);

        /// <summary>
        /// May throw IncompatibleFormatException when the text does not match Format.
        /// </summary>
        ICoordinateReferenceSystem ImportSystem(String importString);

        void ExportSystem(ICoordinateReferenceSystem coordinateSystem, TextWriter writer);

        ICoordinateReferenceSystem ImportSystem(TextReader reader);
    }

    /// <summary>
    /// Uniquely identifies a coordinate reference system.
    /// </summary>
    public interface ISystemKey
    {
        /// <summary>
        /// Keys are compared with IsEqual; reference equality is not used.
        /// </summary>
        bool IsEqual(ISystemKey rhs);

        String ToString();
    }

    /// <summary>
    /// A one-dimensional vertical system.
    /// </summary>
    public interface IVerticalSystem : ICoordinateReferenceSystem
    {
        /// <summary>
        /// Tells callers whether larger values point up or down, which they need before combining
        /// this axis with heights or depths.
        /// </summary>
        bool PositiveIsUp { get; }

        IUnit Unit { get; }
    }
}
