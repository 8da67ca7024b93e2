// Operations of ProjectPasswordInfo: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ProjectPasswordInfo
    {
        /// <summary>
        /// The flag is read from and written to the native object on every access.
        /// </summary>
        public virtual unsafe bool passwordExist
        {
            get { return Module1.galrinia_ProjectPasswordInfo_get_passwordExist(unmanaged()); }
            set { Module1.galrinia_ProjectPasswordInfo_set_passwordExist(unmanaged(), value); }
        }

        public virtual unsafe string accountName
        {
            get { return Module1.galrinia_ProjectPasswordInfo_get_accountName(unmanaged()); }
            set { Module1.galrinia_ProjectPasswordInfo_set_accountName(unmanaged(), value); }
        }

        /// <summary>
        /// The int is passed through as is, with no range check on this side. Any limit on negative
        /// values is left to the native code.
        /// </summary>
        public virtual unsafe int numPasswordChars
        {
            get { return Module1.galrinia_ProjectPasswordInfo_get_numPasswordChars(unmanaged()); }
            set { Module1.galrinia_ProjectPasswordInfo_set_numPasswordChars(unmanaged(), value); }
        }

        /// <summary>
        /// The pointer is stored in _unmanaged unchanged, with no null check.
        /// </summary>
        public unsafe ProjectPasswordInfo(galrinia_ProjectPasswordInfo* native)
        {
            _unmanaged = (galrinia_ProjectPasswordInfo*)native;
        }

        /// <summary>
        /// No native pointer is assigned here.
        /// </summary>
        public ProjectPasswordInfo()
        {
        }
    }
}
