// Operations of Point2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Point2d
    {
        public virtual unsafe double y
        {
            get { return @unmanaged()->y; }
            set { @unmanaged()->y = value; }
        }

        public unsafe Point2d(galrinia_Point2d* native)
        {
            _unmanaged = (galrinia_Point2d*)native;
        }
    }
}
