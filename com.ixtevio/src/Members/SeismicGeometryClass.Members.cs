// Operations of SeismicGeometryClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SeismicGeometryClass
    {
        public virtual string getRepositoryId()
        {
            return SeismicGeometry.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return SeismicGeometry.getEntityType();
        }
    }
}
