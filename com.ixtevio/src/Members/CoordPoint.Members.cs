// Operations of CoordPoint: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class CoordPoint
    {
        public virtual unsafe double y
        {
            get { return @unmanaged()->y; }
            set { @unmanaged()->y = value; }
        }

        public virtual unsafe double z
        {
            get { return @unmanaged()->z; }
            set { @unmanaged()->z = value; }
        }

        public unsafe CoordPoint(galrinia_CoordPoint* native)
        {
            _unmanaged = (galrinia_CoordPoint*)native;
        }
    }
}
