/*
 * Narrows a DataArray1d to DoubleDataArray1d through an overridable instance method that simply
 * forwards to the static DoubleDataArray1d.narrow.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
    [Description("Provides methods pertaining to the DoubleDataArray1d class.")]
    public class DoubleDataArray1dClass : IDoubleDataArray1dClass
    {
        public virtual DoubleDataArray1d narrow(DataArray1d value)
        {
            return DoubleDataArray1d.narrow(value);
        }

    }
}
