/*
 * Narrows a DataArray1d to UByteDataArray1d through an overridable instance method that simply
 * forwards to the static UByteDataArray1d.narrow.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
    [Description("Provides methods pertaining to the UByteDataArray1d class.")]
    public class UByteDataArray1dClass : IUByteDataArray1dClass
    {
        public virtual UByteDataArray1d narrow(DataArray1d value)
        {
            return UByteDataArray1d.narrow(value);
        }

    }
}
