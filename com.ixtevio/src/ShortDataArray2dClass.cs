/*
 * Narrows a DataArray2d to ShortDataArray2d through an overridable instance method that simply
 * forwards to the static ShortDataArray2d.narrow.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
    [Description("Provides methods pertaining to the ShortDataArray2d class.")]
    public class ShortDataArray2dClass : IShortDataArray2dClass
    {
        public virtual ShortDataArray2d narrow(DataArray2d value)
        {
            return ShortDataArray2d.narrow(value);
        }

    }
}
