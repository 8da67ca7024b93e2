// Stand-in for the native IxteVio Core Devkit functions that IxteVio.NET2 calls through
// NativeMethods and galrinia_wrapper (see Module1.cs).
using System;

public static unsafe partial class NativeMethods
{
    public static void delete(void* pointer) { Module1.delete(pointer); }
    public static void umDataStoreChangeEventListener_destructor(umDataStoreChangeEventListener* self) { }
    public static void DestroyFloatArrayArray(com.ixtevio.NativeFloatArrayArray* self) { }
    public static void galrinia_FaultSegment_vectoroff_vcall(galrinia_FaultSegment* self, uint flags) { if ((flags & 1) != 0) Module1.delete(self); }

    /// <summary>
    /// A listener is registered only through the IxteVio event service, which is not here.
    /// </summary>
    public static bool galrinia_DataStoreChangeEventListener_registered(galrinia_DataStoreChangeEventListener* self) { return false; }
    public static void galrinia_DataStoreChangeEventListener_suspendListener(galrinia_DataStoreChangeEventListener* self) { throw Devkit.Absent("DataStoreChangeEventListener.suspendListener"); }
    public static void galrinia_DataStoreChangeEventListener_resumeListener(galrinia_DataStoreChangeEventListener* self) { throw Devkit.Absent("DataStoreChangeEventListener.resumeListener"); }
    public static int galrinia_DataStoreChangeEvent_getQueryType(galrinia_DataStoreChangeEvent* self) { throw Devkit.Absent("DataStoreChangeEvent.getQueryType"); }
    public static bool galrinia_DataStoreType_isProjectAccessInfoValid(galrinia_DataStoreType* self, galrinia_ProjectAccess* info) { throw Devkit.Absent("DataStoreType.isProjectAccessInfoValid"); }
    // Copy assignment of dev kit records, whose layout only the dev kit knows.
    public static void AssignUnit(galrinia_Unit* destination, galrinia_Unit* source) { throw Devkit.Absent("Unit.assign"); }
    public static void AssignFloatQuantity(galrinia_FloatQuantity* destination, galrinia_FloatQuantity* source) { throw Devkit.Absent("FloatQuantity.assign"); }
    public static void AssignFloatQuantities(galrinia_FloatQuantities* destination, galrinia_FloatQuantities* source) { throw Devkit.Absent("FloatQuantities.assign"); }
    public static void AssignTimes(galrinia_WellTypes.Times* destination, galrinia_WellTypes.Times* source) { throw Devkit.Absent("Times.assign"); }
    public static void AssignPolylineData(galrinia_PolylineData* destination, galrinia_PolylineData* source) { throw Devkit.Absent("PolylineData.assign"); }
    public static float* GetRow(com.ixtevio.NativeFloatArrayArray* self, uint i) { throw Devkit.Absent("FloatArrayArray.get"); }
    public static float* GetElement(float* row, uint j) { return row + j; }
}

public static unsafe partial class galrinia_wrapper
{
    public static void* @new(ulong size) { return Module1.@new(size); }
    public static void delete(void* pointer) { Module1.delete(pointer); }
    public static void construct_Grid2dValues(galrinia_cppUtil.DataArray2d* self, galrinia_cppUtil.DataArray2d* values) { throw Devkit.Absent("Grid2dValues(DataArray2d)"); }
    public static void construct_Grid2dValues(galrinia_cppUtil.DataArray2d* self, uint rows, uint columns, com.ixtevio.DataType type) { }
    public static void set_Grid2d(galrinia_cppUtil.DataArray2d* self, galrinia_cppUtil.DataArray2d* values) { throw Devkit.Absent("Grid2dValues.set"); }
    public static void delete_Grid2dValues(galrinia_cppUtil.AbstractDataArray* self) { }
    public static void delete_ShapeProperty(galrinia_ShapeProperty* self) { }
    public static void delete_Extent3d(galrinia_CoordSystem* self) { }
    public static void set_Extent3d(galrinia_CoordSystem* self, galrinia_CoordSystem* value) { throw Devkit.Absent("SpatialExtent3d.set"); }
}
