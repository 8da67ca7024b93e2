// Operations of UserInfo: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class UserInfo
    {
        /// <summary>
        /// Each accessor of every property here is a separate native call on unmanaged(). Nothing
        /// is cached on the managed side.
        /// </summary>
        public virtual unsafe string name
        {
            get { return Module1.galrinia_UserInfo_get_name(unmanaged()); }
            set { Module1.galrinia_UserInfo_set_name(unmanaged(), value); }
        }

        public virtual unsafe string masterHost
        {
            get { return Module1.galrinia_UserInfo_get_masterHost(unmanaged()); }
            set { Module1.galrinia_UserInfo_set_masterHost(unmanaged(), value); }
        }

        public virtual unsafe string masterLogin
        {
            get { return Module1.galrinia_UserInfo_get_masterLogin(unmanaged()); }
            set { Module1.galrinia_UserInfo_set_masterLogin(unmanaged(), value); }
        }

        public virtual unsafe string description
        {
            get { return Module1.galrinia_UserInfo_get_description(unmanaged()); }
            set { Module1.galrinia_UserInfo_set_description(unmanaged(), value); }
        }

        /// <summary>
        /// Unlike User, the pointer is stored as galrinia_UserInfo*, its own type, so the cast
        /// leaves the pointer type unchanged.
        /// </summary>
        public unsafe UserInfo(galrinia_UserInfo* native)
        {
            _unmanaged = (galrinia_UserInfo*)native;
        }

        /// <summary>
        /// Assigns no native pointer.
        /// </summary>
        public UserInfo()
        {
        }
    }
}
