// Operations of Entity: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Entity
    {
        /// <summary>
        /// Every getter and action in this class is one native call on the pointer from
        /// unmanaged(); the managed object caches nothing.
        /// </summary>
        public virtual unsafe bool isNil()
        {
            return Module1.galrinia_Entity_isNil(unmanaged());
        }

        public virtual unsafe Session getSession()
        {
            void* native = Module1.galrinia_Entity_getSession(unmanaged());
            // A null native session gives null; otherwise each call returns a new Session wrapper.
            return native == null ? null : new Session((galrinia_Session*)native);
        }

        public virtual unsafe string getId()
        {
            return Module1.galrinia_Entity_getId(unmanaged());
        }

        public virtual unsafe string getDataKey()
        {
            return Module1.galrinia_Entity_getDataKey(unmanaged());
        }

        public virtual unsafe string getStoreName()
        {
            return Module1.galrinia_Entity_getStoreName(unmanaged());
        }

        public virtual unsafe string getStoreType()
        {
            return Module1.galrinia_Entity_getStoreType(unmanaged());
        }

        public virtual unsafe string getStoreInstallationName()
        {
            return Module1.galrinia_Entity_getStoreInstallationName(unmanaged());
        }

        public virtual unsafe bool isStoreless()
        {
            return Module1.galrinia_Entity_isStoreless(unmanaged());
        }

        public virtual unsafe bool isReadOnly()
        {
            return Module1.galrinia_Entity_isReadOnly(unmanaged());
        }

        public virtual unsafe bool isWriteNeeded()
        {
            return Module1.galrinia_Entity_isWriteNeeded(unmanaged());
        }

        public virtual unsafe void writeChanges()
        {
            Module1.galrinia_Entity_writeChanges(unmanaged());
        }

        public virtual unsafe void discardCachedData()
        {
            Module1.galrinia_Entity_discardCachedData(unmanaged());
        }

        public virtual unsafe void removeFromStore()
        {
            Module1.galrinia_Entity_removeFromStore(unmanaged());
        }

        public virtual unsafe WritePolicy getWritePolicy()
        {
            // The native int is cast to WritePolicy without checking that a matching member
            // exists.
            return (WritePolicy)Module1.galrinia_Entity_getWritePolicy(unmanaged());
        }

        public virtual unsafe void setWritePolicy(WritePolicy policy)
        {
            // The enum goes to native code as its underlying int value.
            Module1.galrinia_Entity_setWritePolicy(unmanaged(), (int)policy);
        }

        public virtual unsafe Date getLastModifiedDate()
        {
            void* native = Module1.galrinia_Entity_getLastModifiedDate(unmanaged());
            // A null native date gives null; otherwise a new Date wrapper is built on each call.
            return native == null ? null : new Date((galrinia_Date*)native);
        }

        /// <summary>
        /// EarthModel, FaultPolylineSet, Feature and FeatureRepresentation each declare a new
        /// static of this name, and the one that runs is picked by the static type used at the call
        /// site.
        /// </summary>
        public static unsafe string getRepositoryId()
        {
            return Module1.galrinia_Entity_getRepositoryId();
        }

        public static unsafe string getEntityType()
        {
            return Module1.galrinia_Entity_getEntityType();
        }

        public static unsafe Entity fromDataKey(string dataKey, Session session)
        {
            // A null session is sent as a null pointer, and a null native result comes back as
            // null.
            void* native = Module1.galrinia_Entity_fromDataKey(dataKey, (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new Entity((galrinia_Entity*)native);
        }

        public static unsafe Entity[] fromDataKeys(string[] dataKeys, Session session, KeyException[] keyExceptions)
        {
            // Keys go over as a managed string array and keyExceptions as native pointers. Each
            // result is wrapped as a plain Entity, so a subtype's narrowEntity is needed to get a
            // typed wrapper.
            return NativeArray.Wrappers(Module1.galrinia_Entity_fromDataKeys(dataKeys, (session == null ? null : (void*)session.unmanaged()), NativeArray.Pointers(keyExceptions, e => (IntPtr)e.unmanaged())), p => new Entity((galrinia_Entity*)(void*)p));
        }

        /// <summary>
        /// Deletes the native object and clears the field, so repeated calls are no-ops.
        /// </summary>
        private unsafe void hzd()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the given pointer without copying the native object.
        /// </summary>
        public unsafe Entity(galrinia_Entity* native)
        {
            _unmanaged = (galrinia_Entity*)native;
        }

        public Entity()
        {
        }
    }
}
