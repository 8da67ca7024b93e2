// Operations of EarthModelClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class EarthModelClass
    {
        public virtual string getRepositoryId()
        {
            return EarthModel.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return EarthModel.getEntityType();
        }
    }
}
