// Stand-in for the native structs of the IxteVio Core Devkit (C++), which is not here.
// The wrappers of IxteVio.NET2 hold pointers to these; they are opaque handles here unless a
// wrapper reads a field. Nothing in this file talks to an IxteVio data store.
using System;


public struct bn { }

public struct br { }

public struct galrinia_AliasInfo { }

public struct galrinia_BaseShape { }

public struct galrinia_BrickVolume { }

public struct galrinia_ColumnType
{
    public enum ColumnType
    {
        GALRINIA_BOOL, GALRINIA_DOUBLE, GALRINIA_FLOAT, GALRINIA_INT, GALRINIA_POINT, GALRINIA_STRING, GALRINIA_UINT,
        GALRINIA_BOOL_SEQ, GALRINIA_DOUBLE_SEQ, GALRINIA_FLOAT_SEQ, GALRINIA_INT_SEQ, GALRINIA_POINT_SEQ, GALRINIA_STRING_SEQ, GALRINIA_UINT_SEQ
    }
}

public struct galrinia_CoordPoint
{
    public double x;
    public double y;
    public double z;
}

public struct galrinia_CoordPoint2dArray { }

public struct galrinia_CoordSystem { }

public struct galrinia_CoordSystemParameter { }

public struct galrinia_Coordinate { }

public struct galrinia_CoordinateArray { }

public struct galrinia_DataStoreChangeEvent { }

public struct galrinia_DataStoreChangeEventListener { }

public struct galrinia_DataStoreType { }

public struct galrinia_Date
{
    // Parts as the dev kit keeps them: year - 1900, month 0-11; all zero is the null date.
    public int year;
    public int month;
    public int day;
    public int hour;
    public int minute;
    public int second;
}

public struct galrinia_DoubleQuantities { }

public struct galrinia_DoubleQuantity { }

public struct galrinia_EarthModel { }

public struct galrinia_Entity
{
    public struct galrinia_KeyException { }
}

public struct galrinia_EntitySelectionEvent { }

public struct galrinia_Event { }

public struct galrinia_EventHandler { }

public struct galrinia_FaultPolylineSet { }

public struct galrinia_FaultSegment { }

public struct galrinia_Feature { }

public struct galrinia_FeatureRepresentation { }

public struct galrinia_FloatQuantities { }

public struct galrinia_FloatQuantitiesSeq { }

public struct galrinia_FloatQuantity { }

public struct galrinia_GISFeatureSelectionEvent { }

public struct galrinia_GeologicFault { }

public struct galrinia_GeologicFeature { }

public struct galrinia_Grid2dNodes { }

public struct galrinia_Grid2dShape { }

public struct galrinia_Grid2dValues { }

public struct galrinia_GridSelectionEvent { }

public struct galrinia_Horizon { }

public struct galrinia_HorizonGrid2d { }

public struct galrinia_Line2dAnnotation { }

public struct galrinia_Line2dAnnotationCoordinates { }

public struct galrinia_LineGeometry2d { }

public struct galrinia_LineGeometry2dSet { }

public struct galrinia_MTEventHandler { }

public struct galrinia_MapSystem { }

public struct galrinia_Point2d
{
    public double x;
    public double y;
}

public struct galrinia_PointFeature { }

public struct galrinia_PointLayer { }

public struct galrinia_PointOfInterestEvent { }

public struct galrinia_PolygonalArea2d
{
    public uint numInnerBoundaries;
}

public struct galrinia_PolygonalArea2dFeature { }

public struct galrinia_PolygonalArea2dLayer { }

public struct galrinia_PolylineData { }

public struct galrinia_PolylineFeature
{
    public uint numLines;
}

public struct galrinia_PolylineLayer { }

public struct galrinia_PolylineSetShape { }

public struct galrinia_PostStack2d { }

public struct galrinia_PostStack2dAccessor { }

public struct galrinia_PostStack2dPointSetAccessor { }

public struct galrinia_PostStack2dTraceSetAccessor { }

public struct galrinia_PostStack3d { }

public struct galrinia_PostStack3dAccessor { }

public struct galrinia_PostStack3dBoundedAccessor { }

public struct galrinia_PostStack3dPlaneAccessor { }

public struct galrinia_PostStack3dPointSetAccessor { }

public struct galrinia_PostStack3dSubVolumeAccessor { }

public struct galrinia_PostStack3dTraceSetAccessor { }

public struct galrinia_PostStackAccessor { }

public struct galrinia_Project { }

public struct galrinia_ProjectIdentifier { }

public struct galrinia_ProjectSetInfo { }

public struct galrinia_PropertyEvent { }

public struct galrinia_PropertyEventListener
{
    // Unregisters the native listener from the event service.
    public static unsafe void tearDown(umPropertyEventListener* listener) { throw Devkit.Absent("PropertyEventListener.tearDown"); }
}

public struct galrinia_PropertyObject { }

public struct galrinia_SeismicBinGridSystem { }

public struct galrinia_SeismicDataset { }

public struct galrinia_SeismicGeometry { }

public struct galrinia_SeismicGeometry3d { }

public struct galrinia_SessionInfo { }

public struct galrinia_ShapeProperty { }

public struct galrinia_ShapePropertyStatistics { }

public struct galrinia_SpatialExtent { }

public struct galrinia_SpatialExtent3d { }

public struct galrinia_StringPair { }

public struct galrinia_SystemCollection { }

public struct galrinia_Unit { }

public struct galrinia_UnitFactors { }

public struct galrinia_UnitMeasure { }

public struct galrinia_UnitMeasureSet
{
    public void setAllUnitless() { throw Devkit.Absent("UnitMeasureSet.setAllUnitless"); }
}

public struct galrinia_User { }

public struct galrinia_UserInfo { }

public struct galrinia_Well { }

public struct galrinia_WellBore
{
    public struct PathData
    {
        public static unsafe void delete_PathData(PathData* p) { Module1.delete(p); }
    }
    public enum PathType { GALRINIA_X_Y_MD, GALRINIA_X_Y_T, GALRINIA_X_Y_TVD, GALRINIA_DX_DY_MD, GALRINIA_DX_DY_TVD }
}

public struct galrinia_WellBoreList
{
    public struct WellBoreListChange
    {
        public galrinia_NotificationManager.ChangeType changeType;
    }
}

public struct galrinia_WellBoreListDataChangedEvent { }

public struct galrinia_WellLogTrace
{
    public struct TraceData
    {
        public static unsafe void delete_TraceData(TraceData* p) { Module1.delete(p); }
    }
}

public struct galrinia_WellTypes
{
    public struct Times { }
    public struct Depths { }
    public struct Depth { }
}

public struct galrinia_WellVelocity
{
    public struct TimeDepthPairs { }
    public struct TimeVelocityPairs { }
    public struct Velocities { }
    public struct VelocityDataPairs { }
    public struct WellVelocityData { }
}

public struct umDataStoreChangeEventListener { }

public struct umEntitySelectionEventListener { }

public struct umGISFeatureSelectionEventListener { }

public struct umGridSelectionEventListener { }

public struct umPointOfInterestEventListener { }

public struct umPropertyEventListener { }

public struct umWellBoreListDataChangedEventListener { }

public struct galrinia_Session { }

public struct galrinia_ProjectSet { }

public struct galrinia_DataStore { }

public struct galrinia_EventChannel { }

public struct galrinia_ProjectAccess { }

public struct galrinia_ProjectAccessPolicy { }

public struct galrinia_ProjectPasswordInfo { }

public struct galrinia_Color { }

public struct galrinia_Statistic { }

public struct galrinia_ClipShiftScaleAttributes { }

public struct galrinia_DataSelectionEvent { }

public struct galrinia_DataChangedEvent { }

public struct galrinia_CursorLocationEvent { }

public struct galrinia_NotificationManager
{
    public enum ChangeType { CT_ADD, CT_REMOVE }
}

public static class galrinia_cppUtil
{
    public struct AbstractDataArray { }
    public struct DataArray1d { }
    public struct DataArray2d { }
    public struct DataArray3d { }
    public struct Key { }
    public struct KeyParser { }
}

namespace com.ixtevio
{
    /// <summary>
    /// Storage data type of bulk data (grid values, seismic samples), shared by the dev kit and
    /// its wrappers.
    /// </summary>
    public enum DataType
    {
        eByteType,
        eShortType,
        eLongType,
        eFloatType,
        eDoubleType
    }

    public struct NativeByteDataArray1d { }
    public struct NativeByteDataArray2d { }
    public struct NativeDoubleDataArray1d { }
    public struct NativeFloatArrayArray { }
    public struct NativeFloatDataArray1d { }
    public struct NativeIntDataArray1d { }
    public struct NativeShortDataArray1d { }
    public struct NativeShortDataArray2d { }
    public struct NativeUByteDataArray1d { }
    public struct NativeUByteDataArray2d { }
    public struct UnmanagedByteDataArray3d { }
    public struct UnmanagedDoubleDataArray2d { }
    public struct UnmanagedDoubleDataArray3d { }
    public struct UnmanagedFloatDataArray2d { }
    public struct UnmanagedFloatDataArray3d { }
    public struct UnmanagedIntDataArray2d { }
    public struct UnmanagedIntDataArray3d { }
    public struct UnmanagedShortDataArray3d { }
    public struct UnmanagedUByteDataArray3d { }
}
