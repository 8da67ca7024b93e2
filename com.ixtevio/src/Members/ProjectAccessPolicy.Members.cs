// Operations of ProjectAccessPolicy: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ProjectAccessPolicy
    {
        /// <summary>
        /// The native side exchanges the scope as an int. The getter casts it to AccessScope with
        /// no range check, so an unlisted number becomes an unnamed enum value rather than an
        /// error. The setter casts back with (int).
        /// </summary>
        public virtual unsafe IProjectAccessPolicy.AccessScope accessScope
        {
            get { return (IProjectAccessPolicy.AccessScope)Module1.galrinia_ProjectAccessPolicy_get_accessScope(unmanaged()); }
            set { Module1.galrinia_ProjectAccessPolicy_set_accessScope(unmanaged(), (int)value); }
        }

        /// <summary>
        /// The bool is passed straight to and from the native object, with no managed copy.
        /// </summary>
        public virtual unsafe bool accountNameRequired
        {
            get { return Module1.galrinia_ProjectAccessPolicy_get_accountNameRequired(unmanaged()); }
            set { Module1.galrinia_ProjectAccessPolicy_set_accountNameRequired(unmanaged(), value); }
        }

        public virtual unsafe bool passwordRequired
        {
            get { return Module1.galrinia_ProjectAccessPolicy_get_passwordRequired(unmanaged()); }
            set { Module1.galrinia_ProjectAccessPolicy_set_passwordRequired(unmanaged(), value); }
        }

        /// <summary>
        /// The given pointer is stored in _unmanaged with no null check. A null argument therefore
        /// makes a wrapper with no native object.
        /// </summary>
        public unsafe ProjectAccessPolicy(galrinia_ProjectAccessPolicy* native)
        {
            _unmanaged = (galrinia_ProjectAccessPolicy*)native;
        }

        /// <summary>
        /// No native pointer is assigned here.
        /// </summary>
        public ProjectAccessPolicy()
        {
        }
    }
}
