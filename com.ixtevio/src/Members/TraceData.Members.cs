// Operations of TraceData: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class TraceData
    {
        public virtual unsafe FloatQuantitiesSeq trace
        {
            // Each read wraps the native pointer in a new FloatQuantitiesSeq, or gives null when
            // the pointer is null.
            get { void* native = Module1.galrinia_TraceData_get_trace(unmanaged());
            return native == null ? null : new FloatQuantitiesSeq((galrinia_FloatQuantitiesSeq*)native); }
            // A null value is sent as a null pointer.
            set { Module1.galrinia_TraceData_set_trace(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe IndexKind ikind
        {
            // ikind crosses as an int. The getter casts it to IndexKind without a range check, so
            // an unlisted int still yields an IndexKind value.
            get { return (IndexKind)Module1.galrinia_TraceData_get_ikind(unmanaged()); }
            // Sends (int)value, the enum's underlying number.
            set { Module1.galrinia_TraceData_set_ikind(unmanaged(), (int)value); }
        }

        public unsafe TraceData(galrinia_WellLogTrace.TraceData* native)
        {
            // Stores the pointer unchanged.
            _unmanaged = (galrinia_WellLogTrace.TraceData*)native;
        }

        public TraceData()
        {
        }
    }
}
