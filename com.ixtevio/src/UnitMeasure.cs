/*
 * Holds a pointer to a native galrinia_UnitMeasure. The public constructor leaves it null, so a
 * default-constructed UnitMeasure wraps nothing and every accessor returns null until the field is
 * set. Dispose() calls the virtual Dispose(true), which calls unitMeasureDelete, and then asks the
 * runtime to skip finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    public partial class UnitMeasure : IUnitMeasure, IDisposable
	{
        // Pointer to unmanaged reference the encapsulated C++ object
        private unsafe galrinia_UnitMeasure* _unmanaged;

        [Description("Default constructor.")]
        public unsafe UnitMeasure()
        {
            // Fields already start out null. This line states the empty state outright:
            // unitMeasure(), op_Implicit and @unmanaged() all return null for such an instance.
            _unmanaged = null;
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_UnitMeasure object.")]
        public unsafe galrinia_UnitMeasure* unitMeasure()
        {
			return @unmanaged();
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_UnitMeasure object.")]
        public virtual unsafe galrinia_UnitMeasure* @unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_UnitMeasure object.")]
        public unsafe galrinia_UnitMeasure* op_Implicit()
        {
			return @unmanaged();
        } 

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // A false flag skips unitMeasureDelete entirely.
            if (flag)
            {
                unitMeasureDelete();
            }
        }

        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
    }
}
