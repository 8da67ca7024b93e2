// Operations of User: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class User
    {
        /// <summary>
        /// Returns whatever the native isNil call reports for the pointer from unmanaged(); no
        /// managed-side check is made first.
        /// </summary>
        public virtual unsafe bool isNil()
        {
            return Module1.galrinia_User_isNil(unmanaged());
        }

        public virtual unsafe SessionInfo[] getSessionInfo()
        {
            // The lambda given to NativeArray.Wrappers casts each IntPtr to galrinia_SessionInfo*
            // and wraps it in a new SessionInfo. getUserAliases and getProjectSetInfo build their
            // arrays the same way with their own types.
            return NativeArray.Wrappers(Module1.galrinia_User_getSessionInfo(unmanaged()), p => new SessionInfo((galrinia_SessionInfo*)(void*)p));
        }

        public virtual unsafe int getID()
        {
            return Module1.galrinia_User_getID(unmanaged());
        }

        public virtual unsafe string getMasterLogin()
        {
            return Module1.galrinia_User_getMasterLogin(unmanaged());
        }

        public virtual unsafe string getMasterHost()
        {
            return Module1.galrinia_User_getMasterHost(unmanaged());
        }

        public virtual unsafe string getUserName()
        {
            return Module1.galrinia_User_getUserName(unmanaged());
        }

        public virtual unsafe string getDescription()
        {
            return Module1.galrinia_User_getDescription(unmanaged());
        }

        public virtual unsafe AliasInfo[] getUserAliases()
        {
            return NativeArray.Wrappers(Module1.galrinia_User_getUserAliases(unmanaged()), p => new AliasInfo((galrinia_AliasInfo*)(void*)p));
        }

        public virtual unsafe ProjectSetInfo[] getProjectSetInfo()
        {
            return NativeArray.Wrappers(Module1.galrinia_User_getProjectSetInfo(unmanaged()), p => new ProjectSetInfo((galrinia_ProjectSetInfo*)(void*)p));
        }

        /// <summary>
        /// The description string goes to native code unchanged; nothing here checks it for null or
        /// empty.
        /// </summary>
        public virtual unsafe void setDescription(string description)
        {
            Module1.galrinia_User_setDescription(unmanaged(), description);
        }

        /// <summary>
        /// The User pointer is cast to galrinia_PropertyObject* before it is stored in _unmanaged.
        /// </summary>
        public unsafe User(galrinia_User* native)
        {
            _unmanaged = (galrinia_PropertyObject*)native;
        }

        /// <summary>
        /// Assigns no native pointer, unlike the constructor above.
        /// </summary>
        public User()
        {
        }
    }
}
