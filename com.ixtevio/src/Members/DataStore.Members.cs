// Operations of DataStore: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DataStore
    {
        public virtual unsafe bool isNil()
        {
            // Asked of native code through the handle from unmanaged(), like every instance member
            // here.
            return Module1.galrinia_DataStore_isNil(unmanaged());
        }

        public virtual unsafe string name
        {
            // Read-only: there is no setter, and each access reads from native code.
            get { return Module1.galrinia_DataStore_get_name(unmanaged()); }
        }

        public virtual unsafe StringPair[] attributes
        {
            // Each read builds a new array of StringPair wrappers, one per pointer native code
            // returns.
            get { return NativeArray.Wrappers(Module1.galrinia_DataStore_get_attributes(unmanaged()), p => new StringPair((galrinia_StringPair*)(void*)p)); }
        }

        public virtual unsafe bool checkAccess(StringPair[] attributes)
        {
            // The attributes are turned into an array of handles. The lambda reads e.unmanaged()
            // with no null check, so a null entry throws NullReferenceException.
            return Module1.galrinia_DataStore_checkAccess(unmanaged(), NativeArray.Pointers(attributes, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe string[] getProjectNamesByUser(User user)
        {
            // A null user is sent as a null pointer instead of throwing, so native code decides
            // what that means.
            return Module1.galrinia_DataStore_getProjectNamesByUser(unmanaged(), (user == null ? null : (void*)user.unmanaged()));
        }

        public virtual unsafe string[] getProjectNames()
        {
            // Takes no user, unlike getProjectNamesByUser.
            return Module1.galrinia_DataStore_getProjectNames(unmanaged());
        }

        public virtual unsafe ProjectIdentifier[] getDependentProjects(string projectName)
        {
            // projectName is passed as is, and each returned pointer becomes a new
            // ProjectIdentifier.
            return NativeArray.Wrappers(Module1.galrinia_DataStore_getDependentProjects(unmanaged(), projectName), p => new ProjectIdentifier((galrinia_ProjectIdentifier*)(void*)p));
        }

        public virtual unsafe ProjectIdentifier[] getDependentDataStores()
        {
            // Same wrapping as getDependentProjects, with no project name.
            return NativeArray.Wrappers(Module1.galrinia_DataStore_getDependentDataStores(unmanaged()), p => new ProjectIdentifier((galrinia_ProjectIdentifier*)(void*)p));
        }

        public virtual unsafe bool isProjectAccessValid(ProjectAccess info)
        {
            // A null info is sent as a null pointer.
            return Module1.galrinia_DataStore_isProjectAccessValid(unmanaged(), (info == null ? null : (void*)info.unmanaged()));
        }

        public virtual unsafe bool supportsAddProject()
        {
            // addProject does not call this itself, so a caller that needs the check must make it
            // first.
            return Module1.galrinia_DataStore_supportsAddProject(unmanaged());
        }

        public virtual unsafe void addProject(string projectName, User owner, StringPair[] projectAttributes)
        {
            // Three conversions happen before the call: the name as is, a null owner as a null
            // pointer, and the attributes as an array of handles. A null attribute entry throws
            // NullReferenceException.
            Module1.galrinia_DataStore_addProject(unmanaged(), projectName, (owner == null ? null : (void*)owner.unmanaged()), NativeArray.Pointers(projectAttributes, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe bool supportsRemoveProject()
        {
            // removeProject does not consult this, so any check is the caller's to make.
            return Module1.galrinia_DataStore_supportsRemoveProject(unmanaged());
        }

        public virtual unsafe void removeProject(string projectName, User owner)
        {
            // A null owner is sent as a null pointer.
            Module1.galrinia_DataStore_removeProject(unmanaged(), projectName, (owner == null ? null : (void*)owner.unmanaged()));
        }

        public virtual unsafe StringPair[] getProjectAttributes(string projectName)
        {
            // Each call wraps the returned pointers in new StringPair objects.
            return NativeArray.Wrappers(Module1.galrinia_DataStore_getProjectAttributes(unmanaged(), projectName), p => new StringPair((galrinia_StringPair*)(void*)p));
        }

        public virtual unsafe void setProjectPassword(string projectName, string accountName, string password, User user)
        {
            // All three strings go to native code as given. A null user is sent as a null pointer.
            Module1.galrinia_DataStore_setProjectPassword(unmanaged(), projectName, accountName, password, (user == null ? null : (void*)user.unmanaged()));
        }

        public virtual unsafe ProjectPasswordInfo getProjectPasswordInfo(string projectName, User user)
        {
            // A null pointer from native code becomes null, so callers must check before use.
            void* native = Module1.galrinia_DataStore_getProjectPasswordInfo(unmanaged(), projectName, (user == null ? null : (void*)user.unmanaged()));
            return native == null ? null : new ProjectPasswordInfo((galrinia_ProjectPasswordInfo*)native);
        }

        /// <summary>
        /// Keeps the pointer itself rather than a copy.
        /// </summary>
        public unsafe DataStore(galrinia_DataStore* native)
        {
            _unmanaged = (galrinia_DataStore*)native;
        }

        /// <summary>
        /// Sets no native pointer.
        /// </summary>
        public DataStore()
        {
        }
    }
}
