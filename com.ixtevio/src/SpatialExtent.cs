/*
 * Holds a pointer to a native galrinia_SpatialExtent. Its plain accessor is named extent(), unlike
 * the type, and extent(), op_Implicit and the virtual @unmanaged() all return that same field.
 * Disposal passes from Dispose() to the virtual Dispose(true), which calls extentDelete, and then
 * finalization is suppressed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [Description("The spatial extent of a geometric shape represents the bounding box of the shape.")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class SpatialExtent : ISpatialExtent, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_SpatialExtent* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_SpatialExtent object.")]
        public unsafe galrinia_SpatialExtent* extent()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_SpatialExtent object.")]
        public virtual unsafe galrinia_SpatialExtent* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_SpatialExtent object.")]
        public unsafe galrinia_SpatialExtent* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // extentDelete runs only on an explicit Dispose. With flag false, this method does
            // nothing.
            if (flag)
            {
                extentDelete();
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
    }
}
