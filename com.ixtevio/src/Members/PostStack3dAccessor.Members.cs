// Operations of PostStack3dAccessor: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack3dAccessor
    {
        public virtual unsafe PostStack3d postStack3d()
        {
            void* native = Module1.galrinia_PostStack3dAccessor_postStack3d(unmanaged());
            return native == null ? null : new PostStack3d((galrinia_PostStack3d*)native);
        }
    }
}
