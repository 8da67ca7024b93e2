// Operations of HorizonGrid2dClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class HorizonGrid2dClass
    {
        public virtual string getRepositoryId()
        {
            return HorizonGrid2d.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return HorizonGrid2d.getEntityType();
        }
    }
}
