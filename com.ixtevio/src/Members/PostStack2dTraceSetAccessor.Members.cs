// Operations of PostStack2dTraceSetAccessor: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack2dTraceSetAccessor
    {
        public virtual unsafe void setZRange(float minZ, float maxZ)
        {
            // Passes both bounds unchanged, with no ordering check. For example, setZRange(500f,
            // 100f) reaches the native call as 500 and 100.
            Module1.galrinia_PostStack2dTraceSetAccessor_setZRange(unmanaged(), minZ, maxZ);
        }

        public virtual unsafe DataArray2d getTraceRange(uint startPosition, uint endPosition)
        {
            // Start and end are passed unchanged and are not compared. A null native result
            // returns null rather than an empty array.
            void* native = Module1.galrinia_PostStack2dTraceSetAccessor_getTraceRange(unmanaged(), startPosition, endPosition);
            return native == null ? null : new DataArray2d((galrinia_cppUtil.DataArray2d*)native);
        }

        public virtual unsafe void setTraceRange(uint startPosition, uint endPosition, DataArray2d data)
        {
            // Writes data over the given position range. A null data becomes a null pointer
            // instead of throwing here.
            Module1.galrinia_PostStack2dTraceSetAccessor_setTraceRange(unmanaged(), startPosition, endPosition, (data == null ? null : (void*)data.unmanaged()));
        }

        public virtual unsafe DataArray2d getTraces(uint[] tracePositions)
        {
            // tracePositions is passed as a plain uint array, not converted through NativeArray
            // like wrapper arrays. Duplicate positions are not filtered.
            void* native = Module1.galrinia_PostStack2dTraceSetAccessor_getTraces(unmanaged(), tracePositions);
            return native == null ? null : new DataArray2d((galrinia_cppUtil.DataArray2d*)native);
        }

        public virtual unsafe void setTraces(uint[] tracePositions, DataArray2d data)
        {
            // Pairs positions with data in a single call. No check is made that data matches the
            // number of positions.
            Module1.galrinia_PostStack2dTraceSetAccessor_setTraces(unmanaged(), tracePositions, (data == null ? null : (void*)data.unmanaged()));
        }

        /// <summary>
        /// Deletes the native accessor once and clears the field.
        /// </summary>
        private unsafe void SWIGRelease()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
