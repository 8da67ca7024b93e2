// Operations of GridSelectionEventListener: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class GridSelectionEventListener
    {
        public virtual unsafe void registerListener(Session session)
        {
            // Passes the raw _unmanaged field rather than unmanaged(). A null session is sent as a
            // null native pointer.
            Module1.galrinia_GridSelectionEventListener_registerListener(_unmanaged, (session == null ? null : (void*)session.unmanaged()));
        }

        public virtual unsafe void unregisterListener()
        {
            // Only this listener's native pointer is passed; the native side resolves which
            // session it was registered with.
            Module1.galrinia_GridSelectionEventListener_unregisterListener(_unmanaged);
        }

        private unsafe void deleteGridSelectionEventListener()
        {
            // The null check plus the reset make repeated calls a no-op after the first delete.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
