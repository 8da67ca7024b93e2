// Operations of IntDataArray2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class IntDataArray2d
    {
        /// <summary>
        /// Reads the element at (i1, i2) with one native call; both indices go to native code
        /// unchecked by this wrapper.
        /// </summary>
        public virtual unsafe int get(uint i1, uint i2)
        {
            return Module1.galrinia_IntDataArray2d_get(unmanaged(), i1, i2);
        }

        /// <summary>
        /// Reads the same cell as get through a separate native entry point; the wrapper itself
        /// handles neither index differently.
        /// </summary>
        public virtual unsafe int getSafe(uint i1, uint i2)
        {
            return Module1.galrinia_IntDataArray2d_getSafe(unmanaged(), i1, i2);
        }

        public virtual unsafe void set(uint i1, uint i2, int value)
        {
            Module1.galrinia_IntDataArray2d_set(unmanaged(), i1, i2, value);
        }

        /// <summary>
        /// Writes through the separate native setter that pairs with getSafe; the arguments are
        /// passed on unchanged.
        /// </summary>
        public virtual unsafe void setSafe(uint i1, uint i2, int value)
        {
            Module1.galrinia_IntDataArray2d_setSafe(unmanaged(), i1, i2, value);
        }

        /// <summary>
        /// Fills every cell with one value in a single native call instead of a double loop over
        /// set.
        /// </summary>
        public virtual unsafe void setAll(int value)
        {
            Module1.galrinia_IntDataArray2d_setAll(unmanaged(), value);
        }

        /// <summary>
        /// Null in gives a null pointer and a null native result gives null, so a DataArray2d that
        /// does not narrow comes back as null.
        /// </summary>
        public static unsafe IntDataArray2d narrow(DataArray2d value)
        {
            void* native = Module1.galrinia_IntDataArray2d_narrow((value == null ? null : (void*)value.unmanaged()));
            return native == null ? null : new IntDataArray2d((UnmanagedIntDataArray2d*)native);
        }

        /// <summary>
        /// Deletes the native object and clears the field, so a repeated call skips the delete.
        /// </summary>
        private unsafe void igt()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Keeps the pointer in both this class's field and the base AbstractDataArray field, so
        /// base members and these members act on one native array.
        /// </summary>
        public unsafe IntDataArray2d(UnmanagedIntDataArray2d* native)
        {
            _unmanaged = (UnmanagedIntDataArray2d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public IntDataArray2d()
        {
        }
    }
}
