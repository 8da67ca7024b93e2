// Operations of PostStack2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack2d
    {
        public new static unsafe string getRepositoryId()
        {
            // The new modifier hides an inherited static member with this name. Only calls made
            // through PostStack2d, as PostStack2dClass does, reach this version.
            return Module1.galrinia_PostStack2d_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            // Hidden the same way as getRepositoryId. PostStack2dClass.getEntityType forwards
            // here.
            return Module1.galrinia_PostStack2d_getEntityType();
        }

        public virtual unsafe LineGeometry2d getLineGeometry2d()
        {
            void* native = Module1.galrinia_PostStack2d_getLineGeometry2d(unmanaged());
            // Returns null when the native call gives no geometry, so callers must check the
            // result.
            return native == null ? null : new LineGeometry2d((galrinia_LineGeometry2d*)native);
        }

        public virtual unsafe uint getMinTracePosition()
        {
            // Trace positions are uint, matching the startPosition and endPosition that
            // createPostStack2d and the trace-set accessor take.
            return Module1.galrinia_PostStack2d_getMinTracePosition(unmanaged());
        }

        public virtual unsafe uint getMaxTracePosition()
        {
            return Module1.galrinia_PostStack2d_getMaxTracePosition(unmanaged());
        }

        public static unsafe PostStack2d[] getPostStack2dsInProject(Project aProject)
        {
            // A null project becomes a null pointer. Each returned pointer is wrapped in a new
            // PostStack2d.
            return NativeArray.Wrappers(Module1.galrinia_PostStack2d_getPostStack2dsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new PostStack2d((galrinia_PostStack2d*)(void*)p));
        }

        public new static unsafe PostStack2d narrowEntity(Entity entity)
        {
            // Hides the inherited narrowEntity. A null native result returns null rather than a
            // wrapper.
            void* native = Module1.galrinia_PostStack2d_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new PostStack2d((galrinia_PostStack2d*)native);
        }

        public new static unsafe PostStack2d[] narrowEntityArray(Entity[] entities)
        {
            // Entities go over as native pointers without null checks on elements. The wrapper
            // does not check that one PostStack2d comes back per input entity.
            return NativeArray.Wrappers(Module1.galrinia_PostStack2d_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new PostStack2d((galrinia_PostStack2d*)(void*)p));
        }

        public static unsafe PostStack2d createPostStack2d(Session session, LineGeometry2d parent, string name, string sampleKind, Unit sampleUnit, DataType storageDataType, ushort numBitsPrecision, uint startPosition, uint endPosition, float firstZ, float lastZ, float deltaZ, Unit unitsZ, float compressionFactor)
        {
            // Object arguments go over as native pointers, or null pointers for null wrappers, and
            // storageDataType as its int value. Numbers are passed unchanged and unchecked, so
            // firstZ 0, lastZ 1000, deltaZ 4 arrive exactly as given. A null result returns null.
            void* native = Module1.galrinia_PostStack2d_createPostStack2d((session == null ? null : (void*)session.unmanaged()), (parent == null ? null : (void*)parent.unmanaged()), name, sampleKind, (sampleUnit == null ? null : (void*)sampleUnit.unmanaged()), (int)storageDataType, numBitsPrecision, startPosition, endPosition, firstZ, lastZ, deltaZ, (unitsZ == null ? null : (void*)unitsZ.unmanaged()), compressionFactor);
            return native == null ? null : new PostStack2d((galrinia_PostStack2d*)native);
        }

        /// <summary>
        /// Deletes the native object once and clears the field, so later calls do nothing.
        /// </summary>
        private unsafe void PostStack2d_Destructor()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe PostStack2d(galrinia_PostStack2d* native)
        {
            // The field is typed as a galrinia_Entity pointer, so the derived pointer is cast to
            // it when stored.
            _unmanaged = (galrinia_Entity*)native;
        }

        public PostStack2d()
        {
        }
    }
}
