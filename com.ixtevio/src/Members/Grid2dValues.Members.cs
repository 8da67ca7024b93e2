// Operations of Grid2dValues: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Grid2dValues
    {
        public virtual unsafe double nullValue
        {
            get { return Module1.galrinia_Grid2dValues_get_nullValue(unmanaged()); }
            set { Module1.galrinia_Grid2dValues_set_nullValue(unmanaged(), value); }
        }

        public unsafe Grid2dValues(galrinia_Grid2dValues* native)
        {
            _unmanaged = (galrinia_Grid2dValues*)native;
        }
    }
}
