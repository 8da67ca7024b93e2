// Operations of ClipShiftScaleAttributes: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ClipShiftScaleAttributes
    {
        /// <summary>
        /// Each getter and setter goes straight to the native object on every call; this class
        /// keeps no managed copy of the four values.
        /// </summary>
        public virtual unsafe float minClip()
        {
            return Module1.galrinia_ClipShiftScaleAttributes_minClip(unmanaged());
        }

        /// <summary>
        /// The wrapper neither compares minClip with maxClip nor checks the value, so any float,
        /// including NaN, is passed through.
        /// </summary>
        public virtual unsafe void setMinClip(float minClip)
        {
            Module1.galrinia_ClipShiftScaleAttributes_setMinClip(unmanaged(), minClip);
        }

        public virtual unsafe float maxClip()
        {
            return Module1.galrinia_ClipShiftScaleAttributes_maxClip(unmanaged());
        }

        public virtual unsafe void setMaxClip(float maxClip)
        {
            Module1.galrinia_ClipShiftScaleAttributes_setMaxClip(unmanaged(), maxClip);
        }

        public virtual unsafe float shift()
        {
            return Module1.galrinia_ClipShiftScaleAttributes_shift(unmanaged());
        }

        public virtual unsafe void setShift(float shift)
        {
            Module1.galrinia_ClipShiftScaleAttributes_setShift(unmanaged(), shift);
        }

        public virtual unsafe float scale()
        {
            return Module1.galrinia_ClipShiftScaleAttributes_scale(unmanaged());
        }

        /// <summary>
        /// A scale of zero is passed on like any other value; what it does is decided on the native
        /// side.
        /// </summary>
        public virtual unsafe void setScale(float scale)
        {
            Module1.galrinia_ClipShiftScaleAttributes_setScale(unmanaged(), scale);
        }

        public unsafe ClipShiftScaleAttributes(galrinia_ClipShiftScaleAttributes* native)
        {
            // Keeps the pointer as given. The parameterless constructor leaves it null, and calls
            // on such an instance hand a null pointer to the native functions.
            _unmanaged = (galrinia_ClipShiftScaleAttributes*)native;
        }

        public ClipShiftScaleAttributes()
        {
        }
    }
}
