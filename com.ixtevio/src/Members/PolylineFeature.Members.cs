// Operations of PolylineFeature: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PolylineFeature
    {
        public virtual unsafe string getName()
        {
            // Passes the native string through unchanged.
            return Module1.galrinia_PolylineFeature_getName(unmanaged());
        }

        public virtual unsafe void setName(string name)
        {
            Module1.galrinia_PolylineFeature_setName(unmanaged(), name);
        }

        public virtual unsafe CoordPoint[] getLine(int index)
        {
            // index picks one line of the feature and is not range-checked here. The returned
            // points are new CoordPoint wrappers.
            return NativeArray.Wrappers(Module1.galrinia_PolylineFeature_getLine(unmanaged(), index), p => new CoordPoint((galrinia_CoordPoint*)(void*)p));
        }

        public virtual unsafe void setLine(int index, CoordPoint[] line)
        {
            // Overwrites the line at index with the native pointers of the given points. Elements
            // are not null-checked.
            Module1.galrinia_PolylineFeature_setLine(unmanaged(), index, NativeArray.Pointers(line, e => (IntPtr)e.unmanaged()));
        }

        public unsafe PolylineFeature(galrinia_PolylineFeature* native)
        {
            // Stores the native pointer unchanged.
            _unmanaged = (galrinia_PolylineFeature*)native;
        }

        public PolylineFeature()
        {
        }
    }
}
