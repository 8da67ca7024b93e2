// Operations of PolylineSetShape: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PolylineSetShape
    {
        public virtual unsafe uint getNumPolylines()
        {
            // The count is returned as uint, so it can never be negative.
            return Module1.galrinia_PolylineSetShape_getNumPolylines(unmanaged());
        }

        public virtual unsafe PolylineData[] getPolylines(CoordSystem cs)
        {
            // cs goes over as its native pointer, or as a null pointer when cs is null. Each
            // returned polyline is wrapped in a new PolylineData.
            return NativeArray.Wrappers(Module1.galrinia_PolylineSetShape_getPolylines(unmanaged(), (cs == null ? null : (void*)cs.unmanaged())), p => new PolylineData((galrinia_PolylineData*)(void*)p));
        }

        public virtual unsafe string[] getPolylineIds()
        {
            // The ids come back as a managed string array straight from the native call. They can
            // be fed to getPolylinesByIds or deletePolylines.
            return Module1.galrinia_PolylineSetShape_getPolylineIds(unmanaged());
        }

        public virtual unsafe PolylineData[] getPolylinesByIds(string[] ids, CoordSystem cs)
        {
            // ids is passed as a managed string array, not converted through NativeArray. This
            // wrapper does not check that exactly one result comes back per id.
            return NativeArray.Wrappers(Module1.galrinia_PolylineSetShape_getPolylinesByIds(unmanaged(), ids, (cs == null ? null : (void*)cs.unmanaged())), p => new PolylineData((galrinia_PolylineData*)(void*)p));
        }

        public virtual unsafe PolylineData[] getPolylinesByIntersection(SpatialExtent3d box, CoordSystem cs)
        {
            // A null box or a null cs each becomes a null pointer. The matching polylines are
            // wrapped one by one.
            return NativeArray.Wrappers(Module1.galrinia_PolylineSetShape_getPolylinesByIntersection(unmanaged(), (box == null ? null : (void*)box.unmanaged()), (cs == null ? null : (void*)cs.unmanaged())), p => new PolylineData((galrinia_PolylineData*)(void*)p));
        }

        public virtual unsafe void deletePolylines(string[] ids)
        {
            // ids is passed as is, with no check for duplicates or empty entries.
            Module1.galrinia_PolylineSetShape_deletePolylines(unmanaged(), ids);
        }

        public virtual unsafe string[] addPolylines(PolylineData[] polylines, CoordSystem cs)
        {
            // Returns a string array from the native call, which is the same type that
            // getPolylinesByIds and deletePolylines take. The polyline elements are not
            // null-checked.
            return Module1.galrinia_PolylineSetShape_addPolylines(unmanaged(), NativeArray.Pointers(polylines, e => (IntPtr)e.unmanaged()), (cs == null ? null : (void*)cs.unmanaged()));
        }

        public virtual unsafe void updatePolylines(PolylineData[] polylines, CoordSystem cs)
        {
            // Sends the polylines with cs in the same form that addPolylines uses. No check is
            // made here that their ids exist.
            Module1.galrinia_PolylineSetShape_updatePolylines(unmanaged(), NativeArray.Pointers(polylines, e => (IntPtr)e.unmanaged()), (cs == null ? null : (void*)cs.unmanaged()));
        }

        public static unsafe PolylineSetShape narrowEntity(Entity entity)
        {
            // Static, so it needs no instance. A null native result returns null rather than an
            // empty wrapper, so the caller must test the result.
            void* native = Module1.galrinia_PolylineSetShape_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new PolylineSetShape((galrinia_PolylineSetShape*)native);
        }

        /// <summary>
        /// Deletes the native shape once and nulls the field, so repeated calls do nothing.
        /// </summary>
        private unsafe void destroyPolylineSetShape()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe PolylineSetShape(galrinia_PolylineSetShape* native)
        {
            // The field holds a galrinia_BaseShape pointer, so the derived pointer is cast to that
            // type when stored.
            _unmanaged = (galrinia_BaseShape*)native;
        }

        public PolylineSetShape()
        {
        }
    }
}
