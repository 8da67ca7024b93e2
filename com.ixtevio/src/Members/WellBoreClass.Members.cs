// Operations of WellBoreClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellBoreClass
    {
        public virtual string getRepositoryId()
        {
            return WellBore.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return WellBore.getEntityType();
        }
    }
}
