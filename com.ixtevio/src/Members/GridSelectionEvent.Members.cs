// Operations of GridSelectionEvent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class GridSelectionEvent
    {
        public virtual unsafe string gridName
        {
            // The name is read from and written to the native event on each access; the wrapper
            // holds no copy.
            get { return Module1.galrinia_GridSelectionEvent_get_gridName(unmanaged()); }
            set { Module1.galrinia_GridSelectionEvent_set_gridName(unmanaged(), value); }
        }

        /// <summary>
        /// Sets all four corners in one native call, in the order p1 to p4; each null point is sent
        /// as a null pointer. The corner properties below read and write the corners one at a time.
        /// </summary>
        public virtual unsafe void setExtent(CoordPoint p1, CoordPoint p2, CoordPoint p3, CoordPoint p4)
        {
            Module1.galrinia_GridSelectionEvent_setExtent(unmanaged(), (p1 == null ? null : (void*)p1.unmanaged()), (p2 == null ? null : (void*)p2.unmanaged()), (p3 == null ? null : (void*)p3.unmanaged()), (p4 == null ? null : (void*)p4.unmanaged()));
        }

        public virtual unsafe CoordPoint corner1
        {
            // The corner is fetched from the native event on every read.
            get { void* native = Module1.galrinia_GridSelectionEvent_get_corner1(unmanaged());
            // A null corner pointer yields null. Otherwise a fresh CoordPoint wrapper is built on
            // each read, so two reads are different managed objects.
            return native == null ? null : new CoordPoint((galrinia_CoordPoint*)native); }
            // A null value is passed as a null pointer; any other value passes the native pointer
            // of the CoordPoint given.
            set { Module1.galrinia_GridSelectionEvent_set_corner1(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe CoordPoint corner2
        {
            // Same pattern as corner1: each read queries the native event and wraps any non-null
            // result in a new CoordPoint.
            get { void* native = Module1.galrinia_GridSelectionEvent_get_corner2(unmanaged());
            return native == null ? null : new CoordPoint((galrinia_CoordPoint*)native); }
            // Writes only the second corner; the other corners are left unchanged on the managed
            // side.
            set { Module1.galrinia_GridSelectionEvent_set_corner2(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe CoordPoint corner3
        {
            // The third corner is read natively each time, and a null pointer is mapped to null.
            get { void* native = Module1.galrinia_GridSelectionEvent_get_corner3(unmanaged());
            return native == null ? null : new CoordPoint((galrinia_CoordPoint*)native); }
            set { Module1.galrinia_GridSelectionEvent_set_corner3(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe CoordPoint corner4
        {
            // The fourth corner follows the same read pattern, with a new wrapper on each non-null
            // read.
            get { void* native = Module1.galrinia_GridSelectionEvent_get_corner4(unmanaged());
            return native == null ? null : new CoordPoint((galrinia_CoordPoint*)native); }
            // A null value clears the corner by passing a null native pointer.
            set { Module1.galrinia_GridSelectionEvent_set_corner4(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe CoordSystem coordinateSystem
        {
            // The coordinate system is read from the native event on each access, and any non-null
            // pointer is wrapped in a new CoordSystem.
            get { void* native = Module1.galrinia_GridSelectionEvent_get_coordinateSystem(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native); }
            // A null CoordSystem is passed as a null native pointer.
            set { Module1.galrinia_GridSelectionEvent_set_coordinateSystem(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe uint numRows
        {
            // Getter only: the row count cannot be set through this wrapper and is read from the
            // native event each time.
            get { return Module1.galrinia_GridSelectionEvent_get_numRows(unmanaged()); }
        }

        public virtual unsafe uint numCols
        {
            // Also read-only here. The column count comes from the native event on every read.
            get { return Module1.galrinia_GridSelectionEvent_get_numCols(unmanaged()); }
        }

        public virtual unsafe Unit zUnit
        {
            // The z unit is fetched natively on each read, and a null pointer is returned as null.
            get { void* native = Module1.galrinia_GridSelectionEvent_get_zUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_GridSelectionEvent_set_zUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// The null value here is a float, while Grid2dValues.nullValue is a double. Moving it
        /// between the two widens it to double in one direction and needs an explicit narrowing
        /// cast in the other.
        /// </summary>
        public virtual unsafe float nullValue
        {
            get { return Module1.galrinia_GridSelectionEvent_get_nullValue(unmanaged()); }
            set { Module1.galrinia_GridSelectionEvent_set_nullValue(unmanaged(), value); }
        }

        private unsafe void deleteGridSelectionEvent()
        {
            // Deleting and then clearing the field keeps a second call from freeing the native
            // event twice.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
