/*
 * Wraps a native galrinia_DoubleQuantities pointer for interop use. doubleQuantities(),
 * op_Implicit and the virtual @unmanaged() all return that single field. IDisposable drives
 * release: Dispose() calls the virtual Dispose(true), which calls doubleQuantitiesDelete, and then
 * suppresses finalization so the runtime does not process this object again.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    public partial class DoubleQuantities : IDoubleQuantities, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_DoubleQuantities* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_DoubleQuantities object.")]
        public unsafe galrinia_DoubleQuantities* doubleQuantities()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_DoubleQuantities object.")]
        public virtual unsafe galrinia_DoubleQuantities* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_DoubleQuantities object.")]
        public unsafe galrinia_DoubleQuantities* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // doubleQuantitiesDelete is reached only on the explicit path. With flag false, this
            // method does nothing.
            if (flag)
            {
                doubleQuantitiesDelete();
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
    }
}
