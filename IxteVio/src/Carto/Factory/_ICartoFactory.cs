/*
 * Declares the contracts for building coordinate reference systems and their parts. ICartoFactory
 * hands out one sub-factory per kind of system and itself builds areas, axis descriptions and
 * parameter sets. Most sub-factories offer three kinds of method: Create methods that assemble a
 * new object from parts, GetPredefined methods that take a typed constraints object, and lookups
 * by integer code. Objects pass between them. Areas, axes and parameter sets from ICartoFactory
 * feed the conversions, transforms and datums of the sub-factories, and geographic systems are the
 * references that projection systems are built on.
 */
using System;

using IxteVio.Data;
using IxteVio.Security;
using IxteVio.Unit;
using IxteVio.Carto.Elements;

namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Each property returns the sub-factory for one kind of system, and the methods build the
    /// shared pieces those sub-factories take as arguments.
    /// </summary>
    public interface ICartoFactory
    {
        ICompoundSystemFactory CompoundSystemFactory
        {get;}
        IEngineeringSystemFactory EngineeringSystemFactory
        {get;}
        IGeocentricSystemFactory GeocentricSystemFactory
        {get;}
        IGeographicSystemFactory GeographicSystemFactory
        {get;}
        ILocalSystemFactory LocalSystemFactory
        {get;}
        IProjectionSystemFactory ProjectionSystemFactory
        {get;}
        IVerticalSystemFactory VerticalSystemFactory
        {get;}
        
        IArea CreateArea(String name, String areaDescription);
    	/// <summary>
    	/// GetPredefined is overloaded only by constraints type, so the compile-time type of the
    	/// argument picks whether areas, axis descriptions or parameter descriptions come back.
    	/// </summary>
    	IArea[] GetPredefined(AreaConstraints constraints);

        IAxisDescription CreateAxisDescription(String name, String description, String orientation,
            string abbreviation, IUnit unit);
        IAxisDescription[] GetPredefined(AxisDescriptionConstraints constraints);

        IParameterSet CreateParameterSet();
        /// <summary>
        /// Builds a set from parameter descriptions, such as those returned by
        /// GetPredefined(ParameterDescriptionConstraints).
        /// </summary>
        IParameterSet CreateParameterSet(IParameterDescription[] descriptions);
        IParameterDescription[] GetPredefined(ParameterDescriptionConstraints constraints);
    }

    public interface ICompoundSystemFactory
    {
        /// <summary>
        /// These three overloads differ only in the type of the horizontal system, so the
        /// compile-time type of that argument selects which one runs.
        /// </summary>
        ICompoundSystem Create(String name, String dataSource, String informationSource, 
            String remarks, IGeographic2DSystem horizontalSystem, IVerticalSystem verticalSystem);

        ICompoundSystem Create(String name, String dataSource, String informationSource, 
            String remarks, IProjectionSystem horizontalSystem, IVerticalSystem verticalSystem);

        ICompoundSystem Create(String name, String dataSource, String informationSource, 
            String remarks, IEngineeringSystem horizontalSystem, IVerticalSystem verticalSystem);

        /// <summary>
        /// Unlike the overloads above, this takes no name or source strings and no vertical system,
        /// only a horizontal system and a vertical unit.
        /// </summary>
        ICompoundSystem Create(ICoordinateReferenceSystem horizontalSystem,
            IUnit verticalUnit);
        
        ICompoundSystem[] GetPredefined(CompoundSystemConstraints constraints);
        /// <summary>
        /// Returns one system by integer code, whereas GetPredefined returns an array of those
        /// matching the constraints.
        /// </summary>
        ICompoundSystem GetSystem(int code);
    }

    public interface IEngineeringSystemFactory
    {
        /// <summary>
        /// The new system is tied to its reference system through the given conversion.
        /// </summary>
        IEngineeringSystem CreateSystem(String name, String dataSource, String informationSource,
            String remarks, IAxisDescription[] axes, ICoordinateReferenceSystem reference, 
            IEngineeringConversion conversion);
        IEngineeringSystem[] GetPredefined(EngineeringSystemConstraints constraints);
        IEngineeringSystem GetSystem(int code);

        /// <summary>
        /// Defines the conversion by three pairs of points, e1–e3 and r1–r3, rather than by a
        /// method and parameter set as the next overload does.
        /// </summary>
        IEngineeringConversion CreateConversion(String name, Point2d e1, Point2d e2, Point2d e3,
            Point2d r1, Point2d r2, Point2d r3);
        IEngineeringConversion CreateConversion(String name, String scope,
            String remarks, IArea areaOfUse, IEngineeringConversionMethod method, 
            IParameterSet parameters);
        IEngineeringConversion[] GetPredefinedConversions(EngineeringConversionConstraints constraints);
        IEngineeringConversion GetConversion(int code);

        IEngineeringConversionMethod[] GetPredefinedMethods(EngineeringConversionMethodConstraints constraints);
        IEngineeringConversionMethod GetConversionMethod(int code);
    }

    public interface IGeocentricSystemFactory
    {
        IGeocentricSystem[] GetPredefined(GeocentricSystemConstraints constraints);
        IGeocentricSystem GetSystem(int code);
    }

    public interface IGeographicSystemFactory
    {
        /// <summary>
        /// Builds a 2D geographic system on a datum, with separate horizontal and vertical units
        /// and a list of preferred transforms.
        /// </summary>
        IGeographic2DSystem CreateSystem(String name, String dataSource, String informationSource,
            String remarks, IGeodeticDatum datum, IUnit horizontalUnit, IUnit verticalUnit, 
            IGeographicTransform[] preferredTransforms);
        /// <summary>
        /// Takes an existing system and returns a 2D system with the given units and preferred
        /// transforms.
        /// </summary>
        IGeographic2DSystem Recreate(IGeographicSystem original, 
            IUnit horizontalUnit, IUnit verticalUnit,
            IGeographicTransform[] preferredTransforms);
        IGeographicSystem[] GetPredefined(GeographicSystemConstraints constraints);
        IGeographicSystem GetSystem(int code);
        /// <summary>
        /// Chooses one system from the candidate codes, using the area bounded by areaMin and
        /// areaMax.
        /// </summary>
        IGeographicSystem SelectBestSystem(int[] epsgCodes, Point2d areaMin, Point2d areaMax);

        IGeographicTransformMethod[] GetPredefined(GeographicTransformMethodConstraints constraints);
        IGeographicTransformMethod GetMethod(int code);

        /// <summary>
        /// A simple transform joins two geographic systems through a method and parameter set.
        /// </summary>
        ISimpleGeographicTransform CreateTransform(string name, string remarks,
            IArea areaOfUse, String scope, IGeographicSystem fromSystem,
               IGeographicSystem toSystem,
             IGeographicTransformMethod method, IParameterSet parameters);
        /// <summary>
        /// The compound form chains existing transforms given as the path array instead of naming a
        /// method.
        /// </summary>
        ICompoundGeographicTransform CreateTransform(String name, String remarks,
            IArea areaOfUse, string scope, IGeographicTransform[] path);

        IGeographicTransform[] GetPredefined(GeographicTransformConstraints constraints);
        IGeographicTransform GetTransform(int code);
     
        IGeodeticDatum CreateDatum(String name, IEllipsoid ellipsoid, 
            IPrimeMeridian primeMeridian, IArea areaOfUse, String originDescription,
            String realizationEpoch, String scope);


        /// <summary>
        /// The short overload omits area of use, origin description, realization epoch and scope.
        /// </summary>
        IGeodeticDatum CreateDatum(String name, IEllipsoid ellipsoid, 
            IPrimeMeridian primeMeridian);

        IGeodeticDatum[] GetPredefined(GeodeticDatumConstraints constraints);
        IGeodeticDatum GetDatum(int code);
  
        /// <summary>
        /// All four take two DoubleQuantity values after the name, so C# could not tell them apart
        /// as overloads. The method name is what states whether the second value is the minor axis,
        /// eccentricity, flattening or inverse flattening.
        /// </summary>
        IEllipsoid CreateUsingMinorAxis(string name, DoubleQuantity semiMajorAxis, DoubleQuantity semiMinorAxis);
        IEllipsoid CreateUsingEccentricity(string name, DoubleQuantity semiMajorAxis, DoubleQuantity eccentricity);
        IEllipsoid CreateUsingFlattening(string name, DoubleQuantity semiMajorAxis, DoubleQuantity flattening);
        IEllipsoid CreateUsingInverseFlattening(string name, DoubleQuantity semiMajorAxis, DoubleQuantity invFlattening);
        IEllipsoid[] GetPredefined(EllipsoidConstraints constraints);
        IEllipsoid GetEllipsoid(int code);

        /// <summary>
        /// The meridian is given by its longitude relative to Greenwich.
        /// </summary>
        IPrimeMeridian CreatePrimeMeridian(string name, DoubleQuantity greenwichLongitude);
        IPrimeMeridian[] GetPredefined(PrimeMeridianConstraints constraints);
        IPrimeMeridian GetPrimeMeridian(int code);
    }

    public interface ILocalSystemFactory
    {
        /// <summary>
        /// Builds a system from a name and axes alone, with no datum or reference system.
        /// </summary>
        ILocalSystem Create(string name, IAxisDescription[] axes);
    }

    /// <summary>
    /// Adds a unit measurement to the members inherited from IEPSGObject.
    /// </summary>
    public interface IParameterDescription : IEPSGObject
    {
        IUnitMeasurement UnitMeasurement
        {get;}
    }

    /// <summary>
    /// Entries are addressed either by string name or by integer EPSG code. Values come as a double
    /// with a unit, an Int32 or a String.
    /// </summary>
    public interface IParameterSet 
    {
        string[] Names
        {get;}
        Parameter[] Parameters
        {
            get;
        }

        void Add(Parameter parameter);
        void Add(string name, Double val, IUnit unit);
        void Add(string name, Int32 val);
        void Add(string name, String val);

        /// <summary>
        /// These take the same three value kinds as the name-keyed Add overloads, but are keyed by
        /// EPSG code; Remove, however, only accepts a name.
        /// </summary>
        void Add(int epsgCode, Double val, IUnit unit);
        void Add(int epsgCode, Int32 val);
        void Add(int epsgCode, String val);

        int Size { get; }

        void Remove(string name);
        Parameter Find(string name);
        Parameter Find(int code);
        /// <summary>
        /// Returns the value as a plain double instead of a Parameter object.
        /// </summary>
        double FindDouble(int code);
        /// <summary>
        /// Returns an IParameterSet, so callers read the converted values from the returned set.
        /// </summary>
        IParameterSet ConvertToStandardUnits();
        void Clear();
    }

    public interface IProjectionSystemFactory
    {
        IProjectionSystem CreateSystem(String name, String dataSource, String informationSource, string remarks,
            IArea areaOfUse, IAxisDescription[] axes, IGeographicSystem reference, 
            IProjectionConversion projection, IProjectionTransform[] preferredTransforms);

        /// <summary>
        /// Builds a system from a zone number and hemisphere on the given geographic reference,
        /// without a conversion argument.
        /// </summary>
        IProjectionSystem CreateSystem(Int32 zone, Boolean isNorthHemisphere, 
            IGeographicSystem reference);
        
        /// <summary>
        /// Unlike the geographic Recreate, this takes both projection transforms and geographic
        /// transforms along with one unit.
        /// </summary>
        IProjectionSystem Recreate(IProjectionSystem original, IUnit unit,
            IProjectionTransform[] projectionTransforms, 
            IGeographicTransform[] geographicTransforms);
        
        IProjectionSystem[] GetPredefined(ProjectionSystemConstraints constraints);
        IProjectionSystem GetSystem(int code);
        /// <summary>
        /// Same form as the geographic SelectBestSystem: candidate codes plus two corner points of
        /// an area.
        /// </summary>
        IProjectionSystem SelectBestSystem(int[] epsgCodes, Point2d areaMin, Point2d areaMax);

        IProjectionConversion CreateConversion(string name, IArea areaOfUse,
            String scope, String remarks, IProjectionConversionMethod method, 
            IParameterSet parameters);
        IProjectionConversion[] GetPredefined(ProjectionConversionConstraints constraints);
        IProjectionConversion GetConversion(int code);

        IProjectionConversionMethod[] GetPredefined(ProjectionConversionMethodConstraints constraints);
        IProjectionConversionMethod GetMethod(int code);


        /// <summary>
        /// These transforms join two projection systems, while the geographic factory's transforms
        /// join geographic systems.
        /// </summary>
        IProjectionTransform CreateTransform(string name, IArea areaOfUse, string scope, 
            string remarks, IProjectionSystem fromSystem, IProjectionSystem toSystem, 
            IProjectionTransformMethod method, IParameterSet parameters);
        IProjectionTransform[] GetPredefined(ProjectionTransformConstraints constraints);
        IProjectionTransform GetProjectionTransform(int code);
        /// <summary>
        /// C# cannot overload on return type alone, so the single-int lookups carry distinct names:
        /// GetMethod, GetTransformMethod, GetConversion and GetProjectionTransform.
        /// </summary>
        IProjectionTransformMethod[] GetPredefined(ProjectionTransformMethodConstraints constraints);
        IProjectionTransformMethod GetTransformMethod(int code);    
    }

    public interface IVerticalSystemFactory
    {
        /// <summary>
        /// The Create overloads return different vertical system kinds, chosen by parameter list.
        /// This one defines a system by an offset from another vertical system.
        /// </summary>
        IOffsetVerticalSystem Create(String name, String axisName, String axisDescription, 
            String axisAbbreviation, String description, String dataSource, 
            String informationSource, String remarks, Double offset, IVerticalSystem system);

        /// <summary>
        /// A gravitational system takes a vertical datum. This overload takes a prepared axis,
        /// while the next one builds the axis from its name, description, abbreviation, direction
        /// and unit.
        /// </summary>
        IGravitationalVerticalSystem Create(string name, IAxisDescription axis,
            String dataSource, string informationSource, String remarks, 
            IVerticalDatum datum);

        IGravitationalVerticalSystem Create(string name, 
            String axisName, String axisDescription, 
            String axisAbbreviation, bool isUp, IUnit axisUnit, 
            String dataSource, string informationSource, String remarks, 
            IVerticalDatum datum);

        /// <summary>
        /// An ellipsoidal system is defined relative to a 3D geographic system, with an offset.
        /// </summary>
        IEllipsoidalVerticalSystem Create(string name, 
            String axisName, String axisDescription, 
            String axisAbbreviation, bool isUp, IUnit axisUnit, String description, 
            String dataSource, String informationSource, String remarks, Double offset, 
            IGeographic3DSystem system);

        /// <summary>
        /// The unreferenced form has no datum, offset or other system.
        /// </summary>
        IUnreferencedVerticalSystem Create(string name, 
             String axisName, String axisDescription, String axisAbbreviation, 
            bool isUp, IUnit axisUnit, String description, 
            String dataSource, string informationSource, String remarks);

        IVerticalSystem Recreate(IVerticalSystem original, IUnit verticalUnit);

        /// <summary>
        /// Takes gravitational-system constraints but returns the general IVerticalSystem type.
        /// </summary>
        IVerticalSystem[] GetPredefined(GravitationalVerticalSystemConstraints constraints);
        IVerticalSystem GetSystem(int code);

        IVerticalDatum CreateVerticalDatum(string name, string originDescription,
            IArea areaOfUse, String dataSource, String informationSource, String remarks);

     
        IVerticalDatum[] GetPredefinedVerticalDatums(VerticalDatumConstraints constraints);
        IVerticalDatum GetDatum(int code);

        /// <summary>
        /// Links a 3D geographic system, a 2D geographic system and a vertical system through one
        /// method and parameter set.
        /// </summary>
        IVerticalTransform CreateVerticalTransform(string name,
            IGeographic3DSystem g3dSystem, IGeographic2DSystem g2dSystem,
            IVerticalSystem verticalSystem,
            IVerticalTransformMethod method, IParameterSet parameters, 
            IArea areaOfUse,
            string description, string dataSource, string informationSource, 
            string remarks, string scope);
        IVerticalTransform[] GetPredefined(VerticalTransformConstraints constraints);
        IVerticalTransform GetTransform(int code);

        IVerticalTransformMethod[] GetPredefined(VerticalTransformMethodConstraints constraints);
        IVerticalTransformMethod GetMethod(int code);
    }
}
