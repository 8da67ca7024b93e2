/*
 * Wraps a native galrinia_Point2d, so interop and .NET callers can read and write its x value and
 * free it through IDisposable. The x property, point2d() and op_Implicit all go through the
 * virtual @unmanaged(), so an override in a subclass changes which native object each one touches.
 * Dispose(true) deletes the native point and clears the field, and after that x has no object to
 * reach.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
    [Description("A point in 2D space.\nNo meaning should be attributed to the x and y field names other than they represent values within some unspecified coordinate space.")]
	public partial class Point2d : IPoint2d, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_Point2d* _unmanaged;

        [Description("Default destructor.")]
		private unsafe void Point2dFinalize()
		{
			NativeMethods.delete(_unmanaged);
		}

        /// <summary>
        /// Access goes through the native pointer with no copy. A write is visible to every other
        /// holder of the same galrinia_Point2d.
        /// </summary>
        [Description("The x attribute of the point.")]
        public virtual unsafe double x
        {
            get
            {
            
                // _unmanaged must be non-null here. After Dispose the field is null, and this
                // dereference has no target.
                return @unmanaged()->x;
            }
            set
            {
                @unmanaged()->x = value;
            }
        }
        
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Point2d object.")]
        public unsafe galrinia_Point2d* point2d()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Point2d object.")]
        public virtual unsafe galrinia_Point2d* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Point2d object.")]
        public unsafe galrinia_Point2d* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            if (flag)
            {
				// Clearing the field after the delete makes a repeated Dispose harmless: the
				// second call sees null and skips the delete. With flag false, nothing is freed.
				if (_unmanaged != null)
				{
					NativeMethods.delete(_unmanaged);
					_unmanaged = null;
				}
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
