// Operations of WellClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellClass
    {
        public virtual string getRepositoryId()
        {
            return Well.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return Well.getEntityType();
        }
    }
}
