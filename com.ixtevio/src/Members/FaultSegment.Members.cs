// Operations of FaultSegment: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FaultSegment
    {
        public virtual unsafe StringPair[] origin
        {
            // Each read wraps every native pointer in a new StringPair, and each write turns the
            // array into pointers via e.unmanaged(), with no null test for elements.
            get { return NativeArray.Wrappers(Module1.galrinia_FaultSegment_get_origin(unmanaged()), p => new StringPair((galrinia_StringPair*)(void*)p)); }
            set { Module1.galrinia_FaultSegment_set_origin(unmanaged(), NativeArray.Pointers(value, e => (IntPtr)e.unmanaged())); }
        }

        public unsafe FaultSegment(galrinia_FaultSegment* native)
        {
            // Keeps the given pointer; no native object is created here.
            _unmanaged = (galrinia_FaultSegment*)native;
        }

        public FaultSegment()
        {
        }
    }
}
