/*
 * Narrows a DataArray2d to UByteDataArray2d through an overridable instance method that simply
 * forwards to the static UByteDataArray2d.narrow.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
    [Description("Provides methods pertaining to the UByteDataArray2d class.")]
    public class UByteDataArray2dClass : IUByteDataArray2dClass
    {
        public virtual UByteDataArray2d narrow(DataArray2d value)
        {
            return UByteDataArray2d.narrow(value);
        }

    }
}
