/*
 * Wraps a native galrinia_DoubleQuantity pointer for interop callers. doubleQuantity(),
 * op_Implicit and the virtual @unmanaged() return that one field. Release runs from the public
 * Dispose through the virtual Dispose(true) to doubleQuantityDelete, after which the runtime is
 * told to skip finalization for this object.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    public partial class DoubleQuantity : IDoubleQuantity, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_DoubleQuantity* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_DoubleQuantity object.")]
        public unsafe galrinia_DoubleQuantity* doubleQuantity()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_DoubleQuantity object.")]
        public virtual unsafe galrinia_DoubleQuantity* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_DoubleQuantity object.")]
        public unsafe galrinia_DoubleQuantity* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // Only a true flag calls doubleQuantityDelete. A false flag leaves the native object
            // untouched here.
            if (flag)
            {
                doubleQuantityDelete();
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
    }
}
