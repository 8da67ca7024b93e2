// Operations of ProjectSetInfo: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ProjectSetInfo
    {
        /// <summary>
        /// All properties of this class go to the native object on every get and set. Writing one
        /// value changes only that native field.
        /// </summary>
        public virtual unsafe string name
        {
            get { return Module1.galrinia_ProjectSetInfo_get_name(unmanaged()); }
            set { Module1.galrinia_ProjectSetInfo_set_name(unmanaged(), value); }
        }

        public virtual unsafe string description
        {
            get { return Module1.galrinia_ProjectSetInfo_get_description(unmanaged()); }
            set { Module1.galrinia_ProjectSetInfo_set_description(unmanaged(), value); }
        }

        public virtual unsafe bool publicReadAccess
        {
            get { return Module1.galrinia_ProjectSetInfo_get_publicReadAccess(unmanaged()); }
            set { Module1.galrinia_ProjectSetInfo_set_publicReadAccess(unmanaged(), value); }
        }

        public virtual unsafe string owner
        {
            get { return Module1.galrinia_ProjectSetInfo_get_owner(unmanaged()); }
            set { Module1.galrinia_ProjectSetInfo_set_owner(unmanaged(), value); }
        }

        /// <summary>
        /// The names come and go as managed string arrays with no per-element wrapping.
        /// setAdministrators instead carries UserInfo wrappers.
        /// </summary>
        public virtual unsafe string[] administrators
        {
            get { return Module1.galrinia_ProjectSetInfo_get_administrators(unmanaged()); }
            set { Module1.galrinia_ProjectSetInfo_set_administrators(unmanaged(), value); }
        }

        public virtual unsafe string[] users
        {
            get { return Module1.galrinia_ProjectSetInfo_get_users(unmanaged()); }
            set { Module1.galrinia_ProjectSetInfo_set_users(unmanaged(), value); }
        }

        /// <summary>
        /// Creation and modification dates are exchanged as plain strings, not as Date wrappers. No
        /// parsing happens here.
        /// </summary>
        public virtual unsafe string creationDate
        {
            get { return Module1.galrinia_ProjectSetInfo_get_creationDate(unmanaged()); }
            set { Module1.galrinia_ProjectSetInfo_set_creationDate(unmanaged(), value); }
        }

        public virtual unsafe string lastModifiedDate
        {
            get { return Module1.galrinia_ProjectSetInfo_get_lastModifiedDate(unmanaged()); }
            set { Module1.galrinia_ProjectSetInfo_set_lastModifiedDate(unmanaged(), value); }
        }

        public virtual unsafe UserInfo setOwner
        {
            // A null native owner returns null. Otherwise a new UserInfo wraps the pointer.
            get { void* native = Module1.galrinia_ProjectSetInfo_get_setOwner(unmanaged());
            return native == null ? null : new UserInfo((galrinia_UserInfo*)native); }
            // A null value is passed on as a null native pointer.
            set { Module1.galrinia_ProjectSetInfo_set_setOwner(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe UserInfo[] setUsers
        {
            // Each native pointer is wrapped as a new UserInfo, so every read builds new wrappers.
            get { return NativeArray.Wrappers(Module1.galrinia_ProjectSetInfo_get_setUsers(unmanaged()), p => new UserInfo((galrinia_UserInfo*)(void*)p)); }
            // NativeArray.Pointers gets a lambda that calls e.unmanaged() on each element with no
            // null check. setAdministrators does the same.
            set { Module1.galrinia_ProjectSetInfo_set_setUsers(unmanaged(), NativeArray.Pointers(value, e => (IntPtr)e.unmanaged())); }
        }

        public virtual unsafe UserInfo[] setAdministrators
        {
            get { return NativeArray.Wrappers(Module1.galrinia_ProjectSetInfo_get_setAdministrators(unmanaged()), p => new UserInfo((galrinia_UserInfo*)(void*)p)); }
            set { Module1.galrinia_ProjectSetInfo_set_setAdministrators(unmanaged(), NativeArray.Pointers(value, e => (IntPtr)e.unmanaged())); }
        }

        /// <summary>
        /// The pointer is stored in _unmanaged unchanged, with no null check.
        /// </summary>
        public unsafe ProjectSetInfo(galrinia_ProjectSetInfo* native)
        {
            _unmanaged = (galrinia_ProjectSetInfo*)native;
        }

        /// <summary>
        /// No native pointer is assigned here.
        /// </summary>
        public ProjectSetInfo()
        {
        }
    }
}
