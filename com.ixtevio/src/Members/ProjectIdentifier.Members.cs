// Operations of ProjectIdentifier: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ProjectIdentifier
    {
        /// <summary>
        /// Like the other two string properties, this has no managed backing field. Each get and
        /// set is a native call on the wrapped identifier.
        /// </summary>
        public virtual unsafe string dataStoreType
        {
            get { return Module1.galrinia_ProjectIdentifier_get_dataStoreType(unmanaged()); }
            set { Module1.galrinia_ProjectIdentifier_set_dataStoreType(unmanaged(), value); }
        }

        public virtual unsafe string dataStoreInstallationName
        {
            get { return Module1.galrinia_ProjectIdentifier_get_dataStoreInstallationName(unmanaged()); }
            set { Module1.galrinia_ProjectIdentifier_set_dataStoreInstallationName(unmanaged(), value); }
        }

        /// <summary>
        /// This is a separate native field from ProjectAccess.projectName, even though the name is
        /// the same.
        /// </summary>
        public virtual unsafe string projectName
        {
            get { return Module1.galrinia_ProjectIdentifier_get_projectName(unmanaged()); }
            set { Module1.galrinia_ProjectIdentifier_set_projectName(unmanaged(), value); }
        }

        /// <summary>
        /// The given pointer is stored in _unmanaged unchanged. ProjectIdentifier objects returned
        /// by Project.getIdentifier and ProjectSet.getProjects are built through this constructor.
        /// </summary>
        public unsafe ProjectIdentifier(galrinia_ProjectIdentifier* native)
        {
            _unmanaged = (galrinia_ProjectIdentifier*)native;
        }

        /// <summary>
        /// No native pointer is assigned here.
        /// </summary>
        public ProjectIdentifier()
        {
        }
    }
}
