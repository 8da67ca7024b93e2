// Operations of EntitySelectionEvent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class EntitySelectionEvent
    {
        public virtual unsafe Entity[] getEntityArray()
        {
            // Wraps each native pointer in a new Entity, so every call builds a fresh array of
            // wrappers.
            return NativeArray.Wrappers(Module1.galrinia_EntitySelectionEvent_getEntityArray(unmanaged()), p => new Entity((galrinia_Entity*)(void*)p));
        }

        public virtual unsafe int getEntityArraySize()
        {
            // Gets the count from native code directly, without building the wrapper array.
            return Module1.galrinia_EntitySelectionEvent_getEntityArraySize(unmanaged());
        }

        public virtual unsafe void setEntityArray(Entity[] entities)
        {
            // Entities are converted with e.unmanaged(), with no null test for each element.
            Module1.galrinia_EntitySelectionEvent_setEntityArray(unmanaged(), NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged()));
        }

        /// <summary>
        /// Frees the native object and nulls the field, so a second call finds nothing to delete.
        /// </summary>
        private unsafe void UnmanagedDestruct()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
