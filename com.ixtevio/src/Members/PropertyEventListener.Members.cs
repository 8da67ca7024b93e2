// Operations of PropertyEventListener: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PropertyEventListener
    {
        public virtual unsafe void registerListener(Session session)
        {
            Module1.galrinia_PropertyEventListener_registerListener(_unmanaged, (session == null ? null : (void*)session.unmanaged()));
        }

        public virtual unsafe void unregisterListener()
        {
            Module1.galrinia_PropertyEventListener_unregisterListener(_unmanaged);
        }
    }
}
