using System;
using IxteVio.Carto.Factory;
using IxteVio.Unit;

namespace IxteVio.Carto.Elements
{
    /// <summary>
    /// A geographic area of use.
    /// </summary>
    public interface IArea : IEPSGObject, IComparable<IArea>
    {
        String ISOa2 { get; }

        String ISOa3 { get; }

        String ISOn { get; }

        /// <summary>
        /// The bounding points are returned in the given CRS, which is why a system has to be
        /// supplied.
        /// </summary>
        Point2d[] GetBoundingPoints(ICoordinateReferenceSystem crs);
    }

    /// <summary>
    /// A geographic transform made of a chain of geographic transforms.
    /// </summary>
    public interface ICompoundGeographicTransform : IGeographicTransform
    {
        /// <summary>
        /// Returns the transforms in the order they are applied, from the source system to the
        /// target.
        /// </summary>
        IGeographicTransform[] GetTransformPath();
    }

    /// <summary>
    /// A transform between two coordinate reference systems.
    /// </summary>
    public interface ICoordinateTransform : IEPSGObject
    {
        IArea AreaOfUse { get; }

        String Scope { get; }

        ICoordinateReferenceSystem FromSystem { get; }

        ICoordinateReferenceSystem ToSystem { get; }

        bool IsEquivalent(ICoordinateTransform other);
    }

    /// <summary>
    /// The method used by a coordinate transform.
    /// </summary>
    public interface ICoordinateTransformMethod : IEPSGObject
    {
        String Formula { get; }

        String Example { get; }

        /// <summary>
        /// When false, the method can only convert from FromSystem to ToSystem.
        /// </summary>
        bool IsReversible { get; }

        IParameterDescription[] ParameterDescriptions { get; }

        bool IsEquivalent(ICoordinateTransformMethod other);
    }

    /// <summary>
    /// A datum.
    /// </summary>
    public interface IDatum : IEPSGObject, IComparable<IDatum>
    {
        IArea AreaOfUse { get; }

        String OriginDescription { get; }

        String RealizationEpoch { get; }

        String Scope { get; }

        bool IsEquivalent(IDatum other);
    }

    /// <summary>
    /// An ellipsoid approximating the shape of the earth.
    /// </summary>
    public interface IEllipsoid : IEPSGObject, IComparable<IEllipsoid>
    {
        DoubleQuantity SemiMajorAxis { get; }

        DoubleQuantity SemiMinorAxis { get; }

        /// <summary>
        /// Eccentricity and inverse flattening are derived from the two axes; for example, axes of
        /// 6378137 and 6356752.314 give an inverse flattening of about 298.257.
        /// </summary>
        DoubleQuantity Eccentricity { get; }

        DoubleQuantity InverseFlattening { get; }

        bool IsEquivalent(IEllipsoid other);
    }

    /// <summary>
    /// The conversion defining an engineering system.
    /// </summary>
    public interface IEngineeringConversion : IEPSGObject, IComparable<IEngineeringConversion>
    {
        IArea AreaOfUse { get; }

        String Scope { get; }

        IEngineeringConversionMethod Method { get; }

        IParameterSet Parameters { get; }

        bool IsEquivalent(IEngineeringConversion other);
    }

    /// <summary>
    /// The method used by an engineering conversion.
    /// </summary>
    public interface IEngineeringConversionMethod : IEPSGObject, IComparable<IEngineeringConversionMethod>
    {
        String Formula { get; }

        String Example { get; }

        IParameterDescription[] ParameterDescriptions { get; }

        bool IsEquivalent(IEngineeringConversionMethod other);
    }

    /// <summary>
    /// A geodetic datum.
    /// </summary>
    public interface IGeodeticDatum : IDatum
    {
        /// <summary>
        /// A false value marks a datum that is not tied to the earth, such as a local engineering
        /// datum.
        /// </summary>
        bool IsGeoReferenced { get; }

        IEllipsoid Ellipsoid { get; }

        IPrimeMeridian PrimeMeridian { get; }
    }

    /// <summary>
    /// A transform between two geographic systems.
    /// </summary>
    public interface IGeographicTransform : ICoordinateTransform, IComparable<IGeographicTransform>
    {
        IGeographic2DSystem FromGeographicSystem { get; }

        IGeographic2DSystem ToGeographicSystem { get; }
    }

    /// <summary>
    /// A prime meridian.
    /// </summary>
    public interface IPrimeMeridian : IEPSGObject, IComparable<IPrimeMeridian>
    {
        DoubleQuantity GreenwichLongitude { get; }

        bool IsEquivalent(IPrimeMeridian other);
    }

    /// <summary>
    /// The conversion defining a projection system.
    /// </summary>
    public interface IProjectionConversion : IEPSGObject, IComparable<IProjectionConversion>
    {
        IArea AreaOfUse { get; }

        String Scope { get; }

        IProjectionConversionMethod Method { get; }

        IParameterSet Parameters { get; }

        bool IsEquivalent(IProjectionConversion other);
    }

    /// <summary>
    /// The method used by a projection conversion.
    /// </summary>
    public interface IProjectionConversionMethod : IEPSGObject, IComparable<IProjectionConversionMethod>
    {
        String Formula { get; }

        String Example { get; }

        IParameterDescription[] ParameterDescriptions { get; }

        bool IsEquivalent(IProjectionConversionMethod other);
    }

    /// <summary>
    /// A transform between two projection systems.
    /// </summary>
    public interface IProjectionTransform : ICoordinateTransform, IComparable<IProjectionTransform>
    {
        IProjectionSystem FromProjectionSystem { get; }

        IProjectionSystem ToProjectionSystem { get; }

        IProjectionTransformMethod Method { get; }

        IParameterSet Parameters { get; }
    }

    /// <summary>
    /// A geographic transform defined by a single method.
    /// </summary>
    public interface ISimpleGeographicTransform : IGeographicTransform
    {
        IGeographicTransformMethod Method { get; }

        IParameterSet Parameters { get; }
    }

    /// <summary>
    /// A transform between a geographic and a vertical system.
    /// </summary>
    public interface IVerticalTransform : ICoordinateTransform, IComparable<IVerticalTransform>
    {
        IGeographic3DSystem Geographic3DSystem { get; }

        IVerticalSystem VerticalSystem { get; }

        IGeographic2DSystem Geographic2DSystem { get; }

        IVerticalTransformMethod Method { get; }

        IParameterSet Parameters { get; }
    }
}
