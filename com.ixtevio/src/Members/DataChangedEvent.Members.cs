// Operations of DataChangedEvent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DataChangedEvent
    {
        public virtual unsafe Entity getEntity()
        {
            // A null pointer from native code yields null. Otherwise a new Entity wrapper is built
            // each call.
            void* native = Module1.galrinia_DataChangedEvent_getEntity(unmanaged());
            return native == null ? null : new Entity((galrinia_Entity*)native);
        }

        public virtual unsafe string getDataTypeName()
        {
            // The string is read from native code on each call.
            return Module1.galrinia_DataChangedEvent_getDataTypeName(unmanaged());
        }

        public virtual unsafe bool isContainingData()
        {
            // The answer comes from native code each time; nothing is cached here.
            return Module1.galrinia_DataChangedEvent_isContainingData(unmanaged());
        }
    }
}
