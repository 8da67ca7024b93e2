// Operations of DataStoreType: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DataStoreType
    {
        public virtual unsafe bool isNil()
        {
            // Asked of native code through unmanaged(), as every instance member here is.
            return Module1.galrinia_DataStoreType_isNil(unmanaged());
        }

        public virtual unsafe string PROP_DATASTORE_PASSWORD
        {
            // A read-only string fetched from native code on each access.
            get { return Module1.galrinia_DataStoreType_get_PROP_DATASTORE_PASSWORD(unmanaged()); }
        }

        public virtual unsafe string Type
        {
            // Read-only, and read from native code on each access.
            get { return Module1.galrinia_DataStoreType_get_Type(unmanaged()); }
        }

        public virtual unsafe string[] getRequiredAttributeNames()
        {
            // The names come straight from the native binding.
            return Module1.galrinia_DataStoreType_getRequiredAttributeNames(unmanaged());
        }

        public virtual unsafe StringPair[] getAttributes()
        {
            // Each call wraps every returned pointer in a new StringPair.
            return NativeArray.Wrappers(Module1.galrinia_DataStoreType_getAttributes(unmanaged()), p => new StringPair((galrinia_StringPair*)(void*)p));
        }

        public virtual unsafe string[] getAllDataStoreNames()
        {
            // Returned as the native binding gives it.
            return Module1.galrinia_DataStoreType_getAllDataStoreNames(unmanaged());
        }

        public virtual unsafe string[] getProjectNamesByDataStoreAndUser(User user, string dataStoreName)
        {
            // The user comes first and the store name second. A null user is sent as a null
            // pointer.
            return Module1.galrinia_DataStoreType_getProjectNamesByDataStoreAndUser(unmanaged(), (user == null ? null : (void*)user.unmanaged()), dataStoreName);
        }

        public virtual unsafe string[] getProjectNamesByDataStore(string dataStoreName)
        {
            // Takes only the store name, with no user filter argument.
            return Module1.galrinia_DataStoreType_getProjectNamesByDataStore(unmanaged(), dataStoreName);
        }

        public virtual unsafe ProjectIdentifier[] getDependentProjects(string dataStoreName, string projectName)
        {
            // The argument order is the store name, then the project name. Each pointer becomes a
            // new ProjectIdentifier.
            return NativeArray.Wrappers(Module1.galrinia_DataStoreType_getDependentProjects(unmanaged(), dataStoreName, projectName), p => new ProjectIdentifier((galrinia_ProjectIdentifier*)(void*)p));
        }

        public virtual unsafe ProjectIdentifier[] getDependentDataStores(string dataStoreName)
        {
            // Same wrapping as getDependentProjects, but keyed by store name only.
            return NativeArray.Wrappers(Module1.galrinia_DataStoreType_getDependentDataStores(unmanaged(), dataStoreName), p => new ProjectIdentifier((galrinia_ProjectIdentifier*)(void*)p));
        }

        public virtual unsafe StringPair[] getDataStoreAttributes(string dataStoreName)
        {
            // Each call builds new StringPair wrappers.
            return NativeArray.Wrappers(Module1.galrinia_DataStoreType_getDataStoreAttributes(unmanaged(), dataStoreName), p => new StringPair((galrinia_StringPair*)(void*)p));
        }

        public virtual unsafe ProjectAccessPolicy getProjectAccessPolicy()
        {
            // A null pointer from native code becomes null.
            void* native = Module1.galrinia_DataStoreType_getProjectAccessPolicy(unmanaged());
            return native == null ? null : new ProjectAccessPolicy((galrinia_ProjectAccessPolicy*)native);
        }

        public virtual unsafe void defineDataStore(string dataStoreName, StringPair[] attributes)
        {
            // Returns nothing. To get the defined store back, use defineAndFindDataStore or
            // getDataStore.
            Module1.galrinia_DataStoreType_defineDataStore(unmanaged(), dataStoreName, NativeArray.Pointers(attributes, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe DataStore defineAndFindDataStore(string dataStoreName, StringPair[] attributes)
        {
            // Defines and looks up the store in one native call. A null pointer result becomes
            // null instead of a wrapper.
            void* native = Module1.galrinia_DataStoreType_defineAndFindDataStore(unmanaged(), dataStoreName, NativeArray.Pointers(attributes, e => (IntPtr)e.unmanaged()));
            return native == null ? null : new DataStore((galrinia_DataStore*)native);
        }

        public virtual unsafe void removeDataStore(DataStore dataStore, User owner)
        {
            // This overload identifies the store by object, with a null dataStore or owner sent as
            // a null pointer. A bare null first argument matches both overloads and does not
            // compile unless it is cast.
            Module1.galrinia_DataStoreType_removeDataStore(unmanaged(), (dataStore == null ? null : (void*)dataStore.unmanaged()), (owner == null ? null : (void*)owner.unmanaged()));
        }

        public virtual unsafe void removeDataStore(string dataStoreName, User owner)
        {
            // This overload identifies the store by name, and the name is passed as is.
            Module1.galrinia_DataStoreType_removeDataStore(unmanaged(), dataStoreName, (owner == null ? null : (void*)owner.unmanaged()));
        }

        public virtual unsafe string[] getUnregisteredDataStoreNames()
        {
            // Returned as the native binding gives it.
            return Module1.galrinia_DataStoreType_getUnregisteredDataStoreNames(unmanaged());
        }

        public virtual unsafe bool registerDataStore(DataStore dataStore, User owner)
        {
            // The bool result comes from native code. Null arguments are sent as null pointers.
            return Module1.galrinia_DataStoreType_registerDataStore(unmanaged(), (dataStore == null ? null : (void*)dataStore.unmanaged()), (owner == null ? null : (void*)owner.unmanaged()));
        }

        public virtual unsafe string[] entityTypes()
        {
            // Returned as the native binding gives it.
            return Module1.galrinia_DataStoreType_entityTypes(unmanaged());
        }

        public virtual unsafe bool supportsEntityType(string entityType)
        {
            // entityType is passed as is.
            return Module1.galrinia_DataStoreType_supportsEntityType(unmanaged(), entityType);
        }

        public virtual unsafe void deregisterDataStore(DataStore dataStore, User owner)
        {
            // Null arguments are sent as null pointers, as in registerDataStore.
            Module1.galrinia_DataStoreType_deregisterDataStore(unmanaged(), (dataStore == null ? null : (void*)dataStore.unmanaged()), (owner == null ? null : (void*)owner.unmanaged()));
        }

        public virtual unsafe DataStore getDataStore(string dataStoreName)
        {
            // A null pointer result becomes null, so a missing store must be checked by the
            // caller.
            void* native = Module1.galrinia_DataStoreType_getDataStore(unmanaged(), dataStoreName);
            return native == null ? null : new DataStore((galrinia_DataStore*)native);
        }

        public static unsafe string[] getDataStoreTypeNames()
        {
            // Static, so no instance or handle is needed.
            return Module1.galrinia_DataStoreType_getDataStoreTypeNames();
        }

        public static unsafe DataStoreType[] getDataStoreTypes()
        {
            // Static. Each returned pointer is wrapped in a new DataStoreType.
            return NativeArray.Wrappers(Module1.galrinia_DataStoreType_getDataStoreTypes(), p => new DataStoreType((galrinia_DataStoreType*)(void*)p));
        }

        public static unsafe DataStoreType find(string dataStoreTypeName)
        {
            void* native = Module1.galrinia_DataStoreType_find(dataStoreTypeName);
            // A null pointer from native code yields null rather than a wrapper.
            return native == null ? null : new DataStoreType((galrinia_DataStoreType*)native);
        }

        public static unsafe DataStoreType findForDataStoreName(string dataStoreName)
        {
            void* native = Module1.galrinia_DataStoreType_findForDataStoreName(dataStoreName);
            // Looks up by store name rather than type name. A null result becomes null.
            return native == null ? null : new DataStoreType((galrinia_DataStoreType*)native);
        }

        public static unsafe DataStoreType[] getDataStoreTypesWithDataStores()
        {
            // Static, with every pointer wrapped in a new DataStoreType.
            return NativeArray.Wrappers(Module1.galrinia_DataStoreType_getDataStoreTypesWithDataStores(), p => new DataStoreType((galrinia_DataStoreType*)(void*)p));
        }

        public static unsafe DataStoreType[] getDataStoreTypesWithProjects(User user)
        {
            // A null user is sent as a null pointer.
            return NativeArray.Wrappers(Module1.galrinia_DataStoreType_getDataStoreTypesWithProjects((user == null ? null : (void*)user.unmanaged())), p => new DataStoreType((galrinia_DataStoreType*)(void*)p));
        }

        public static unsafe DataStoreType[] getDataStoreTypesWithEntitySupport(string entityType)
        {
            // entityType is passed as is.
            return NativeArray.Wrappers(Module1.galrinia_DataStoreType_getDataStoreTypesWithEntitySupport(entityType), p => new DataStoreType((galrinia_DataStoreType*)(void*)p));
        }

        /// <summary>
        /// Deletes once: the null check stops a second delete, and the reset makes later calls
        /// no-ops.
        /// </summary>
        private unsafe void DataStoreType_Dtor()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Keeps the pointer itself, not a copy.
        /// </summary>
        public unsafe DataStoreType(galrinia_DataStoreType* native)
        {
            _unmanaged = (galrinia_DataStoreType*)native;
        }

        /// <summary>
        /// Sets no native pointer.
        /// </summary>
        public DataStoreType()
        {
        }
    }
}
