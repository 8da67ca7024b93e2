// Operations of FloatQuantities: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FloatQuantities
    {
        /// <summary>
        /// Indexes by a signed int. The index reaches the native get and set calls unchanged, with
        /// no managed bounds check against size.
        /// </summary>
        public virtual unsafe float this[int index]
        {
            get { return Module1.galrinia_FloatQuantities_get_Item(unmanaged(), index); }
            set { Module1.galrinia_FloatQuantities_set_Item(unmanaged(), index, value); }
        }

        /// <summary>
        /// Read-only here. The count changes only through native calls such as resize.
        /// </summary>
        public virtual unsafe int size
        {
            get { return Module1.galrinia_FloatQuantities_get_size(unmanaged()); }
        }

        public virtual unsafe void setValues(float[] floatArray)
        {
            // The managed float array is handed to the native call as is; this wrapper does no
            // length check against size.
            Module1.galrinia_FloatQuantities_setValues(unmanaged(), floatArray);
        }

        public virtual unsafe void resize(int newSize)
        {
            // The new length goes to the native side as given, so a later read of size reflects
            // whatever the native resize applied.
            Module1.galrinia_FloatQuantities_resize(unmanaged(), newSize);
        }

        private unsafe void Cleanup()
        {
            // The null test plus the reset keep a repeated call from deleting the same native
            // object twice.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the given native pointer directly; no copy of the quantities is made here.
        /// </summary>
        public unsafe FloatQuantities(galrinia_FloatQuantities* native)
        {
            _unmanaged = (galrinia_FloatQuantities*)native;
        }

        public FloatQuantities()
        {
        }
    }
}
