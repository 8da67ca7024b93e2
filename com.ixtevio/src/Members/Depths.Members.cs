// Operations of Depths: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio.WellTypes
{
    public partial class Depths
    {
        public virtual unsafe WellTypes.DepthType type
        {
            // The native integer is cast to DepthType. A C# enum cast keeps values that match no
            // member.
            get { return (WellTypes.DepthType)Module1.galrinia_Depths_get_type(unmanaged()); }
            // The enum goes back as its int.
            set { Module1.galrinia_Depths_set_type(unmanaged(), (int)value); }
        }

        /// <summary>
        /// In C#, a method named finalize is an ordinary private method, not a finalizer. It
        /// deletes once and clears _unmanaged.
        /// </summary>
        private unsafe void finalize()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Keeps the pointer itself, without copying the native object.
        /// </summary>
        public unsafe Depths(galrinia_WellTypes.Depths* native)
        {
            _unmanaged = (galrinia_WellTypes.Depths*)native;
        }
    }
}
