// Operations of PostStack3dClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack3dClass
    {
        public virtual string getRepositoryId()
        {
            return PostStack3d.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return PostStack3d.getEntityType();
        }
    }
}
