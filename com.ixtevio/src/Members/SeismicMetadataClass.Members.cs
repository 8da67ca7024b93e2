// Operations of SeismicMetadataClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SeismicMetadataClass
    {
        public virtual unsafe ushort seismicGeometryMaxNameLength(Project project)
        {
            // A null project is forwarded as a null pointer. The limit comes back as a ushort, so
            // it is at most 65535 characters.
            return Module1.galrinia_SeismicMetadataClass_seismicGeometryMaxNameLength((project == null ? null : (void*)project.unmanaged()));
        }

        public virtual unsafe ushort lineGeometry2dSetMaxNameLength(Project project)
        {
            return Module1.galrinia_SeismicMetadataClass_lineGeometry2dSetMaxNameLength((project == null ? null : (void*)project.unmanaged()));
        }

        public virtual unsafe string[] seismicDatasetSampleKinds(Project project)
        {
            // The string array is returned directly from the native call, with no wrapping or
            // conversion on this side.
            return Module1.galrinia_SeismicMetadataClass_seismicDatasetSampleKinds((project == null ? null : (void*)project.unmanaged()));
        }

        public virtual unsafe Unit[] seismicDatasetUnits(Project project)
        {
            // Each returned pointer is wrapped in a new Unit object.
            return NativeArray.Wrappers(Module1.galrinia_SeismicMetadataClass_seismicDatasetUnits((project == null ? null : (void*)project.unmanaged())), p => new Unit((galrinia_Unit*)(void*)p));
        }

        public virtual unsafe SeismicType.VolumeStorageType[] postStack3dStorageTypes(Project project)
        {
            // Array.ConvertAll casts each native integer to VolumeStorageType without range
            // checking, so an unknown code comes through as an undefined enum value. A null native
            // array would make ConvertAll throw ArgumentNullException.
            return System.Array.ConvertAll(Module1.galrinia_SeismicMetadataClass_postStack3dStorageTypes((project == null ? null : (void*)project.unmanaged())), e => (SeismicType.VolumeStorageType)e);
        }

        public virtual unsafe ushort postStack3dMaxNameLength(Project project, SeismicType.VolumeStorageType organization)
        {
            // The organization enum crosses to the native side as its underlying int, so its
            // numbering must match the native values.
            return Module1.galrinia_SeismicMetadataClass_postStack3dMaxNameLength((project == null ? null : (void*)project.unmanaged()), (int)organization);
        }

        public virtual unsafe SeismicType.VolumeStorageOrder[] postStack3dStorageOrders(Project project, SeismicType.VolumeStorageType organization)
        {
            // The same unchecked int-to-enum cast as postStack3dStorageTypes applies, with the
            // same ArgumentNullException on a null native array.
            return System.Array.ConvertAll(Module1.galrinia_SeismicMetadataClass_postStack3dStorageOrders((project == null ? null : (void*)project.unmanaged()), (int)organization), e => (SeismicType.VolumeStorageOrder)e);
        }

        public virtual unsafe void postStack3dStorageDataTypes(Project project, SeismicType.VolumeStorageType organization, DataType[] storageDataTypes, ushort[] numBitsPrecision)
        {
            // ConvertAll copies storageDataTypes into a new int array before the call, so a null
            // storageDataTypes throws ArgumentNullException here. numBitsPrecision is handed over
            // as given.
            Module1.galrinia_SeismicMetadataClass_postStack3dStorageDataTypes((project == null ? null : (void*)project.unmanaged()), (int)organization, System.Array.ConvertAll(storageDataTypes, e => (int)e), numBitsPrecision);
        }

        public virtual unsafe float postStack3dMaxCompressionFactor(Project project, SeismicType.VolumeStorageType organization)
        {
            // Returns the native float for this project and organization. There is no clamping or
            // validation on this side.
            return Module1.galrinia_SeismicMetadataClass_postStack3dMaxCompressionFactor((project == null ? null : (void*)project.unmanaged()), (int)organization);
        }

        public virtual unsafe bool postStack3dDecimation(Project project, SeismicType.VolumeStorageType organization)
        {
            // Reports, per project and organization, the native boolean answer unchanged.
            return Module1.galrinia_SeismicMetadataClass_postStack3dDecimation((project == null ? null : (void*)project.unmanaged()), (int)organization);
        }

        public virtual unsafe ushort postStack2dMaxNameLength(Project project)
        {
            // This is the 2d counterpart of postStack3dMaxNameLength. It takes no organization
            // argument, and its ushort result is likewise at most 65535.
            return Module1.galrinia_SeismicMetadataClass_postStack2dMaxNameLength((project == null ? null : (void*)project.unmanaged()));
        }

        public virtual unsafe void postStack2dStorageDataTypes(Project project, DataType[] storageDataTypes, ushort[] numBitsPrecision)
        {
            // The same ConvertAll copy and null rule as postStack3dStorageDataTypes apply to
            // storageDataTypes. There is no organization argument.
            Module1.galrinia_SeismicMetadataClass_postStack2dStorageDataTypes((project == null ? null : (void*)project.unmanaged()), System.Array.ConvertAll(storageDataTypes, e => (int)e), numBitsPrecision);
        }

        public virtual unsafe float postStack2dMaxCompressionFactor(Project project)
        {
            // The float is returned exactly as the native layer reports it for the project.
            return Module1.galrinia_SeismicMetadataClass_postStack2dMaxCompressionFactor((project == null ? null : (void*)project.unmanaged()));
        }

        public virtual unsafe bool postStack2dDecimation(Project project)
        {
            return Module1.galrinia_SeismicMetadataClass_postStack2dDecimation((project == null ? null : (void*)project.unmanaged()));
        }
    }
}
