/*
 * Keeps a pointer to a native galrinia_CoordinateArray and hands it to interop callers through
 * coordinateArray(), op_Implicit or the virtual @unmanaged(), which all yield the one field.
 * Dispose() calls the virtual Dispose(true), which calls coordinateArrayDelete, and then tells the
 * runtime to skip finalization, so release depends on an explicit Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description("A group of coordinates within a common coordinate system.")]
    public partial class CoordinateArray : ICoordinateArray, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_CoordinateArray* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordinateArray object.")]
        public unsafe galrinia_CoordinateArray* coordinateArray()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordinateArray object.")]
        public virtual unsafe galrinia_CoordinateArray* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordinateArray object.")]
        public unsafe galrinia_CoordinateArray* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // coordinateArrayDelete runs only when flag is true. A false flag does nothing in this
            // class.
            if (flag)
            {
                coordinateArrayDelete();
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
    }
}
