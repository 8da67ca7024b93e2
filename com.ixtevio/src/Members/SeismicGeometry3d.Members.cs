// Operations of SeismicGeometry3d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SeismicGeometry3d
    {
        /// <summary>
        /// Hides the inherited SeismicGeometry version. Because both are static, the class named at
        /// the call site picks the native entry point, so each class reports its own value.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_SeismicGeometry3d_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_SeismicGeometry3d_getEntityType();
        }

        public virtual unsafe SeismicBinGridSystem getSeismicBinGridTimeCS()
        {
            // A null native result becomes null. Otherwise a new SeismicBinGridSystem wrapper is
            // built per call. getSeismicBinGridDepthCS follows the same pattern through a separate
            // native entry point.
            void* native = Module1.galrinia_SeismicGeometry3d_getSeismicBinGridTimeCS(unmanaged());
            return native == null ? null : new SeismicBinGridSystem((galrinia_SeismicBinGridSystem*)native);
        }

        public virtual unsafe SeismicBinGridSystem getSeismicBinGridDepthCS()
        {
            void* native = Module1.galrinia_SeismicGeometry3d_getSeismicBinGridDepthCS(unmanaged());
            return native == null ? null : new SeismicBinGridSystem((galrinia_SeismicBinGridSystem*)native);
        }

        public virtual unsafe uint getNumInlines()
        {
            // The count comes back as uint, so it can never be negative. getNumXlines returns its
            // count the same way, independently of this one.
            return Module1.galrinia_SeismicGeometry3d_getNumInlines(unmanaged());
        }

        public virtual unsafe uint getNumXlines()
        {
            return Module1.galrinia_SeismicGeometry3d_getNumXlines(unmanaged());
        }

        public virtual unsafe CoordinateArray getExtent(CoordSystem system)
        {
            // A null system is passed as a null pointer rather than rejected. The result is
            // wrapped in a new CoordinateArray, or is null when the native call returns null.
            void* native = Module1.galrinia_SeismicGeometry3d_getExtent(unmanaged(), (system == null ? null : (void*)system.unmanaged()));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public static unsafe SeismicGeometry3d[] getSeismicGeometry3dsInProject(Project aProject)
        {
            return NativeArray.Wrappers(Module1.galrinia_SeismicGeometry3d_getSeismicGeometry3dsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new SeismicGeometry3d((galrinia_SeismicGeometry3d*)(void*)p));
        }

        /// <summary>
        /// Hides SeismicGeometry.narrowEntity, so calling it through SeismicGeometry3d gives a
        /// SeismicGeometry3d-typed result, or null when the native call returns null.
        /// </summary>
        public new static unsafe SeismicGeometry3d narrowEntity(Entity entity)
        {
            void* native = Module1.galrinia_SeismicGeometry3d_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new SeismicGeometry3d((galrinia_SeismicGeometry3d*)native);
        }

        public new static unsafe SeismicGeometry3d[] narrowEntityArray(Entity[] entities)
        {
            // As in the base class, every entity in the array must be non-null, because the
            // selector calls unmanaged() on each element directly.
            return NativeArray.Wrappers(Module1.galrinia_SeismicGeometry3d_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new SeismicGeometry3d((galrinia_SeismicGeometry3d*)(void*)p));
        }

        public static unsafe SeismicGeometry3d createNewSeismicGeometry3d(Session session, Project project, string name, uint numInlines, uint numCrosslines, SeismicBinGridSystem cs)
        {
            // Each reference argument becomes a null pointer when it is null and its native
            // pointer otherwise. name, numInlines and numCrosslines pass unchanged. A null native
            // result yields null instead of a wrapper, so callers must check before use.
            void* native = Module1.galrinia_SeismicGeometry3d_createNewSeismicGeometry3d((session == null ? null : (void*)session.unmanaged()), (project == null ? null : (void*)project.unmanaged()), name, numInlines, numCrosslines, (cs == null ? null : (void*)cs.unmanaged()));
            return native == null ? null : new SeismicGeometry3d((galrinia_SeismicGeometry3d*)native);
        }

        private unsafe void ReleaseSeismicGeometry3d()
        {
            // The guard and reset mean only the first call deletes the native object. Later calls
            // see null and return.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe SeismicGeometry3d(galrinia_SeismicGeometry3d* native)
        {
            // Upcast to the entity pointer type, so the one stored field serves this class and the
            // members it inherits.
            _unmanaged = (galrinia_Entity*)native;
        }

        public SeismicGeometry3d()
        {
        }
    }
}
