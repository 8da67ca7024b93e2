// Operations of ByteDataArray1d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ByteDataArray1d
    {
        /// <summary>
        /// Reads one signed byte through the typed pointer that unmanaged() returns. The wrapper
        /// itself checks no bounds, so get and getSafe differ only in which native entry point they
        /// call.
        /// </summary>
        public virtual unsafe sbyte get(uint i1)
        {
            return Module1.galrinia_ByteDataArray1d_get(unmanaged(), i1);
        }

        public virtual unsafe sbyte getSafe(uint i1)
        {
            return Module1.galrinia_ByteDataArray1d_getSafe(unmanaged(), i1);
        }

        public virtual unsafe void set(uint i1, sbyte value)
        {
            Module1.galrinia_ByteDataArray1d_set(unmanaged(), i1, value);
        }

        public virtual unsafe void setSafe(uint i1, sbyte value)
        {
            Module1.galrinia_ByteDataArray1d_setSafe(unmanaged(), i1, value);
        }

        /// <summary>
        /// Hands one value to the native side to fill the array, rather than looping over set here.
        /// </summary>
        public virtual unsafe void setAll(sbyte value)
        {
            Module1.galrinia_ByteDataArray1d_setAll(unmanaged(), value);
        }
    }
}
