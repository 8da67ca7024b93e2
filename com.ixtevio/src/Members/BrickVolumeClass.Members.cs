// Operations of BrickVolumeClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class BrickVolumeClass
    {
        public virtual string getRepositoryId()
        {
            return BrickVolume.getRepositoryId();
        }

        public virtual string getEntityType()
        {
            return BrickVolume.getEntityType();
        }
    }
}
