// Operations of PostStack3d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack3d
    {
        public new static unsafe string getRepositoryId()
        {
            // The new modifier hides an inherited static member with this name. PostStack3dClass
            // reaches this version by calling it through PostStack3d.
            return Module1.galrinia_PostStack3d_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            // Hidden like getRepositoryId, and forwarded to by PostStack3dClass.getEntityType.
            return Module1.galrinia_PostStack3d_getEntityType();
        }

        public virtual unsafe SeismicGeometry3d getSeismicGeometry3d()
        {
            void* native = Module1.galrinia_PostStack3d_getSeismicGeometry3d(unmanaged());
            // Returns null when there is no native geometry, instead of wrapping a null pointer.
            return native == null ? null : new SeismicGeometry3d((galrinia_SeismicGeometry3d*)native);
        }

        public virtual unsafe SeismicType.VolumeStorageOrder getStorageOrder()
        {
            // The native int is cast to the enum. C# accepts an int with no matching
            // VolumeStorageOrder member without error, so the result may not be a named value.
            return (SeismicType.VolumeStorageOrder)Module1.galrinia_PostStack3d_getStorageOrder(unmanaged());
        }

        public virtual unsafe SeismicType.VolumeStorageType getStorageOrganization()
        {
            // Same int-to-enum cast as getStorageOrder, this time to VolumeStorageType.
            return (SeismicType.VolumeStorageType)Module1.galrinia_PostStack3d_getStorageOrganization(unmanaged());
        }

        public virtual unsafe uint getNumInlines()
        {
            // The counts are uint, so an empty volume reads as 0, never a negative value.
            return Module1.galrinia_PostStack3d_getNumInlines(unmanaged());
        }

        public virtual unsafe uint getNumXlines()
        {
            return Module1.galrinia_PostStack3d_getNumXlines(unmanaged());
        }

        public virtual unsafe NumericRange getInlineRange()
        {
            // The native result is cast to NumericRange, with no null test, unlike the
            // pointer-returning getters.
            return (NumericRange)Module1.galrinia_PostStack3d_getInlineRange(unmanaged());
        }

        public virtual unsafe NumericRange getXlineRange()
        {
            return (NumericRange)Module1.galrinia_PostStack3d_getXlineRange(unmanaged());
        }

        public virtual unsafe CoordinateArray getExtent(CoordSystem cs)
        {
            // A null cs becomes a null pointer. The coordinates come back wrapped, or null when
            // the native call returns none.
            void* native = Module1.galrinia_PostStack3d_getExtent(unmanaged(), (cs == null ? null : (void*)cs.unmanaged()));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public virtual unsafe CoordinateArray getActualExtent(CoordSystem cs)
        {
            // Takes the same arguments and null handling as getExtent but calls a separate native
            // function.
            void* native = Module1.galrinia_PostStack3d_getActualExtent(unmanaged(), (cs == null ? null : (void*)cs.unmanaged()));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public static unsafe PostStack3d[] getPostStack3dsInProject(Project aProject)
        {
            // A null project becomes a null pointer. Each result is wrapped in a new PostStack3d.
            return NativeArray.Wrappers(Module1.galrinia_PostStack3d_getPostStack3dsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new PostStack3d((galrinia_PostStack3d*)(void*)p));
        }

        public new static unsafe PostStack3d narrowEntity(Entity entity)
        {
            // Hides the inherited narrowEntity. A null native result yields null.
            void* native = Module1.galrinia_PostStack3d_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new PostStack3d((galrinia_PostStack3d*)native);
        }

        public new static unsafe PostStack3d[] narrowEntityArray(Entity[] entities)
        {
            // Element native pointers are read without null checks. The count of results is not
            // checked against the count of entities.
            return NativeArray.Wrappers(Module1.galrinia_PostStack3d_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new PostStack3d((galrinia_PostStack3d*)(void*)p));
        }

        public static unsafe PostStack3d createTraceVolume(Session session, SeismicGeometry3d parent, string name, string sampleKind, Unit sampleUnit, bool inlineOptimized, DataType storageDataType, short numBitsPrecision, float startInline, float endInline, float deltaInline, float startXline, float endXline, float deltaXline, float firstZ, float lastZ, float deltaZ, Unit unitsZ, float compressionFactor)
        {
            // Object arguments go over as native pointers, null for null wrappers, and
            // storageDataType as an int. numBitsPrecision is a short, so only values from -32768
            // to 32767 fit. The inline, crossline and Z ranges, such as 100, 200, 1, pass
            // unchanged and unchecked. A null result returns null.
            void* native = Module1.galrinia_PostStack3d_createTraceVolume((session == null ? null : (void*)session.unmanaged()), (parent == null ? null : (void*)parent.unmanaged()), name, sampleKind, (sampleUnit == null ? null : (void*)sampleUnit.unmanaged()), inlineOptimized, (int)storageDataType, numBitsPrecision, startInline, endInline, deltaInline, startXline, endXline, deltaXline, firstZ, lastZ, deltaZ, (unitsZ == null ? null : (void*)unitsZ.unmanaged()), compressionFactor);
            return native == null ? null : new PostStack3d((galrinia_PostStack3d*)native);
        }

        public static unsafe PostStack3d createSliceVolume(Session session, SeismicGeometry3d parent, string name, string sampleKind, Unit sampleUnit, bool inlineOptimizedPerSlice, DataType storageDataType, short numBitsPrecision, float startInline, float endInline, float deltaInline, float startXline, float endXline, float deltaXline, float firstZ, float lastZ, float deltaZ, Unit unitsZ, float compressionFactor)
        {
            // Takes the same argument list and order as createTraceVolume, except that the bool is
            // inlineOptimizedPerSlice. It calls the slice-volume native function.
            void* native = Module1.galrinia_PostStack3d_createSliceVolume((session == null ? null : (void*)session.unmanaged()), (parent == null ? null : (void*)parent.unmanaged()), name, sampleKind, (sampleUnit == null ? null : (void*)sampleUnit.unmanaged()), inlineOptimizedPerSlice, (int)storageDataType, numBitsPrecision, startInline, endInline, deltaInline, startXline, endXline, deltaXline, firstZ, lastZ, deltaZ, (unitsZ == null ? null : (void*)unitsZ.unmanaged()), compressionFactor);
            return native == null ? null : new PostStack3d((galrinia_PostStack3d*)native);
        }

        /// <summary>
        /// Deletes the native object at most once by clearing the field after the delete.
        /// </summary>
        private unsafe void ReleasePostStack3d()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe PostStack3d(galrinia_PostStack3d* native)
        {
            // The pointer is stored cast to galrinia_Entity because that is the field's type.
            _unmanaged = (galrinia_Entity*)native;
        }

        public PostStack3d()
        {
        }
    }
}
