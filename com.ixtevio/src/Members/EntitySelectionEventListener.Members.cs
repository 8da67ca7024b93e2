// Operations of EntitySelectionEventListener: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class EntitySelectionEventListener
    {
        public virtual unsafe void registerListener(Session session)
        {
            // Passes the _unmanaged field directly, not unmanaged(); the field is null until
            // UnmanagedInstantiate has run, and it is null again after UnmanagedDestruct.
            Module1.galrinia_EntitySelectionEventListener_registerListener(_unmanaged, (session == null ? null : (void*)session.unmanaged()));
        }

        public virtual unsafe void unregisterListener()
        {
            Module1.galrinia_EntitySelectionEventListener_unregisterListener(_unmanaged);
        }

        /// <summary>
        /// Allocates raw native memory the size of the struct through Module1.@new, where the @
        /// escapes the keyword new, and stores it in the field that the register calls use.
        /// </summary>
        private unsafe void UnmanagedInstantiate()
        {
            _unmanaged = (umEntitySelectionEventListener*)Module1.@new((ulong)sizeof(umEntitySelectionEventListener));
        }

        /// <summary>
        /// Frees that allocation and clears the field, so a repeated call skips the delete.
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
