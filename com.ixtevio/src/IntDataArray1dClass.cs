/*
 * Narrows a DataArray1d to IntDataArray1d through an overridable instance method that forwards to
 * the static IntDataArray1d.narrow.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
    [Description("Provides methods pertaining to the IntDataArray1d class.")]
    public class IntDataArray1dClass : IIntDataArray1dClass
    {
        public virtual IntDataArray1d narrow(DataArray1d value)
        {
            return IntDataArray1d.narrow(value);
        }

    }
}
