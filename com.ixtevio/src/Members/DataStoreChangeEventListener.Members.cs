// Operations of DataStoreChangeEventListener: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DataStoreChangeEventListener
    {
        public virtual unsafe void registerListener()
        {
            // Unlike most wrappers in this namespace, this class passes the _unmanaged field
            // directly instead of calling unmanaged(). Every method acts on whatever that field
            // holds at the time of the call.
            Module1.galrinia_DataStoreChangeEventListener_registerListener(_unmanaged);
        }

        public virtual unsafe QueryType[] getQueryTypes()
        {
            // Array.ConvertAll casts each int to QueryType. For example, a native result of {0, 2}
            // becomes two QueryType values with those numbers, whether or not members with those
            // values exist.
            return System.Array.ConvertAll(Module1.galrinia_DataStoreChangeEventListener_getQueryTypes(_unmanaged), e => (QueryType)e);
        }

        public virtual unsafe void setQueryTypes(QueryType[] input)
        {
            // Each QueryType is cast to its int before the call. A null input makes
            // Array.ConvertAll throw ArgumentNullException before native code is reached.
            Module1.galrinia_DataStoreChangeEventListener_setQueryTypes(_unmanaged, System.Array.ConvertAll(input, e => (int)e));
        }

        public virtual unsafe string[] getInstallationNames()
        {
            // Returned as the native binding gives it.
            return Module1.galrinia_DataStoreChangeEventListener_getInstallationNames(_unmanaged);
        }

        public virtual unsafe string[] getProjectNames()
        {
            // Reads the listener's project names, separately from the installation names.
            return Module1.galrinia_DataStoreChangeEventListener_getProjectNames(_unmanaged);
        }

        public virtual unsafe void setInstallationsAndProjects(string[] installationNames, string[] projectNames)
        {
            // Both arrays go to native code in one call. Nothing here checks that their lengths
            // match.
            Module1.galrinia_DataStoreChangeEventListener_setInstallationsAndProjects(_unmanaged, installationNames, projectNames);
        }

        public virtual unsafe void setProjects(ProjectIdentifier[] projectIds)
        {
            // Each ProjectIdentifier becomes its handle. A null entry throws
            // NullReferenceException in the lambda.
            Module1.galrinia_DataStoreChangeEventListener_setProjects(_unmanaged, NativeArray.Pointers(projectIds, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe string[] getTableNames()
        {
            // Read straight from native code.
            return Module1.galrinia_DataStoreChangeEventListener_getTableNames(_unmanaged);
        }

        public virtual unsafe void setTableNames(string[] input)
        {
            // Forwarded without any check here.
            Module1.galrinia_DataStoreChangeEventListener_setTableNames(_unmanaged, input);
        }

        public virtual unsafe string[] getKeyStrings()
        {
            // Read straight from native code.
            return Module1.galrinia_DataStoreChangeEventListener_getKeyStrings(_unmanaged);
        }

        public virtual unsafe void setKeyStrings(string[] input)
        {
            // Forwarded without any check here.
            Module1.galrinia_DataStoreChangeEventListener_setKeyStrings(_unmanaged, input);
        }
    }
}
