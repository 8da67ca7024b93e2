// Operations of DataArray1d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DataArray1d
    {
        public virtual unsafe uint numAxis1()
        {
            return Module1.galrinia_DataArray1d_numAxis1(unmanaged());
        }

        public virtual unsafe void resize(uint numAxis1)
        {
            Module1.galrinia_DataArray1d_resize(unmanaged(), numAxis1);
        }

        /// <summary>
        /// Stores the native DataArray1d pointer under its base AbstractDataArray pointer type.
        /// </summary>
        public unsafe DataArray1d(galrinia_cppUtil.DataArray1d* native)
        {
            _unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        /// <summary>
        /// Assigns no native pointer, so numAxis1 and resize on such an instance reach native code
        /// only after a pointer is set elsewhere.
        /// </summary>
        public DataArray1d()
        {
        }
    }
}
