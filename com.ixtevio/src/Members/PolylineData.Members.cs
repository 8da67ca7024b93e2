// Operations of PolylineData: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PolylineData
    {
        public virtual unsafe string id
        {
            // Both accessors go through unmanaged() on every access and cache nothing in managed
            // fields, so each read reflects the native record at that moment.
            get { return Module1.galrinia_PolylineData_get_id(unmanaged()); }
            set { Module1.galrinia_PolylineData_set_id(unmanaged(), value); }
        }

        public virtual unsafe CoordPoint[] vertices
        {
            // Reading builds a new CoordPoint array each time. Replacing elements of that array
            // does not change the polyline; assign a whole array through the setter to store new
            // vertices.
            get { return NativeArray.Wrappers(Module1.galrinia_PolylineData_get_vertices(unmanaged()), p => new CoordPoint((galrinia_CoordPoint*)(void*)p)); }
            set { Module1.galrinia_PolylineData_set_vertices(unmanaged(), NativeArray.Pointers(value, e => (IntPtr)e.unmanaged())); }
        }

        /// <summary>
        /// Deletes the native record once and clears the field, so a second call does nothing.
        /// </summary>
        private unsafe void C_delete()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe PolylineData(galrinia_PolylineData* native)
        {
            // Adopts the given pointer without copying it.
            _unmanaged = (galrinia_PolylineData*)native;
        }

        public PolylineData()
        {
        }
    }
}
