// Operations of ProjectAccess: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ProjectAccess
    {
        /// <summary>
        /// All four properties keep nothing in managed fields. Both get and set go straight to the
        /// native object, so a read returns whatever the native side currently holds.
        /// </summary>
        public virtual unsafe string dataStoreName
        {
            get { return Module1.galrinia_ProjectAccess_get_dataStoreName(unmanaged()); }
            set { Module1.galrinia_ProjectAccess_set_dataStoreName(unmanaged(), value); }
        }

        public virtual unsafe string projectName
        {
            get { return Module1.galrinia_ProjectAccess_get_projectName(unmanaged()); }
            set { Module1.galrinia_ProjectAccess_set_projectName(unmanaged(), value); }
        }

        public virtual unsafe string accountName
        {
            get { return Module1.galrinia_ProjectAccess_get_accountName(unmanaged()); }
            set { Module1.galrinia_ProjectAccess_set_accountName(unmanaged(), value); }
        }

        /// <summary>
        /// The password lives in the native object and is returned by the getter as a plain managed
        /// string.
        /// </summary>
        public virtual unsafe string password
        {
            get { return Module1.galrinia_ProjectAccess_get_password(unmanaged()); }
            set { Module1.galrinia_ProjectAccess_set_password(unmanaged(), value); }
        }
    }
}
