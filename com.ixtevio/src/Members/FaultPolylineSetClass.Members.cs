// Operations of FaultPolylineSetClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FaultPolylineSetClass
    {
        public virtual string getRepositoryId()
        {
            return FaultPolylineSet.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return FaultPolylineSet.getEntityType();
        }
    }
}
