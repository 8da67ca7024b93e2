/*
 * Narrows a DataArray2d to ByteDataArray2d through an overridable instance method that forwards to
 * the static ByteDataArray2d.narrow.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
    [Description("Provides methods pertaining to the ByteDataArray2d class.")]
    public class ByteDataArray2dClass : IByteDataArray2dClass
    {
        public virtual ByteDataArray2d narrow(DataArray2d value)
        {
            return ByteDataArray2d.narrow(value);
        }

    }
}
