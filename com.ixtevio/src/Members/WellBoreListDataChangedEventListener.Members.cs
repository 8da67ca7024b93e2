// Operations of WellBoreListDataChangedEventListener: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellBoreListDataChangedEventListener
    {
        /// <summary>
        /// Passes the raw _unmanaged field, not unmanaged(). After ReleaseUnmanaged has cleared
        /// that field, this call hands a null pointer to the native registration.
        /// </summary>
        public virtual unsafe void registerListener(Session session)
        {
            Module1.galrinia_WellBoreListDataChangedEventListener_registerListener(_unmanaged, (session == null ? null : (void*)session.unmanaged()));
        }

        /// <summary>
        /// Reads _unmanaged directly, the same way registerListener does.
        /// </summary>
        public virtual unsafe void unregisterListener()
        {
            Module1.galrinia_WellBoreListDataChangedEventListener_unregisterListener(_unmanaged);
        }

        /// <summary>
        /// Deletes the native listener and sets the field to null. Register and unregister read
        /// this field directly, so calling them after this point passes a null pointer.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
