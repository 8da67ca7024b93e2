// Operations of PolygonalArea2dFeature: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PolygonalArea2dFeature
    {
        public virtual unsafe string getName()
        {
            // The string comes straight from the native call, with no conversion or null handling
            // in this wrapper.
            return Module1.galrinia_PolygonalArea2dFeature_getName(unmanaged());
        }

        public virtual unsafe void setName(string name)
        {
            Module1.galrinia_PolygonalArea2dFeature_setName(unmanaged(), name);
        }

        public virtual unsafe PolygonalArea2d[] getAreas()
        {
            // Every returned pointer is wrapped through the native-pointer constructor of
            // PolygonalArea2d, so each call builds new area wrappers.
            return NativeArray.Wrappers(Module1.galrinia_PolygonalArea2dFeature_getAreas(unmanaged()), p => new PolygonalArea2d((galrinia_PolygonalArea2d*)(void*)p));
        }

        public virtual unsafe void setAreas(PolygonalArea2d[] areas)
        {
            // The whole area list is handed over as one array of native pointers. A null element
            // is not checked before e.unmanaged() runs.
            Module1.galrinia_PolygonalArea2dFeature_setAreas(unmanaged(), NativeArray.Pointers(areas, e => (IntPtr)e.unmanaged()));
        }

        public unsafe PolygonalArea2dFeature(galrinia_PolygonalArea2dFeature* native)
        {
            // Adopts the native pointer without copying or checking it. The no-argument
            // constructor below sets nothing.
            _unmanaged = (galrinia_PolygonalArea2dFeature*)native;
        }

        public PolygonalArea2dFeature()
        {
        }
    }
}
