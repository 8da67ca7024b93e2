// Operations of LineGeometry2dClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class LineGeometry2dClass
    {
        public virtual string getRepositoryId()
        {
            return LineGeometry2d.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return LineGeometry2d.getEntityType();
        }
    }
}
