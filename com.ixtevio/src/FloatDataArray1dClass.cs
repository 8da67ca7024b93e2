/*
 * Narrows a DataArray1d to FloatDataArray1d through an overridable instance method that simply
 * forwards to the static FloatDataArray1d.narrow.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
    [Description("Provides methods pertaining to the FloatDataArray1d class.")]
    public class FloatDataArray1dClass : IFloatDataArray1dClass
    {
        public virtual FloatDataArray1d narrow(DataArray1d value)
        {
            return FloatDataArray1d.narrow(value);
        }

    }
}
