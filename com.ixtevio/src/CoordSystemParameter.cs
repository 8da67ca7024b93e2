/*
 * Holds a pointer to a native galrinia_CoordSystemParameter and exposes it to interop callers.
 * coordSystemParameter(), op_Implicit and the virtual @unmanaged() all return that same field.
 * Release happens only through IDisposable: Dispose() calls the virtual Dispose(true), which calls
 * coordSystemParameterDelete, and then asks the runtime to skip finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[Description("This class mimics the serverUtil CoordSystemParameter class")]

	[ClassInterface(ClassInterfaceType.None)]
    public partial class CoordSystemParameter : ICoordSystemParameter, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_CoordSystemParameter* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordSystemParameter object.")]
        public unsafe galrinia_CoordSystemParameter* coordSystemParameter()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordSystemParameter object.")]
        public virtual unsafe galrinia_CoordSystemParameter* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordSystemParameter object.")]
        public unsafe galrinia_CoordSystemParameter* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // A false flag skips coordSystemParameterDelete entirely, so nothing here releases the
            // native object on that path.
            if (flag)
            {
                coordSystemParameterDelete();
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
    }
}
