/*
 * Narrows a DataArray1d to ShortDataArray1d through an overridable instance method that simply
 * forwards to the static ShortDataArray1d.narrow.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
    [Description("Provides methods pertaining to the ShortDataArray1d class.")]
    public class ShortDataArray1dClass : IShortDataArray1dClass
    {
        public virtual ShortDataArray1d narrow(DataArray1d value)
        {
            return ShortDataArray1d.narrow(value);
        }

    }
}
