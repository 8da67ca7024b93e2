// Operations of Grid2dShape: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Grid2dShape
    {
        public virtual unsafe bool isNil()
        {
            // The answer comes entirely from the native shape; the wrapper keeps no state of its
            // own.
            return Module1.galrinia_Grid2dShape_isNil(unmanaged());
        }

        /// <summary>
        /// The row count is read from the native shape on every call.
        /// </summary>
        public virtual unsafe uint getNumRows()
        {
            return Module1.galrinia_Grid2dShape_getNumRows(unmanaged());
        }

        public virtual unsafe uint getNumColumns()
        {
            return Module1.galrinia_Grid2dShape_getNumColumns(unmanaged());
        }

        /// <summary>
        /// Returns the native grid-order string unchanged; the wrapper does not parse or check it.
        /// </summary>
        public virtual unsafe string getGridOrder()
        {
            return Module1.galrinia_Grid2dShape_getGridOrder(unmanaged());
        }

        public virtual unsafe string getPrimaryZPropertyName()
        {
            // Gives the property name that the native side reports as primary. It can be passed as
            // propertyName to the value methods below.
            return Module1.galrinia_Grid2dShape_getPrimaryZPropertyName(unmanaged());
        }

        public virtual unsafe Grid2dValues getValues(string propertyName, Unit unit, DataType dataType)
        {
            // The DataType enum is passed as its int value, and a null unit is sent as a null
            // native pointer.
            void* native = Module1.galrinia_Grid2dShape_getValues(unmanaged(), propertyName, (unit == null ? null : (void*)unit.unmanaged()), (int)dataType);
            // A null result, which the native side may return for a property it cannot supply, is
            // returned as null rather than wrapped.
            return native == null ? null : new Grid2dValues((galrinia_Grid2dValues*)native);
        }

        public virtual unsafe void setValues(string propertyName, Grid2dValues data, Unit unit)
        {
            // Arguments go across in the order property name, data pointer, unit pointer; null
            // data or a null unit becomes a null native pointer.
            Module1.galrinia_Grid2dShape_setValues(unmanaged(), propertyName, (data == null ? null : (void*)data.unmanaged()), (unit == null ? null : (void*)unit.unmanaged()));
        }

        /// <summary>
        /// Reads a window of the grid bounded by the row and column limits, stepping by the two
        /// decimation factors. The native call applies all of them, so their exact meaning rests
        /// there.
        /// </summary>
        public virtual unsafe Grid2dValues getValuesGridSubset(string propertyName, uint minRow, uint maxRow, uint minCol, uint maxCol, uint rowDecimationFactor, uint colDecimationFactor, Unit unit, DataType dataType)
        {
            // The nine window and decimation arguments pass through unchanged, the DataType enum
            // as its int value, and a null unit as a null pointer.
            void* native = Module1.galrinia_Grid2dShape_getValuesGridSubset(unmanaged(), propertyName, minRow, maxRow, minCol, maxCol, rowDecimationFactor, colDecimationFactor, (unit == null ? null : (void*)unit.unmanaged()), (int)dataType);
            // A null result is returned as null. Otherwise each call wraps the native values in a
            // new Grid2dValues.
            return native == null ? null : new Grid2dValues((galrinia_Grid2dValues*)native);
        }

        public virtual unsafe void setValuesGridSubset(string propertyName, Grid2dValues data, uint minRow, uint maxRow, uint minCol, uint maxCol, Unit unit)
        {
            // The argument order here is name, data, then the four bounds, then unit. It differs
            // from the getter, where the bounds come before the unit and there is no data
            // argument.
            Module1.galrinia_Grid2dShape_setValuesGridSubset(unmanaged(), propertyName, (data == null ? null : (void*)data.unmanaged()), minRow, maxRow, minCol, maxCol, (unit == null ? null : (void*)unit.unmanaged()));
        }

        public virtual unsafe CoordPoint[] getNonNullValues(string propertyName, CoordSystem cs)
        {
            // A null coordinate system becomes a null native pointer. Each returned point pointer
            // is wrapped as a new CoordPoint.
            return NativeArray.Wrappers(Module1.galrinia_Grid2dShape_getNonNullValues(unmanaged(), propertyName, (cs == null ? null : (void*)cs.unmanaged())), p => new CoordPoint((galrinia_CoordPoint*)(void*)p));
        }

        public virtual unsafe CoordPoint2dArray getLocationsByNodes(Grid2dNodes[] nodes, CoordSystem cs)
        {
            // The node array is turned into native pointers with NativeArray.Pointers, and the
            // locations come back as a single CoordPoint2dArray rather than as an array of
            // wrappers.
            void* native = Module1.galrinia_Grid2dShape_getLocationsByNodes(unmanaged(), NativeArray.Pointers(nodes, e => (IntPtr)e.unmanaged()), (cs == null ? null : (void*)cs.unmanaged()));
            return native == null ? null : new CoordPoint2dArray((galrinia_CoordPoint2dArray*)native);
        }

        public virtual unsafe Grid2dNodes[] convertToNodes(CoordPoint2dArray points, bool snap)
        {
            // The reverse of getLocationsByNodes: a point array goes in, and each returned node
            // pointer becomes a new Grid2dNodes. The snap flag is passed through unchanged.
            return NativeArray.Wrappers(Module1.galrinia_Grid2dShape_convertToNodes(unmanaged(), (points == null ? null : (void*)points.unmanaged()), snap), p => new Grid2dNodes((galrinia_Grid2dNodes*)(void*)p));
        }

        public static unsafe Grid2dShape narrowEntity(Entity entity)
        {
            // Narrowing to a shape is decided natively. A null entity is sent as a null pointer.
            void* native = Module1.galrinia_Grid2dShape_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            // A null native result is returned as null rather than as a wrapper.
            return native == null ? null : new Grid2dShape((galrinia_Grid2dShape*)native);
        }

        private unsafe void releaseUnmanaged()
        {
            // The null check and the reset after delete make repeated calls harmless.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe Grid2dShape(galrinia_Grid2dShape* native)
        {
            // The grid shape pointer is stored through the BaseShape-typed field, so members
            // inherited from the base shape type work on the same native object.
            _unmanaged = (galrinia_BaseShape*)native;
        }

        public Grid2dShape()
        {
        }
    }
}
