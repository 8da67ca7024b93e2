// Operations of LineGeometry2dSetClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class LineGeometry2dSetClass
    {
        public virtual string getRepositoryId()
        {
            return LineGeometry2dSet.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return LineGeometry2dSet.getEntityType();
        }
    }
}
