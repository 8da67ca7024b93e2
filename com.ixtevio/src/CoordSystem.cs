/*
 * Wraps a native galrinia_CoordSystem and serves as the base for derived systems such as
 * MapSystem, which view the same pointer as their own native type. coordSystem(), op_Implicit and
 * the virtual @unmanaged() all return the one stored field. Disposal runs through the virtual
 * Dispose(bool), so a derived override can release its own part and then call this class to run
 * coordSystemDelete.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description("A coordinate system is defined by establishing the transformation parameters from an original system.\nThe parameters depend on the transformation algorithm used, which in turn depends on the type of system it is and the type of the original system. A system also has a name, and several descriptive parameters. Some types of systems have a limited area of applicability.\nAll of these transformation parameters and descriptive parameters are expressed in a sequence of named values. The values may be string, integer, or double-precision floating point values.")]
    public partial class CoordSystem : ICoordSystem, IDisposable
    {
        /// <summary>
        /// Protected, not private, so derived classes can reach this same pointer instead of
        /// keeping one of their own.
        /// </summary>
        protected unsafe galrinia_CoordSystem* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordSystem object.")]
        public unsafe galrinia_CoordSystem* coordSystem()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordSystem object.")]
        public virtual unsafe galrinia_CoordSystem* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CoordSystem object.")]
        public unsafe galrinia_CoordSystem* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // With flag false, coordSystemDelete is not called, and a derived override that passes
            // false on releases nothing here.
            if (flag)
            {
                coordSystemDelete();
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
    }
}
