// Operations of PostStack2dAccessor: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack2dAccessor
    {
        public virtual unsafe PostStack2d postStack2d()
        {
            void* native = Module1.galrinia_PostStack2dAccessor_postStack2d(unmanaged());
            return native == null ? null : new PostStack2d((galrinia_PostStack2d*)native);
        }
    }
}
