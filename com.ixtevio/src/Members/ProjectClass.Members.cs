// Operations of ProjectClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ProjectClass
    {
        public virtual string getRepositoryId()
        {
            return Project.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return Project.getEntityType();
        }
    }
}
