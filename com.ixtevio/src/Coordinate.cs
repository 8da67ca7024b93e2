/*
 * Wraps a native galrinia_Coordinate for interop callers. coordinate(), op_Implicit and the
 * virtual @unmanaged() hand back the same stored pointer, so an override of @unmanaged() redirects
 * the other two. Disposal goes from the public Dispose to the virtual Dispose(true), which calls
 * coordinateDelete, and then finalization is suppressed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description("A coordinate is a point within the context of a coordinate system.")]
    public partial class Coordinate : ICoordinate, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_Coordinate* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Coordinate object.")]
        public unsafe galrinia_Coordinate* coordinate()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Coordinate object.")]
        public virtual unsafe galrinia_Coordinate* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Coordinate object.")]
        public unsafe galrinia_Coordinate* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // Only an explicit Dispose (flag true) reaches coordinateDelete. A false flag leaves
            // the native object as it is.
            if (flag)
            {
                coordinateDelete();
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
    }
}
