// Operations of SeismicDataset: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SeismicDataset
    {
        /// <summary>
        /// The `new` modifier hides the base static, so the result depends on the type named at the
        /// call.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_SeismicDataset_getRepositoryId();
        }

        /// <summary>
        /// This hides the base static in the same way as getRepositoryId.
        /// </summary>
        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_SeismicDataset_getEntityType();
        }

        public virtual unsafe string getDatasetName()
        {
            return Module1.galrinia_SeismicDataset_getDatasetName(unmanaged());
        }

        public virtual unsafe string getSeismicElevationReference()
        {
            return Module1.galrinia_SeismicDataset_getSeismicElevationReference(unmanaged());
        }

        /// <summary>
        /// A null native datum returns null. Otherwise a new FloatQuantity wraps it.
        /// </summary>
        public virtual unsafe FloatQuantity getSeismicElevationDatum()
        {
            void* native = Module1.galrinia_SeismicDataset_getSeismicElevationDatum(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        /// <summary>
        /// It uses the null-or-wrap rule, with the result as SeismicGeometry.
        /// </summary>
        public virtual unsafe SeismicGeometry getSeismicGeometry()
        {
            void* native = Module1.galrinia_SeismicDataset_getSeismicGeometry(unmanaged());
            return native == null ? null : new SeismicGeometry((galrinia_SeismicGeometry*)native);
        }

        public virtual unsafe NumericRange getZRange()
        {
            // The native result is cast to NumericRange with no null-or-wrap step, unlike the
            // pointer getters.
            return (NumericRange)Module1.galrinia_SeismicDataset_getZRange(unmanaged());
        }

        public virtual unsafe NumericRange getZRange(Unit zUnit)
        {
            // A null zUnit is passed as a null native pointer, which does not fall back to the
            // no-argument overload. The result is cast to NumericRange.
            return (NumericRange)Module1.galrinia_SeismicDataset_getZRange(unmanaged(), (zUnit == null ? null : (void*)zUnit.unmanaged()));
        }

        public virtual unsafe Unit getZUnit()
        {
            void* native = Module1.galrinia_SeismicDataset_getZUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        /// <summary>
        /// The trace and sample counts are returned as uint from native unchanged.
        /// </summary>
        public virtual unsafe uint getNumTraces()
        {
            return Module1.galrinia_SeismicDataset_getNumTraces(unmanaged());
        }

        public virtual unsafe uint getNumSamplesPerTrace()
        {
            return Module1.galrinia_SeismicDataset_getNumSamplesPerTrace(unmanaged());
        }

        public virtual unsafe DataType getSampleDataType()
        {
            // The native value is cast to DataType with no range check. getStorageDataType below
            // does the same.
            return (DataType)Module1.galrinia_SeismicDataset_getSampleDataType(unmanaged());
        }

        public virtual unsafe DataType getStorageDataType()
        {
            return (DataType)Module1.galrinia_SeismicDataset_getStorageDataType(unmanaged());
        }

        public virtual unsafe ushort getStorageDataNumBitsPrecision()
        {
            // The native value is returned as ushort with no conversion.
            return Module1.galrinia_SeismicDataset_getStorageDataNumBitsPrecision(unmanaged());
        }

        public virtual unsafe float getCompressionFactor()
        {
            return Module1.galrinia_SeismicDataset_getCompressionFactor(unmanaged());
        }

        public virtual unsafe string getSampleKind()
        {
            return Module1.galrinia_SeismicDataset_getSampleKind(unmanaged());
        }

        public virtual unsafe float getSampleMin()
        {
            // Minimum and maximum come as two separate native calls.
            return Module1.galrinia_SeismicDataset_getSampleMin(unmanaged());
        }

        public virtual unsafe float getSampleMax()
        {
            return Module1.galrinia_SeismicDataset_getSampleMax(unmanaged());
        }

        public virtual unsafe Unit getSampleUnit()
        {
            void* native = Module1.galrinia_SeismicDataset_getSampleUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        public virtual unsafe VerticalDomainType getDomainType()
        {
            // The native value is cast to VerticalDomainType with no range check.
            return (VerticalDomainType)Module1.galrinia_SeismicDataset_getDomainType(unmanaged());
        }

        public virtual unsafe Statistic[] getStatistics(string[] statisticNames, float samplingPercent)
        {
            // statisticNames and samplingPercent are passed unchanged, with no range check on the
            // percent here. Each native pointer returned is wrapped as a new Statistic.
            return NativeArray.Wrappers(Module1.galrinia_SeismicDataset_getStatistics(unmanaged(), statisticNames, samplingPercent), p => new Statistic((galrinia_Statistic*)(void*)p));
        }

        public virtual unsafe string getComments()
        {
            return Module1.galrinia_SeismicDataset_getComments(unmanaged());
        }

        public virtual unsafe void setComments(string newComments)
        {
            // The new comment string is passed straight to the native object. getComments reads it
            // back from there.
            Module1.galrinia_SeismicDataset_setComments(unmanaged(), newComments);
        }

        public static unsafe SeismicDataset[] getSeismicDatasetsInProject(Project aProject)
        {
            // A null project is passed as a null pointer. Each returned pointer is wrapped as a
            // new SeismicDataset.
            return NativeArray.Wrappers(Module1.galrinia_SeismicDataset_getSeismicDatasetsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new SeismicDataset((galrinia_SeismicDataset*)(void*)p));
        }

        public static unsafe SeismicDataset narrowEntity(Entity entity)
        {
            // A null result comes back as null, so callers must check before use.
            void* native = Module1.galrinia_SeismicDataset_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new SeismicDataset((galrinia_SeismicDataset*)native);
        }

        public static unsafe SeismicDataset[] narrowEntityArray(Entity[] entities)
        {
            // The lambda calls e.unmanaged() on each entity with no null check, unlike the
            // single-entity narrowEntity.
            return NativeArray.Wrappers(Module1.galrinia_SeismicDataset_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new SeismicDataset((galrinia_SeismicDataset*)(void*)p));
        }

        /// <summary>
        /// This deletes the native dataset and clears the pointer. The null check makes repeat
        /// calls do nothing.
        /// </summary>
        private unsafe void ijd()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// The pointer is stored in _unmanaged as galrinia_Entity*, the pointer type that field
        /// takes.
        /// </summary>
        public unsafe SeismicDataset(galrinia_SeismicDataset* native)
        {
            _unmanaged = (galrinia_Entity*)native;
        }

        /// <summary>
        /// No native pointer is assigned here.
        /// </summary>
        public SeismicDataset()
        {
        }
    }
}
