// Operations of SeismicGeometry3dClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SeismicGeometry3dClass
    {
        public virtual string getRepositoryId()
        {
            return SeismicGeometry3d.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return SeismicGeometry3d.getEntityType();
        }
    }
}
