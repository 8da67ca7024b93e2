// Operations of DataArray3d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DataArray3d
    {
        public virtual unsafe uint numAxis1()
        {
            // The extent along the first axis, read from native code on each call as a uint.
            return Module1.galrinia_DataArray3d_numAxis1(unmanaged());
        }

        public virtual unsafe uint numAxis2()
        {
            return Module1.galrinia_DataArray3d_numAxis2(unmanaged());
        }

        /// <summary>
        /// The third axis is the one DataArray2d lacks.
        /// </summary>
        public virtual unsafe uint numAxis3()
        {
            return Module1.galrinia_DataArray3d_numAxis3(unmanaged());
        }

        public virtual unsafe void resize(uint numAxis1, uint numAxis2, uint numAxis3)
        {
            // All three sizes go to native code in one call, so the array never has only some axes
            // changed by this method.
            Module1.galrinia_DataArray3d_resize(unmanaged(), numAxis1, numAxis2, numAxis3);
        }

        public unsafe DataArray3d(galrinia_cppUtil.DataArray3d* native)
        {
            // Stores the pointer as the base type AbstractDataArray, with no copy of the native
            // object.
            _unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        /// <summary>
        /// Sets no native pointer.
        /// </summary>
        public DataArray3d()
        {
        }
    }
}
