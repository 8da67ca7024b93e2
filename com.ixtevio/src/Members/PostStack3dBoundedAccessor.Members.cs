// Operations of PostStack3dBoundedAccessor: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack3dBoundedAccessor
    {
        public virtual unsafe NumericRange getInlineRange()
        {
            // The native result is cast to NumericRange without a null test.
            return (NumericRange)Module1.galrinia_PostStack3dBoundedAccessor_getInlineRange(unmanaged());
        }

        public virtual unsafe void setInlineRange(float startInline, float endInline)
        {
            // Start and end pass unchanged, with no ordering check. getInlineRange reads back the
            // native value.
            Module1.galrinia_PostStack3dBoundedAccessor_setInlineRange(unmanaged(), startInline, endInline);
        }

        public virtual unsafe NumericRange getXlineRange()
        {
            // Mirrors getInlineRange for crosslines.
            return (NumericRange)Module1.galrinia_PostStack3dBoundedAccessor_getXlineRange(unmanaged());
        }

        public virtual unsafe void setXlineRange(float startXline, float endXline)
        {
            // Passes both bounds as given, without comparing them.
            Module1.galrinia_PostStack3dBoundedAccessor_setXlineRange(unmanaged(), startXline, endXline);
        }

        public virtual unsafe NumericRange getZRange()
        {
            // Returns the Z bounds cast to NumericRange.
            return (NumericRange)Module1.galrinia_PostStack3dBoundedAccessor_getZRange(unmanaged());
        }

        public virtual unsafe void setZRange(float minZ, float maxZ)
        {
            // Passes minZ and maxZ unchanged. A reversed pair such as 500f, 100f is not rejected
            // here.
            Module1.galrinia_PostStack3dBoundedAccessor_setZRange(unmanaged(), minZ, maxZ);
        }
    }
}
