// Operations of BrickVolume: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class BrickVolume
    {
        /// <summary>
        /// Declared new static, so it hides rather than overrides the static of the same name in
        /// the base entity class. The value comes from a class-level native query and needs no
        /// instance.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_BrickVolume_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_BrickVolume_getEntityType();
        }

        /// <summary>
        /// This is one of three per-brick extents (inline, crossline, z), and each is read straight
        /// from the native volume on every call.
        /// </summary>
        public virtual unsafe int getNumInlinesPerBrick()
        {
            return Module1.galrinia_BrickVolume_getNumInlinesPerBrick(unmanaged());
        }

        public virtual unsafe int getNumXlinesPerBrick()
        {
            return Module1.galrinia_BrickVolume_getNumXlinesPerBrick(unmanaged());
        }

        public virtual unsafe int getNumZPerBrick()
        {
            return Module1.galrinia_BrickVolume_getNumZPerBrick(unmanaged());
        }

        /// <summary>
        /// A null project is sent as a null pointer. NativeArray.Wrappers turns each returned
        /// pointer into a new BrickVolume wrapper.
        /// </summary>
        public static unsafe BrickVolume[] getBrickVolumesInProject(Project aProject)
        {
            return NativeArray.Wrappers(Module1.galrinia_BrickVolume_getBrickVolumesInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new BrickVolume((galrinia_BrickVolume*)(void*)p));
        }

        public new static unsafe BrickVolume narrowEntity(Entity entity)
        {
            // A null entity is sent as a null pointer, and a null native result is returned as
            // null rather than wrapped.
            void* native = Module1.galrinia_BrickVolume_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new BrickVolume((galrinia_BrickVolume*)native);
        }

        public new static unsafe BrickVolume[] narrowEntityArray(Entity[] entities)
        {
            // Pointers maps each entity to its native pointer, the native call narrows the whole
            // batch at once, and each result pointer gets a fresh wrapper.
            return NativeArray.Wrappers(Module1.galrinia_BrickVolume_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new BrickVolume((galrinia_BrickVolume*)(void*)p));
        }

        public static unsafe BrickVolume createBrickVolume(Session session, SeismicGeometry3d parent, string name, string sampleKind, Unit sampleUnit, DataType storageDataType, short numBitsPrecision, float startInline, float endInline, float deltaInline, float startXline, float endXline, float deltaXline, float firstZ, float lastZ, float deltaZ, Unit unitsZ, int numInlinesPerBrick, int numXlinesPerBrick, int numZPerBrick, float compressionFactor)
        {
            // Every object argument that is null becomes a null pointer, and storageDataType
            // crosses as its underlying int value. A null native result is returned as null.
            void* native = Module1.galrinia_BrickVolume_createBrickVolume((session == null ? null : (void*)session.unmanaged()), (parent == null ? null : (void*)parent.unmanaged()), name, sampleKind, (sampleUnit == null ? null : (void*)sampleUnit.unmanaged()), (int)storageDataType, numBitsPrecision, startInline, endInline, deltaInline, startXline, endXline, deltaXline, firstZ, lastZ, deltaZ, (unitsZ == null ? null : (void*)unitsZ.unmanaged()), numInlinesPerBrick, numXlinesPerBrick, numZPerBrick, compressionFactor);
            return native == null ? null : new BrickVolume((galrinia_BrickVolume*)native);
        }

        private unsafe void ReleaseBrickVolume()
        {
            // Clearing the pointer after delete makes repeat calls do nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe BrickVolume(galrinia_BrickVolume* native)
        {
            // Stored in the inherited field under the entity pointer type.
            _unmanaged = (galrinia_Entity*)native;
        }

        public BrickVolume()
        {
        }
    }
}
