// Operations of FaultPolylineSet: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FaultPolylineSet
    {
        /// <summary>
        /// Declared new static, so it hides the inherited static of the same name; which version
        /// runs depends on the static type used at the call.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_FaultPolylineSet_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_FaultPolylineSet_getEntityType();
        }

        public virtual unsafe PolylineSetShape getPolylineSetShape()
        {
            void* native = Module1.galrinia_FaultPolylineSet_getPolylineSetShape(unmanaged());
            // Returns null for a null native shape; otherwise a new PolylineSetShape is built on
            // each call.
            return native == null ? null : new PolylineSetShape((galrinia_PolylineSetShape*)native);
        }

        public virtual unsafe StringPairArrayArray getSegmentOrigins()
        {
            void* native = Module1.galrinia_FaultPolylineSet_getSegmentOrigins(unmanaged());
            // The native result is cast to bn* for the StringPairArrayArray constructor, and a
            // null pointer yields null.
            return native == null ? null : new StringPairArrayArray((bn*)native);
        }

        public virtual unsafe StringPairArrayArray getSegmentOriginsByIds(string[] polylineIds)
        {
            // The ids go across as a managed string array; the result is handled as in
            // getSegmentOrigins.
            void* native = Module1.galrinia_FaultPolylineSet_getSegmentOriginsByIds(unmanaged(), polylineIds);
            return native == null ? null : new StringPairArrayArray((bn*)native);
        }

        public virtual unsafe FaultSegment[] getSegments(CoordSystem cs)
        {
            // A null CoordSystem is sent as a null pointer, and each result pointer is wrapped as
            // a new FaultSegment.
            return NativeArray.Wrappers(Module1.galrinia_FaultPolylineSet_getSegments(unmanaged(), (cs == null ? null : (void*)cs.unmanaged())), p => new FaultSegment((galrinia_FaultSegment*)(void*)p));
        }

        public virtual unsafe FaultSegment[] getSegmentsByIds(string[] polylineIds, CoordSystem cs)
        {
            // Combines the id filter of getSegmentOriginsByIds with the coordinate handling of
            // getSegments.
            return NativeArray.Wrappers(Module1.galrinia_FaultPolylineSet_getSegmentsByIds(unmanaged(), polylineIds, (cs == null ? null : (void*)cs.unmanaged())), p => new FaultSegment((galrinia_FaultSegment*)(void*)p));
        }

        public virtual unsafe FaultSegment[] getSegmentsByOrigin(StringPair[] origins, CoordSystem cs)
        {
            // Origins are converted with e.unmanaged(), without a null test for each element,
            // while a null cs becomes a null pointer.
            return NativeArray.Wrappers(Module1.galrinia_FaultPolylineSet_getSegmentsByOrigin(unmanaged(), NativeArray.Pointers(origins, e => (IntPtr)e.unmanaged()), (cs == null ? null : (void*)cs.unmanaged())), p => new FaultSegment((galrinia_FaultSegment*)(void*)p));
        }

        public virtual unsafe string[] addSegments(PolylineData[] polylines, SeismicGeometry sg, CoordSystem cs)
        {
            // Polylines become native pointers, and a null sg or cs is passed as a null pointer.
            // The string array comes back from the native call without wrapping.
            return Module1.galrinia_FaultPolylineSet_addSegments(unmanaged(), NativeArray.Pointers(polylines, e => (IntPtr)e.unmanaged()), (sg == null ? null : (void*)sg.unmanaged()), (cs == null ? null : (void*)cs.unmanaged()));
        }

        public virtual unsafe string[] reassignSegments(string[] polylineIds, FaultPolylineSet dest)
        {
            // A null destination set is passed as a null pointer; the returned strings are not
            // wrapped.
            return Module1.galrinia_FaultPolylineSet_reassignSegments(unmanaged(), polylineIds, (dest == null ? null : (void*)dest.unmanaged()));
        }

        public static unsafe FaultPolylineSet[] getFaultPolylineSetsInProject(Project aProject)
        {
            // Static lookup by project; a null project is sent as a null pointer, and each result
            // is wrapped as a new FaultPolylineSet.
            return NativeArray.Wrappers(Module1.galrinia_FaultPolylineSet_getFaultPolylineSetsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new FaultPolylineSet((galrinia_FaultPolylineSet*)(void*)p));
        }

        public new static unsafe FaultPolylineSet narrowEntity(Entity entity)
        {
            // Declared new, it hides an inherited static narrowEntity; a null native result gives
            // null.
            void* native = Module1.galrinia_FaultPolylineSet_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new FaultPolylineSet((galrinia_FaultPolylineSet*)native);
        }

        public new static unsafe FaultPolylineSet[] narrowEntityArray(Entity[] entities)
        {
            // Converts the entities to pointers and wraps each returned pointer as a new
            // FaultPolylineSet.
            return NativeArray.Wrappers(Module1.galrinia_FaultPolylineSet_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new FaultPolylineSet((galrinia_FaultPolylineSet*)(void*)p));
        }

        public static unsafe FaultPolylineSet createFaultPolylineSet(EarthModel model, GeologicFault fault)
        {
            // Model and fault are each sent as a null pointer when null; a null native result
            // comes back as null, not as a wrapper.
            void* native = Module1.galrinia_FaultPolylineSet_createFaultPolylineSet((model == null ? null : (void*)model.unmanaged()), (fault == null ? null : (void*)fault.unmanaged()));
            return native == null ? null : new FaultPolylineSet((galrinia_FaultPolylineSet*)native);
        }

        /// <summary>
        /// Deletes the native object and nulls the field, so a second call does nothing.
        /// </summary>
        private unsafe void destruct()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe FaultPolylineSet(galrinia_FaultPolylineSet* native)
        {
            // The pointer is stored after a cast to galrinia_Entity*, the entity pointer type, not
            // the set's own type.
            _unmanaged = (galrinia_Entity*)native;
        }

        public FaultPolylineSet()
        {
        }
    }
}
