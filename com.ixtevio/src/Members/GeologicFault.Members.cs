// Operations of GeologicFault: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class GeologicFault
    {
        /// <summary>
        /// The new modifier hides the inherited static of the same name. A call written against the
        /// base type resolves to the base version, since statics bind to the type named at the call
        /// site.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_GeologicFault_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_GeologicFault_getEntityType();
        }

        public static unsafe GeologicFault[] getGeologicFaultsInProject(Project aProject)
        {
            // A null project is passed as a null pointer. Each pointer in the returned array is
            // wrapped as a new GeologicFault.
            return NativeArray.Wrappers(Module1.galrinia_GeologicFault_getGeologicFaultsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new GeologicFault((galrinia_GeologicFault*)(void*)p));
        }

        public new static unsafe GeologicFault narrowEntity(Entity entity)
        {
            // Only the native call decides whether the entity narrows to a fault. A null entity is
            // sent as a null pointer.
            void* native = Module1.galrinia_GeologicFault_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            // A failed or null narrow comes back as null instead of a wrapper around a null
            // pointer.
            return native == null ? null : new GeologicFault((galrinia_GeologicFault*)native);
        }

        public new static unsafe GeologicFault[] narrowEntityArray(Entity[] entities)
        {
            // Converts each entity to its native pointer, narrows the whole array in one native
            // call, then wraps every returned pointer as a GeologicFault.
            return NativeArray.Wrappers(Module1.galrinia_GeologicFault_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new GeologicFault((galrinia_GeologicFault*)(void*)p));
        }

        public static unsafe GeologicFault create(Project project, string name)
        {
            // The project pointer and the name go to the native create. A null result is returned
            // as null rather than wrapped.
            void* native = Module1.galrinia_GeologicFault_create((project == null ? null : (void*)project.unmanaged()), name);
            return native == null ? null : new GeologicFault((galrinia_GeologicFault*)native);
        }

        private unsafe void releaseGeologicFault()
        {
            // Clearing the field after delete keeps a second call from freeing the native fault
            // again.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe GeologicFault(galrinia_GeologicFault* native)
        {
            // The fault pointer is stored through the entity-typed field, so Entity members
            // inherited by this class work on the same native object.
            _unmanaged = (galrinia_Entity*)native;
        }

        public GeologicFault()
        {
        }
    }
}
