// Operations of DataArray2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DataArray2d
    {
        public virtual unsafe uint numAxis1()
        {
            // The size along the first axis. Being a uint, it cannot be negative.
            return Module1.galrinia_DataArray2d_numAxis1(unmanaged());
        }

        public virtual unsafe uint numAxis2()
        {
            return Module1.galrinia_DataArray2d_numAxis2(unmanaged());
        }

        /// <summary>
        /// Both new sizes go to native code in a single call, so the two axes change together.
        /// </summary>
        public virtual unsafe void resize(uint numAxis1, uint numAxis2)
        {
            Module1.galrinia_DataArray2d_resize(unmanaged(), numAxis1, numAxis2);
        }

        /// <summary>
        /// The pointer is stored under the base type AbstractDataArray, so code that reads
        /// _unmanaged sees the abstract array. The native object is not copied.
        /// </summary>
        public unsafe DataArray2d(galrinia_cppUtil.DataArray2d* native)
        {
            _unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        /// <summary>
        /// Sets no native pointer.
        /// </summary>
        public DataArray2d()
        {
        }
    }
}
