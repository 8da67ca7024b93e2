// Operations of GeologicFeatureClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class GeologicFeatureClass
    {
        public virtual string getRepositoryId()
        {
            return GeologicFeature.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return GeologicFeature.getEntityType();
        }
    }
}
