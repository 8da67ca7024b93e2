// Operations of Grid2dNodes: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Grid2dNodes
    {
        public virtual unsafe uint col
        {
            get { return Module1.galrinia_Grid2dNodes_get_col(unmanaged()); }
            set { Module1.galrinia_Grid2dNodes_set_col(unmanaged(), value); }
        }

        public unsafe Grid2dNodes(galrinia_Grid2dNodes* native)
        {
            _unmanaged = (galrinia_Grid2dNodes*)native;
        }

        public Grid2dNodes()
        {
        }
    }
}
