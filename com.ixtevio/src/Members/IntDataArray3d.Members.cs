// Operations of IntDataArray3d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class IntDataArray3d
    {
        /// <summary>
        /// Reads the element at (i1, i2, i3) by handing all three indices and the native pointer to
        /// native code; no index check is done here.
        /// </summary>
        public virtual unsafe int get(uint i1, uint i2, uint i3)
        {
            return Module1.galrinia_IntDataArray3d_get(unmanaged(), i1, i2, i3);
        }

        /// <summary>
        /// Reads the same cell through a separate native entry point; the wrapper passes the
        /// indices on unchanged.
        /// </summary>
        public virtual unsafe int getSafe(uint i1, uint i2, uint i3)
        {
            return Module1.galrinia_IntDataArray3d_getSafe(unmanaged(), i1, i2, i3);
        }

        public virtual unsafe void set(uint i1, uint i2, uint i3, int value)
        {
            Module1.galrinia_IntDataArray3d_set(unmanaged(), i1, i2, i3, value);
        }

        /// <summary>
        /// Writes through the separate native setter that pairs with getSafe, passing the indices
        /// and value as they are.
        /// </summary>
        public virtual unsafe void setSafe(uint i1, uint i2, uint i3, int value)
        {
            Module1.galrinia_IntDataArray3d_setSafe(unmanaged(), i1, i2, i3, value);
        }

        /// <summary>
        /// Sets every cell to one value in a single native call rather than a triple loop over set.
        /// </summary>
        public virtual unsafe void setAll(int value)
        {
            Module1.galrinia_IntDataArray3d_setAll(unmanaged(), value);
        }

        /// <summary>
        /// Null in maps to a null pointer and a null native result maps to null, so callers must
        /// check the result before use.
        /// </summary>
        public static unsafe IntDataArray3d narrow(DataArray3d value)
        {
            void* native = Module1.galrinia_IntDataArray3d_narrow((value == null ? null : (void*)value.unmanaged()));
            return native == null ? null : new IntDataArray3d((UnmanagedIntDataArray3d*)native);
        }

        /// <summary>
        /// Deletes the native object and clears the field, so a second call skips the delete.
        /// </summary>
        private unsafe void iha()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the pointer in this class's field and in the base AbstractDataArray field, so
        /// inherited members reach the same native array.
        /// </summary>
        public unsafe IntDataArray3d(UnmanagedIntDataArray3d* native)
        {
            _unmanaged = (UnmanagedIntDataArray3d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public IntDataArray3d()
        {
        }
    }
}
