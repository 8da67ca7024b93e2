/*
 * Declares the contract for a wellbore held by IxteVio. It covers header attributes, depth values
 * with their units and datums, related logs, picks and velocities, and the geometry of the bore
 * path. Most attributes come as get/set pairs, and numeric depths add a getter that picks the
 * unit, so one value has three entry points. Geometry is read four ways, which differ in how the
 * output frame is chosen: a PathType, a CoordSystem, a WellVelocity, or a velocity with a
 * CoordSystem. Non-initialized objects, the state isNil reports, serve both as "use the default"
 * arguments and as "nothing there" results.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace com.ixtevio
{
    /// <summary>
    /// Extends IEntity, so a wellbore can be passed wherever an entity is expected, and
    /// IWellBoreClass.narrowEntity turns such an entity back into a WellBore. Members use the
    /// concrete types WellBore, Project, Well and so on rather than their interfaces. Variants of
    /// one operation are told apart by name suffixes such as WithDefaultUnit or WithCoordSystem
    /// instead of C# overloads.
    /// </summary>
    [Description("Contains wellbore header information and the geometry information of the wellbore path (position log.)")]
    public interface IWellBore : IEntity
    {

        /// <summary>
        /// Members carry the implicit values 0 to 3 in declaration order, so inserting or
        /// reordering names changes the integer each one maps to. An unset variable of this type
        /// reads as GALRINIA_TOTAL_DEPTH (0), not as the unknown member.
        /// </summary>
        [Description("The standard bottom hole type.\n@enum GALRINIA_TOTAL_DEPTH A point corresponding to the bottom of the WellBore.\n@enum GALRINIA_DRILLERS_TOTAL_DEPTH A point corresponding to the maximum depth reached by the driller. The final WellBore bottomhole depth may be less since the well is usually plugged back.\n@enum GALRINIA_LOGGERS_TOTAL_DEPTH A point corresponding to the maximum depth reached by wireline logging. Compare with WellBore td and drillers bottom hole.\n@enum GALRINIA_UNKNOWN_TOTAL_DEPTH_REFERENCE Unknown.")]
        public enum TotalDepthReference { GALRINIA_TOTAL_DEPTH, GALRINIA_DRILLERS_TOTAL_DEPTH, GALRINIA_LOGGERS_TOTAL_DEPTH, GALRINIA_UNKNOWN_TOTAL_DEPTH_REFERENCE }

        /// <summary>
        /// Implicit values run from 0 to 6 in declaration order. default(WellDepthDatum) is
        /// GALRINIA_KELLY_BUSHING, so an uninitialized field names a real datum rather than
        /// GALRINIA_UNKNOWN_WELL_DEPTH_DATUM.
        /// </summary>
        [Description("The well depth datum.\n  GALRINIA_KELLY_BUSHING\n  GALRINIA_GROUND_LEVEL\n  GALRINIA_DERRICK_FLOOR\n  GALRINIA_ROTARY_TABLE\n  GALRINIA_SEA_LEVEL\n  GALRINIA_BORE_SURFACE\n  GALRINIA_UNKNOWN_WELL_DEPTH_DATUM")]
        public enum WellDepthDatum { GALRINIA_KELLY_BUSHING, GALRINIA_GROUND_LEVEL, GALRINIA_DERRICK_FLOOR, GALRINIA_ROTARY_TABLE, GALRINIA_SEA_LEVEL, GALRINIA_BORE_SURFACE, GALRINIA_UNKNOWN_WELL_DEPTH_DATUM }

        /// <summary>
        /// Implicit values run from 0 to 5. This interface reads the method through getCalcMethod
        /// but has no matching setter, so through it the method can only be inspected, not chosen.
        /// </summary>
        [Description("The method used to calculate well path from a directional survey.\n  GALRINIA_RADIUS_OF_CURVATURE\n  GALRINIA_MINIMUM_CURVATURE\n  GALRINIA_BALANCED_TANGENTIAL\n  GALRINIA_AVERAGE_ANGLE\n  GALRINIA_TANGENTIAL\n  GALRINIA_UNKNOWN_CALCULATION_METHOD")]
        public enum CalculationMethod { GALRINIA_RADIUS_OF_CURVATURE, GALRINIA_MINIMUM_CURVATURE, GALRINIA_BALANCED_TANGENTIAL, GALRINIA_AVERAGE_ANGLE, GALRINIA_TANGENTIAL, GALRINIA_UNKNOWN_CALCULATION_METHOD }

        /// <summary>
        /// The first member, GALRINIA_X_Y_D, is the default path type used by the methods that take no
        /// path type.
        /// </summary>
        [Description("The well path type.\n  GALRINIA_X_Y_D\n  GALRINIA_X_Y_T\n  GALRINIA_X_Y_TVD\n  GALRINIA_DX_DY_MD\n  GALRINIA_DX_DY_TVD")]
        public enum PathType { GALRINIA_X_Y_D, GALRINIA_X_Y_T, GALRINIA_X_Y_TVD, GALRINIA_DX_DY_MD, GALRINIA_DX_DY_TVD }

        /// <summary>
        /// MarshalAs U1 makes the result cross the interop boundary as a single byte, zero for
        /// false and nonzero for true, rather than the default wider boolean representation.
        /// </summary>
        [Description("Returns true if the remote object has not been initialized.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isNil();

        /// <summary>
        /// An object comes back even for a storeless bore, so test the returned Project for the
        /// non-initialized state before using it.
        /// </summary>
        [Description("Returns the Project this WellBore object belongs to.\nA non-initialized Project object is returned if IxteVio returns an object reference being nil (for example if the object is referencing a storeless WellBore.)")]
        Project getProject();

        /// <summary>
        /// The reverse direction of IWellBoreClass.getWellBoresOfWell, which goes from a Well to
        /// its bores.
        /// </summary>
        [Description("Returns a copy of the parent Well object.")]
        Well getWell();

        /// <summary>
        /// Aliases are StringPair values, the same type getIdentifier uses for the single official
        /// identifier.
        /// </summary>
        [Description("Returns the current value of the bore aliases.")]
        StringPair[] getBoreAliases();

        /// <summary>
        /// Takes the whole array in one call; there is no method to add or remove a single alias.
        /// </summary>
        [Description("Sets the bore aliases.\n@param boreAliases The new value for the bore aliases.")]
        void setBoreAliases(StringPair[] boreAliases);

        /// <summary>
        /// A free-text string; IWellBoreClass.getValidBoreStatuses lists the values the repository
        /// knows for it.
        /// </summary>
        [Description("Returns the operational state of the WellBore.")]
        string getBoreStatus();

        [Description("Sets the operational state of the WellBore.\n@param newBoreStatus The operational state of the WellBore.")]
        void setBoreStatus(string newBoreStatus);

        /// <summary>
        /// Plug-back depth follows the same three-way pattern as total depth and elevation: this
        /// getter in the default vertical distance unit, a getter taking an explicit Unit, and a
        /// setter taking a FloatQuantity with no separate unit argument.
        /// </summary>
        [Description("Returns the depth represents the measured depth of this WellBore after drilling has been completed. If the well has been plugged back, it is the point to which the well is plugged back.\nThe returned value will be returned in the default vertical distance unit.")]
        FloatQuantity getPlugBackTotalDepthWithDefaultUnit();

        [Description("Returns the depth represents the measured depth of this WellBore after drilling has been completed. If the well has been plugged back, it is the point to which the well is plugged back.\nThe returned value will be returned in the given unit.\n@param returnedUnit The unit in which the water depth will be returned")]
        FloatQuantity getPlugBackTotalDepth(Unit returnedUnit);

        [Description("Sets the depth represents the measured depth of a WellBore after drilling has been completed. If the well has been plugged back, it is the point to which the well is plugged back.\n@param plugBackTotalDepth The depth represents the measured depth of a WellBore after drilling has been completed.")]
        void setPlugBackTotalDepth(FloatQuantity plugBackTotalDepth);

        /// <summary>
        /// Read this together with getTotalDepthType, which tells which bottom (final, drilled or
        /// logged) the figure refers to.
        /// </summary>
        [Description("Returns the measured depth from datum to bottom hole.\nThe returned value will be returned in the default vertical distance unit.")]
        FloatQuantity getTotalDepthWithDefaultUnit();

        [Description("Returns the measured depth from datum to bottom hole.\nThe returned value will be returned in the default vertical distance unit.\n@param returnedUnit The unit in which the water depth will be returned.")]
        FloatQuantity getTotalDepth(Unit returnedUnit);

        [Description("Sets the measured depth from datum to bottom hole.\n@param totalDepth The measured depth from datum to bottom hole.")]
        void setTotalDepth(FloatQuantity totalDepth);

        [Description("Returns the type of bottom hole.")]
        TotalDepthReference getTotalDepthType();

        /// <summary>
        /// The depth value and its reference are set by separate calls, so changing the reference
        /// of a stored depth takes both setTotalDepth and this call.
        /// </summary>
        [Description("Sets the type of bottom hole.\n@param totalDepthType The type of bottom hole.")]
        void setTotalDepthType(TotalDepthReference totalDepthType);

        [Description("Returns the method that was used to compute the geometry of the well path.")]
        CalculationMethod getCalcMethod();

        /// <summary>
        /// Dates travel as plain strings in both directions; this interface fixes no format for
        /// them.
        /// </summary>
        [Description("Returns the date the activities that created the well was completed.")]
        string getCompletionDate();

        [Description("Sets the date the activities that created the well was completed.\n@param completionDate The completion date.")]
        void setCompletionDate(string completionDate);

        /// <summary>
        /// This is the fallback used by getPathWithVelocity, getPathWithVelocityAndCoordSystem,
        /// getLocationWithVelocity and getLocationWithVelocityAndCoordSystem when they are handed a
        /// non-initialized velocity. getLocationWithCoordSystem also uses it for a time-domain
        /// system. When it is unset, those velocity calls throw, so set it before relying on the
        /// fallback.
        /// </summary>
        [Description("Returns the default well velocity to be used to compute the WellBore's path.\nAn non-initialized WellVelocity object will be returned in case no default well velocity was set on the WellBore.")]
        WellVelocity getDefaultWellVelocity();

        /// <summary>
        /// Candidates come from getWellVelocities, whose elements are the same WellVelocity type.
        /// </summary>
        [Description("Sets the default well velocity to be used to compute the WellBore's path.\n@param defaultWellVelocity The (new) default well velocity.")]
        void setDefaultWellVelocity(WellVelocity wellVelocity);

        /// <summary>
        /// Elevation is a signed distance, positive upward, and is kept apart from the datum kind
        /// returned by getElevationDatum; together the two place the depth reference.
        /// </summary>
        [Description("Returns the distance from the regional vertical datum (positive upward).\nThe returned value will be returned in the default vertical distance unit.")]
        FloatQuantity getElevationWithDefaultUnit();

        [Description("Returns the distance from the regional vertical datum (positive upward).\nThe returned value will be returned in the requested unit.\n@param returnedUnit The unit in which the distance from the value will be returned.")]
        FloatQuantity getElevation(Unit returnedUnit);

        [Description("Sets the distance from the regional vertical datum (positive upward).\n@param elevation The (new) distance from the regional vertical datum.")]
        void setElevation(FloatQuantity elevation);

        [Description("Returns the datum from which depth measurements are taken.")]
        WellDepthDatum getElevationDatum();

        /// <summary>
        /// Value and datum are set by separate calls, so moving the reference point takes
        /// setElevation as well as this method.
        /// </summary>
        [Description("Sets the datum from which depth measurements are taken.\n@param elevationDatum The (new) datum from which depth measurements are taken.")]
        void setElevationDatum(WellDepthDatum wellDepthDatum);

        /// <summary>
        /// There is no matching setter here; the identifier is supplied when the bore is created
        /// through IWellBoreClass.createNewWellBore or createStorelessWellBore.
        /// </summary>
        [Description("Returns the WellBore's identifier which is an industry wide, official identification assigned by a governing body (i.e. API, ERCB, etc.)")]
        StringPair getIdentifier();

        /// <summary>
        /// Logs, picks and velocities come back as plain arrays with no filter argument.
        /// </summary>
        [Description("Returns the list of log traces derived from this bore.")]
        WellLogTrace[] getLogTraces();

        [Description("Returns the list of picks interpreted from the bore's data.")]
        WellPick[] getPicks();

        [Description("Returns the well velocity objects for this WellBore.")]
        WellVelocity[] getWellVelocities();

        /// <summary>
        /// The path getters differ only in how the output frame is chosen.
        /// getPathWithDefaultPathType gives the same frame as passing GALRINIA_X_Y_D, the first
        /// PathType member.
        /// </summary>
        [Description("Returns this WellBore's geometry path as a list of points.\nThe returned list of points will be in the coordinate system given by the supplied path type.\n  GALRINIA_X_Y_D: the preferred depth coordinate system.\n  GALRINIA_X_Y_T: the preferred time coordinate system.\n  GALRINIA_X_Y_TVD: the coordinate system returned by the createLocalXYTvd method.\n  GALRINIA_DX_DY_MD: the coordinate system returned by the createLocalDxDyMd method\n  GALRINIA_DX_DY_TVD: the coordinate system returned by the createLocalDxDyTvd method\n@param pathType The path type.")]
        CoordinateArray getPath(PathType pathType);

        [Description("Returns this WellBore's geometry path as a list of points.\nThe returned list of points will be given in the coordinate system given by the default path type (GALRINIA_X_Y_D).")]
        CoordinateArray getPathWithDefaultPathType();

        /// <summary>
        /// A non-initialized CoordSystem here is a request for the regional system, not an error.
        /// In contrast, the velocity variants throw when their fallback velocity is missing.
        /// </summary>
        [Description("Returns this WellBore's geometry path as a list of points.\nThe list of points will be returned in the the supplied coordinate system.\nIf a non-initialized coordinate system is supplied the points will be returned in the regional coordinate system.\n@param coordSystem The coordinate system.")]
        CoordinateArray getPathWithCoordSystem(CoordSystem coordSystem);

        /// <summary>
        /// The output frame is fixed to the preferred time system, so the result is in time; use
        /// getPathWithVelocityAndCoordSystem to pick another time-domain system.
        /// </summary>
        [Description("Returns this WellBore's geometry path as a list of points using a well velocity object.\nThe list of points will be returned in the the supplied coordinate system.\nIf the supplied well velocity is a non-initialized WellVelocity object the default well velocity on this WellBore will be used. The preferred time coordinate system will be used to convert the from IxteVio returned polyline (well path) to a list of points.\n@param velocity The well velocity.\n@throws Exception The supplied well velocity is a non-initialized WellVelocity object and no default well velocity has been set on the WellBore. An exception will also be thrown if the supplied coordinate system is not in the time domain.")]
        CoordinateArray getPathWithVelocity(WellVelocity velocity);

        [Description("Returns this WellBore's geometry path in time as a list of points using a well velocity object.\nIf the supplied well velocity is a non-initialized WellVelocity object the default well velocity on this WellBore will be used. The supplied time coordinate system will be used to convert the from IxteVio returned polyline (well path) to a list of points\n@param velocity The well velocity.\n@param coordSystem The coordinate system.\n@throws Exception The supplied well velocity is a non-initialized WellVelocity object and no default well velocity has been set on the WellBore. An exception will also be thrown if the supplied coordinate system is not in the time domain.")]
        CoordinateArray getPathWithVelocityAndCoordSystem(WellVelocity velocity, CoordSystem coordSystem);

        /// <summary>
        /// Location methods compute positions for the measured depths passed in, while the getPath
        /// family returns the stored path. The same four ways of choosing the output frame apply.
        /// </summary>
        [Description("Returns this WellBore's location for the given measured depths in the coordinate system given by the supplied path type.\n  GALRINIA_X_Y_D: the preferred depth coordinate system.\n  GALRINIA_X_Y_T: the preferred time coordinate system.\n  GALRINIA_X_Y_TVD: the coordinate system returned by the createLocalXYTvd method.\n  GALRINIA_DX_DY_MD: the coordinate system returned by the createLocalDxDyMd method\n  GALRINIA_DX_DY_TVD: the coordinate system returned by the createLocalDxDyTvd method\n@param md The measured depth values to use.\n@param pathType The path type.")]
        CoordinateArray getLocationWithPathType(FloatQuantities md, PathType pathType);

        [Description("Returns this WellBore's location for the given measured depths in the coordinate system given by the default path type (GALRINIA_X_Y_D).")]
        CoordinateArray getLocationWithDefaultPathType(FloatQuantities md);

        /// <summary>
        /// Unlike getPathWithCoordSystem, a time-domain system here pulls in the default well
        /// velocity, so the call depends on setDefaultWellVelocity having been called.
        /// </summary>
        [Description("Returns this WellBore's coordinates for the given measured depths in the supplied coordinate system. The default Well Velocity on the WellBore will be used if the supplied coordinate system is in the time domain. If a non-initialized coordinate system is supplied the location will then be returned in the regional coordinate system.\n@param md The measured depth values to use.\n@param coordSystem The coordinate system.")]
        CoordinateArray getLocationWithCoordSystem(FloatQuantities md, CoordSystem coordSystem);

        [Description("Returns this WellBore's coordinates for the given measured depths in time using the supplied well velocity object.\nIf the supplied well velocity is a non-initialized  WellVelocity object the default well velocity on this WellBore will be used. The preferred time coordinate system set on the CoordSystemClass will be used as the output coordinate system.\n@param md The measured depth values to use.\n@param velocity The well velocity.\n@throws Exception The supplied well velocity is a non-initialized WellVelocity object and no default well velocity has been set on the WellBore.")]
        CoordinateArray getLocationWithVelocity(FloatQuantities md, WellVelocity velocity);

        [Description("Returns this WellBore's coordinates for the given measured depths in time using the supplied well velocity object and coordinate system. If the supplied well velocity is a non-initialized  WellVelocity object the default well velocity on this WellBore will be used.\n@param md The measured depth values to use.\n@param velocity The well velocity.\n@param coordSystem The coordinate system.\n@throws Exception The supplied well velocity is a non-initialized WellVelocity object and no default well velocity has been set on the WellBore.\nAn exception will also be thrown if the supplied coordinate system is not in the time domain.")]
        CoordinateArray getLocationWithVelocityAndCoordSystem(FloatQuantities md, WellVelocity velocity, CoordSystem coordSystem);

        /// <summary>
        /// Gives only the end of the well path, in the same frames as getPath, without returning
        /// the whole CoordinateArray.
        /// </summary>
        [Description("Returns the last point in this WellBore's well path in the coordinate system given by the supplied path type.\n  GALRINIA_X_Y_D: the preferred depth coordinate system.\n  GALRINIA_X_Y_T: the preferred time coordinate system.\n  GALRINIA_X_Y_TVD: the coordinate system returned by the createLocalXYTvd method.\n  GALRINIA_DX_DY_MD: the coordinate system returned by the createLocalDxDyMd method\n  GALRINIA_DX_DY_TVD: the coordinate system returned by the createLocalDxDyTvd method\n@param pathType The path type.")]
        Coordinate getPathLastPoint(PathType pathType);

        [Description("Returns the last point in this WellBore's well path in the coordinate system given by the default path type (GALRINIA_X_Y_D).")]
        Coordinate getPathLastPointWithDefaultPathType();

        [Description("Returns the last point in this WellBore's well path in the supplied  coordinate system.\n@param coordSystem The coordinate system.")]
        Coordinate getPathLastPointWithCoordSystem(CoordSystem coordSystem);

        [Description("Returns a structure containing arrays which describe the path of the bore.\nThe values will be returned in the requested unit formats.\nIf IxteVio returns the values in other units transformations will be performed.\n@param distanceUnit The unit of measurement for X offset and Y offset.\n@param depthUnit The unit of measurement for MD and TVD.\n@param timeUnit The unit of measurement for two-way time.")]
        PathData getBoreDataWithUnits(Unit distanceUnit, Unit depthUnit, Unit timeUnit);

        /// <summary>
        /// This is getBoreDataWithUnits with the default horizontal, vertical and time units filled
        /// in for the three unit groups.
        /// </summary>
        [Description("Returns a structure containing arrays which describe the path of the bore.\nThe returned values will be returned in the default units:\n  horizontal distance unit for X offset and Y offset.\n  vertical distance unit for MD and TVD.\n  time unit for two-way time.\nIf IxteVio returns the values in other units transformations will be performed.")]
        PathData getBoreData();

        /// <summary>
        /// Replaces the whole path, so to edit part of it, read getBoreData, change the arrays and
        /// pass the result back here.
        /// </summary>
        [Description("Sets the raw well path data (completely replace the current path data.)\n@param newPathData The new raw well path data.")]
        void setBoreData(PathData newPathData);

        /// <summary>
        /// Flow direction, fluid type and show type are free strings like bore status.
        /// IWellBoreClass offers getValidFlowDirections, getValidFluidTypes and getValidShowTypes
        /// to list the accepted values.
        /// </summary>
        [Description("Returns the flowing mode of the WellBore; i.e. injector, producer.")]
        string getFlowDirection();

        [Description("Sets the flowing mode of the WellBore; i.e. injector, producer.\n@param flowDirection The flowing mode of the WellBore.")]
        void setFlowDirection(string flowDirection);

        [Description("Returns the type of fluid flowing into or out of the WellBore; i.e. condensate, oil, gas.")]
        string getFluidType();

        [Description("Sets the type of fluid flowing into or out of the WellBore; i.e. condensate, oil, gas.\n@param fluidType The fluid flowing into or out of the WellBore.")]
        void setFluidType(string fluidType);

        [Description("Returns the type of hydrocarbon show from the WellBore; i.e. oil, gas.")]
        string getShowType();

        /// <summary>
        /// Can throw when the attribute is read-only or the value fails validation, so checking the
        /// value against IWellBoreClass.getValidShowTypes first avoids the validation failure.
        /// </summary>
        [Description("Sets the type of hydrocarbon show from the WellBore; i.e. oil, gas; i.e. condensate, oil, gas.\n@param showType The type of hydrocarbon show from the WellBore.\n@throws Exception The value cannot be set (e.g. the attribute has read-only protection set or if the value fails validation checks.)")]
        void setShowType(string showType);
    }
}
