// Operations of FeatureRepresentationClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FeatureRepresentationClass
    {
        public virtual string getRepositoryId()
        {
            return FeatureRepresentation.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return FeatureRepresentation.getEntityType();
        }
    }
}
