// Operations of WellBoreListClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellBoreListClass
    {
        public virtual string getRepositoryId()
        {
            return WellBoreList.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return WellBoreList.getEntityType();
        }
    }
}
