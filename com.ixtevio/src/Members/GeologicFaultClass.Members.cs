// Operations of GeologicFaultClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class GeologicFaultClass
    {
        public virtual string getRepositoryId()
        {
            return GeologicFault.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return GeologicFault.getEntityType();
        }
    }
}
