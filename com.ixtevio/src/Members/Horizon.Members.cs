// Operations of Horizon: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Horizon
    {
        /// <summary>
        /// Hides the inherited static; a call through the base class name still gets the base
        /// value.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_Horizon_getRepositoryId();
        }

        /// <summary>
        /// A hiding static as well, so the entity type returned depends on which class name the
        /// caller uses.
        /// </summary>
        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_Horizon_getEntityType();
        }

        public static unsafe Horizon[] getHorizonsInProject(Project aProject)
        {
            // A null project is sent as a null pointer, and every returned pointer is wrapped as a
            // new Horizon.
            return NativeArray.Wrappers(Module1.galrinia_Horizon_getHorizonsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new Horizon((galrinia_Horizon*)(void*)p));
        }

        public new static unsafe Horizon narrowEntity(Entity entity)
        {
            // Narrowing is decided by the native call. A null result comes back as null rather
            // than as a wrapper.
            void* native = Module1.galrinia_Horizon_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new Horizon((galrinia_Horizon*)native);
        }

        public new static unsafe Horizon[] narrowEntityArray(Entity[] entities)
        {
            // Converts the entities to native pointers, narrows them in one native call, and wraps
            // each returned pointer as a Horizon.
            return NativeArray.Wrappers(Module1.galrinia_Horizon_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new Horizon((galrinia_Horizon*)(void*)p));
        }

        public static unsafe Horizon createHorizon(Project project, string name)
        {
            // Passes the project pointer and the name to the native create; a null project is sent
            // as a null pointer.
            void* native = Module1.galrinia_Horizon_createHorizon((project == null ? null : (void*)project.unmanaged()), name);
            // A null result from the native create is returned as null instead of being wrapped.
            return native == null ? null : new Horizon((galrinia_Horizon*)native);
        }

        private unsafe void releaseUnmanaged()
        {
            // Clearing the field after delete makes a second call a no-op.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe Horizon(galrinia_Horizon* native)
        {
            // Stores the horizon pointer through the entity-typed field, so inherited Entity
            // members act on the same native object.
            _unmanaged = (galrinia_Entity*)native;
        }

        public Horizon()
        {
        }
    }
}
