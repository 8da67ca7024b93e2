// Operations of FeatureClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FeatureClass
    {
        public virtual string getRepositoryId()
        {
            return Feature.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return Feature.getEntityType();
        }
    }
}
