/*
 * Wraps a native galrinia_CoordPoint through a pointer field, so COM and .NET callers can read and
 * write its x value and free it through IDisposable. ClassInterface None means COM clients reach
 * it only through ICoordPoint. The x property, coordPoint() and op_Implicit all go through the
 * virtual @unmanaged(), so an override in a subclass changes which native object each one touches.
 * Dispose(true) deletes the native point and clears the field.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
    [Description("A point in 3D space.\nNo meaning should be attributed to the x, y, and z field names other than they represent values within some unspecified coordinate space.")]
	public partial class CoordPoint : ICoordPoint, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_CoordPoint* _unmanaged;

        [Description("Default destructor.")]
		private unsafe void CoordPointFinalize()
		{
			NativeMethods.delete(_unmanaged);
		}

        [Description("The x attribute of the point.")]
        public virtual unsafe double x
        {
            get
            {
            
                // The native object must still be live here. Dispose sets the field to null, and
                // this read has no null check.
                return @unmanaged()->x;
            }
            set
            {
                @unmanaged()->x = value;
            }
        }
        
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordPoint object.")]
        public unsafe galrinia_CoordPoint* coordPoint()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordPoint object.")]
        public virtual unsafe galrinia_CoordPoint* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordPoint object.")]
        public unsafe galrinia_CoordPoint* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // The null test makes a repeated Dispose harmless: the first call deletes and sets
            // null, and the second finds null and skips. With flag false, nothing is released.
            if (flag && _unmanaged != null)
            {
				NativeMethods.delete(_unmanaged);
				_unmanaged = null;
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        // Runs after the release, so the runtime skips any finalizer registered for this
	        // object.
	        GC.SuppressFinalize(this);
        }
    }
}
