// Operations of Depth: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio.WellTypes
{
    public partial class Depth
    {
        public virtual unsafe WellTypes.DepthType type
        {
            get { return (WellTypes.DepthType)Module1.galrinia_Depth_get_type(unmanaged()); }
            set { Module1.galrinia_Depth_set_type(unmanaged(), (int)value); }
        }

        private unsafe void finalize()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
