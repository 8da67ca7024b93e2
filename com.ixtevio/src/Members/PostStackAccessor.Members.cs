// Operations of PostStackAccessor: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStackAccessor
    {
        public virtual unsafe DataType getDataType()
        {
            // The native int is cast to DataType. An int without a matching member still casts
            // without error.
            return (DataType)Module1.galrinia_PostStackAccessor_getDataType(unmanaged());
        }

        public virtual unsafe void setDataType(DataType dataType)
        {
            // Sends the enum as its int value. getDataType reads it back through the reverse cast.
            Module1.galrinia_PostStackAccessor_setDataType(unmanaged(), (int)dataType);
        }

        public virtual unsafe DataType getStorageDataType()
        {
            // Read-only here, since no setter is shown. It uses the same int-to-DataType cast as
            // getDataType.
            return (DataType)Module1.galrinia_PostStackAccessor_getStorageDataType(unmanaged());
        }

        public virtual unsafe Unit getUnitsZ()
        {
            void* native = Module1.galrinia_PostStackAccessor_getUnitsZ(unmanaged());
            // A null native unit returns null rather than a wrapper around a null pointer.
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        public virtual unsafe void setUnitsZ(Unit unitsZ)
        {
            // A null unit becomes a null pointer instead of throwing.
            Module1.galrinia_PostStackAccessor_setUnitsZ(unmanaged(), (unitsZ == null ? null : (void*)unitsZ.unmanaged()));
        }

        public virtual unsafe void setClipShiftScaleAttributes(ClipShiftScaleAttributes sf)
        {
            // A null sf is sent as a null pointer.
            Module1.galrinia_PostStackAccessor_setClipShiftScaleAttributes(unmanaged(), (sf == null ? null : (void*)sf.unmanaged()));
        }

        public virtual unsafe ClipShiftScaleAttributes getClipShiftScaleAttributes()
        {
            void* native = Module1.galrinia_PostStackAccessor_getClipShiftScaleAttributes(unmanaged());
            // Returns null when the native call gives no attributes, so callers must check before
            // use.
            return native == null ? null : new ClipShiftScaleAttributes((galrinia_ClipShiftScaleAttributes*)native);
        }
    }
}
