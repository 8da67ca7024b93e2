// Operations of HorizonClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class HorizonClass
    {
        public virtual string getRepositoryId()
        {
            return Horizon.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return Horizon.getEntityType();
        }
    }
}
