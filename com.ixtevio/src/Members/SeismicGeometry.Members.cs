// Operations of SeismicGeometry: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SeismicGeometry
    {
        /// <summary>
        /// Declared new, so this static method hides the same-named inherited member. Which version
        /// runs depends on the type named in the call: SeismicGeometry.getRepositoryId() reaches
        /// this native entry point, and a base-typed name reaches the base one.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_SeismicGeometry_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_SeismicGeometry_getEntityType();
        }

        public virtual unsafe Project getProject()
        {
            // The native call gets this wrapper's pointer. A null result becomes a null Project.
            // Any other result gets a new Project wrapper on every call, so two calls give
            // distinct managed objects even for the same native object.
            void* native = Module1.galrinia_SeismicGeometry_getProject(unmanaged());
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        public virtual unsafe string getName()
        {
            return Module1.galrinia_SeismicGeometry_getName(unmanaged());
        }

        public virtual unsafe SeismicDataset[] getSeismicDatasets()
        {
            // The lambda wraps each pointer in the native result in a new SeismicDataset, so
            // callers get managed objects rather than raw pointers.
            return NativeArray.Wrappers(Module1.galrinia_SeismicGeometry_getSeismicDatasets(unmanaged()), p => new SeismicDataset((galrinia_SeismicDataset*)(void*)p));
        }

        public virtual unsafe MapSystem getMapTimeCoordinateSystem()
        {
            void* native = Module1.galrinia_SeismicGeometry_getMapTimeCoordinateSystem(unmanaged());
            return native == null ? null : new MapSystem((galrinia_MapSystem*)native);
        }

        public virtual unsafe MapSystem getMapDepthCoordinateSystem()
        {
            void* native = Module1.galrinia_SeismicGeometry_getMapDepthCoordinateSystem(unmanaged());
            return native == null ? null : new MapSystem((galrinia_MapSystem*)native);
        }

        public virtual unsafe string getComments()
        {
            return Module1.galrinia_SeismicGeometry_getComments(unmanaged());
        }

        public static unsafe SeismicGeometry[] getSeismicGeometrysInProject(Project aProject)
        {
            // A null project is not rejected here. It is sent to the native layer as a null
            // pointer, and the native call decides what that means.
            return NativeArray.Wrappers(Module1.galrinia_SeismicGeometry_getSeismicGeometrysInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new SeismicGeometry((galrinia_SeismicGeometry*)(void*)p));
        }

        public static unsafe SeismicGeometry narrowEntity(Entity entity)
        {
            // The entity's pointer, or a null pointer for a null entity, goes to the native
            // narrowing call. A null native result yields null, so callers must check the result
            // before using it.
            void* native = Module1.galrinia_SeismicGeometry_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new SeismicGeometry((galrinia_SeismicGeometry*)native);
        }

        public static unsafe SeismicGeometry[] narrowEntityArray(Entity[] entities)
        {
            // Every element of entities must be non-null, because the selector calls e.unmanaged()
            // on each entry without a check. A null entry throws before the native call is
            // reached.
            return NativeArray.Wrappers(Module1.galrinia_SeismicGeometry_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new SeismicGeometry((galrinia_SeismicGeometry*)(void*)p));
        }

        private unsafe void ReleaseSeismicGeometry()
        {
            // The null check and the reset below mean the native object is deleted at most once.
            // Any later call finds null and does nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe SeismicGeometry(galrinia_SeismicGeometry* native)
        {
            // The typed pointer is upcast and stored in the entity-level field, so inherited
            // members act on the same native object.
            _unmanaged = (galrinia_Entity*)native;
        }

        public SeismicGeometry()
        {
        }
    }
}
