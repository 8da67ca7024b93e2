// Operations of AliasInfo: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class AliasInfo
    {
        public unsafe AliasInfo(galrinia_AliasInfo* native)
        {
            _unmanaged = (galrinia_AliasInfo*)native;
        }

        public AliasInfo()
        {
        }
    }
}
