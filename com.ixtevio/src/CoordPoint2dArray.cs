/*
 * Holds a pointer to a native galrinia_CoordPoint2dArray and exposes it to interop callers.
 * coordPoint2dArray(), op_Implicit and the virtual @unmanaged() all return that one field.
 * Disposal has two steps: the public Dispose calls the virtual Dispose(true), which hands release
 * to coordPoint2dArrayDelete, and then tells the runtime to skip finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [Description("The spatial extent of a geometric shape represents the bounding box of the shape.")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CoordPoint2dArray : ICoordPoint2dArray, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_CoordPoint2dArray* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordPoint2dArray object.")]
        public unsafe galrinia_CoordPoint2dArray* coordPoint2dArray()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordPoint2dArray object.")]
        public virtual unsafe galrinia_CoordPoint2dArray* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordPoint2dArray object.")]
        public unsafe galrinia_CoordPoint2dArray* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // Only the explicit path (flag true) calls coordPoint2dArrayDelete. A false flag does
            // nothing in this class.
            if (flag)
            {
                coordPoint2dArrayDelete();
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
    }
}
