/*
 * Wraps a native galrinia_UnitMeasureSet and forwards setAllUnitless to it. The other members
 * expose the pointer or release it. Every path reads the pointer through the virtual @unmanaged(),
 * and Dispose(true) hands release to unitMeasureSetDelete, after which finalization is suppressed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    public partial class UnitMeasureSet : IUnitMeasureSet, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_UnitMeasureSet* _unmanaged;

        [Description("Sets all units in the set to unitless.")]
        public virtual unsafe void setAllUnitless()
        {
			// unmanaged() here is the same method as @unmanaged(). The pointer is dereferenced
			// without a check, so it must be non-null when this runs.
			unmanaged()->setAllUnitless();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_UnitMeasureSet object.")]
        public unsafe galrinia_UnitMeasureSet* unitMeasureSet()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_UnitMeasureSet object.")]
        public virtual unsafe galrinia_UnitMeasureSet* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_UnitMeasureSet object.")]
        public unsafe galrinia_UnitMeasureSet* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // unitMeasureSetDelete runs only on the explicit path. A false flag does nothing.
            if (flag)
            {
                unitMeasureSetDelete();
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
    }
}
