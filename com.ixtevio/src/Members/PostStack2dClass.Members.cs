// Operations of PostStack2dClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack2dClass
    {
        public virtual string getRepositoryId()
        {
            return PostStack2d.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return PostStack2d.getEntityType();
        }
    }
}
