// Operations of SeismicDatasetClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SeismicDatasetClass
    {
        public virtual string getRepositoryId()
        {
            return SeismicDataset.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return SeismicDataset.getEntityType();
        }
    }
}
