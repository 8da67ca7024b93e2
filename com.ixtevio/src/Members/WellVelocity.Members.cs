// Operations of WellVelocity: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellVelocity
    {
        /// <summary>
        /// A null native result maps to null, as in every wrapping getter below.
        /// </summary>
        public virtual unsafe WellBore getBore()
        {
            void* native = Module1.galrinia_WellVelocity_getBore(unmanaged());
            return native == null ? null : new WellBore((galrinia_WellBore*)native);
        }

        public virtual unsafe bool getCheckshot()
        {
            return Module1.galrinia_WellVelocity_getCheckshot(unmanaged());
        }

        public virtual unsafe void setCheckshot(bool checkshot)
        {
            Module1.galrinia_WellVelocity_setCheckshot(unmanaged(), checkshot);
        }

        public virtual unsafe string getComment()
        {
            return Module1.galrinia_WellVelocity_getComment(unmanaged());
        }

        public virtual unsafe void setComment(string comment)
        {
            Module1.galrinia_WellVelocity_setComment(unmanaged(), comment);
        }

        public virtual unsafe string getDataSource()
        {
            return Module1.galrinia_WellVelocity_getDataSource(unmanaged());
        }

        public virtual unsafe void setDataSource(string dataSource)
        {
            Module1.galrinia_WellVelocity_setDataSource(unmanaged(), dataSource);
        }

        public virtual unsafe FloatQuantity getDatumWithDefaultUnit()
        {
            void* native = Module1.galrinia_WellVelocity_getDatumWithDefaultUnit(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe FloatQuantity getDatum(Unit unit)
        {
            void* native = Module1.galrinia_WellVelocity_getDatum(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()));
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe void setDatum(FloatQuantity datum)
        {
            Module1.galrinia_WellVelocity_setDatum(unmanaged(), (datum == null ? null : (void*)datum.unmanaged()));
        }

        public virtual unsafe int getNumSamples()
        {
            // The count comes straight from the native side. Nothing here ties it to the length of
            // the arrays from getAnisotropy or getVelocityData.
            return Module1.galrinia_WellVelocity_getNumSamples(unmanaged());
        }

        public virtual unsafe Project getProject()
        {
            void* native = Module1.galrinia_WellVelocity_getProject(unmanaged());
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        public virtual unsafe string getWellVelocityName()
        {
            return Module1.galrinia_WellVelocity_getWellVelocityName(unmanaged());
        }

        public virtual unsafe void setWellVelocityName(string wellVelocityName)
        {
            Module1.galrinia_WellVelocity_setWellVelocityName(unmanaged(), wellVelocityName);
        }

        public virtual unsafe float[] getAnisotropy()
        {
            return Module1.galrinia_WellVelocity_getAnisotropy(unmanaged());
        }

        /// <summary>
        /// pos and anisotropy go to the native call unchecked. Nothing here tests pos against
        /// getNumSamples or tests the array for null.
        /// </summary>
        public virtual unsafe void setAnisotropy(int pos, float[] anisotropy)
        {
            Module1.galrinia_WellVelocity_setAnisotropy(unmanaged(), pos, anisotropy);
        }

        public virtual unsafe FloatQuantity getExtendViDeepWithDefaultUnit()
        {
            void* native = Module1.galrinia_WellVelocity_getExtendViDeepWithDefaultUnit(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe FloatQuantity getExtendViDeep(Unit unit)
        {
            void* native = Module1.galrinia_WellVelocity_getExtendViDeep(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()));
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe void setExtendViDeep(FloatQuantity extendViDeep)
        {
            Module1.galrinia_WellVelocity_setExtendViDeep(unmanaged(), (extendViDeep == null ? null : (void*)extendViDeep.unmanaged()));
        }

        public virtual unsafe FloatQuantity getExtendViShallowWithDefaultUnit()
        {
            void* native = Module1.galrinia_WellVelocity_getExtendViShallowWithDefaultUnit(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe FloatQuantity getExtendViShallow(Unit unit)
        {
            void* native = Module1.galrinia_WellVelocity_getExtendViShallow(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()));
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe void setExtendViShallow(FloatQuantity extendViShallow)
        {
            Module1.galrinia_WellVelocity_setExtendViShallow(unmanaged(), (extendViShallow == null ? null : (void*)extendViShallow.unmanaged()));
        }

        public virtual unsafe WellVelocityData getVelocityDataWithDefaultUnits()
        {
            void* native = Module1.galrinia_WellVelocity_getVelocityDataWithDefaultUnits(unmanaged());
            return native == null ? null : new WellVelocityData((galrinia_WellVelocity.WellVelocityData*)native);
        }

        public virtual unsafe WellVelocityData getVelocityData(Unit timeUnit, Unit depthUnit, Unit velocityUnit)
        {
            // Each unit is mapped to a null pointer independently, so a caller can pass some units
            // and leave others null in one call.
            void* native = Module1.galrinia_WellVelocity_getVelocityData(unmanaged(), (timeUnit == null ? null : (void*)timeUnit.unmanaged()), (depthUnit == null ? null : (void*)depthUnit.unmanaged()), (velocityUnit == null ? null : (void*)velocityUnit.unmanaged()));
            return native == null ? null : new WellVelocityData((galrinia_WellVelocity.WellVelocityData*)native);
        }

        public virtual unsafe WellVelocityData getVelocityData()
        {
            // This overload calls a different native entry point from
            // getVelocityDataWithDefaultUnits. The two are kept separate here.
            void* native = Module1.galrinia_WellVelocity_getVelocityData(unmanaged());
            return native == null ? null : new WellVelocityData((galrinia_WellVelocity.WellVelocityData*)native);
        }

        public virtual unsafe TimeDepthPairs getTimeDepthsWithDefaultUnits(WellTypes.TimeType timeType, WellTypes.DepthType depthType)
        {
            // Both enums cross as ints in the order time type, then depth type. Their numeric
            // values must match what the native side expects.
            void* native = Module1.galrinia_WellVelocity_getTimeDepthsWithDefaultUnits(unmanaged(), (int)timeType, (int)depthType);
            return native == null ? null : new TimeDepthPairs((galrinia_WellVelocity.TimeDepthPairs*)native);
        }

        public virtual unsafe TimeDepthPairs getTimeDepths(Unit timeUnit, Unit depthUnit, WellTypes.TimeType timeType, WellTypes.DepthType depthType)
        {
            // The argument order is timeUnit, depthUnit, timeType, depthType. Swapping the two
            // units would compile, because both are Unit.
            void* native = Module1.galrinia_WellVelocity_getTimeDepths(unmanaged(), (timeUnit == null ? null : (void*)timeUnit.unmanaged()), (depthUnit == null ? null : (void*)depthUnit.unmanaged()), (int)timeType, (int)depthType);
            return native == null ? null : new TimeDepthPairs((galrinia_WellVelocity.TimeDepthPairs*)native);
        }

        public virtual unsafe TimeVelocityPairs getTimeVelocitiesWithDefaultUnits(WellTypes.TimeType timeType, VelocityType velocityType)
        {
            void* native = Module1.galrinia_WellVelocity_getTimeVelocitiesWithDefaultUnits(unmanaged(), (int)timeType, (int)velocityType);
            return native == null ? null : new TimeVelocityPairs((galrinia_WellVelocity.TimeVelocityPairs*)native);
        }

        public virtual unsafe TimeVelocityPairs getTimeVelocities(Unit timeUnit, Unit velocityUnit, WellTypes.TimeType timeType, VelocityType velocityType)
        {
            void* native = Module1.galrinia_WellVelocity_getTimeVelocities(unmanaged(), (timeUnit == null ? null : (void*)timeUnit.unmanaged()), (velocityUnit == null ? null : (void*)velocityUnit.unmanaged()), (int)timeType, (int)velocityType);
            return native == null ? null : new TimeVelocityPairs((galrinia_WellVelocity.TimeVelocityPairs*)native);
        }

        /// <summary>
        /// Uses the same native name as the four-argument overload but resolves to the Module1
        /// overload that takes no units.
        /// </summary>
        public virtual unsafe TimeVelocityPairs getTimeVelocities(WellTypes.TimeType timeType, VelocityType velocityType)
        {
            void* native = Module1.galrinia_WellVelocity_getTimeVelocities(unmanaged(), (int)timeType, (int)velocityType);
            return native == null ? null : new TimeVelocityPairs((galrinia_WellVelocity.TimeVelocityPairs*)native);
        }

        public virtual unsafe void insertWellVelocityPairs(VelocityDataPairs velocityDataPairs, float[] anisotropy)
        {
            // Only insert takes an anisotropy array alongside the pairs. updateWellVelocityPairs
            // and setWellVelocityPairs pass the pairs alone.
            Module1.galrinia_WellVelocity_insertWellVelocityPairs(unmanaged(), (velocityDataPairs == null ? null : (void*)velocityDataPairs.unmanaged()), anisotropy);
        }

        public virtual unsafe void updateWellVelocityPairs(VelocityDataPairs velocityDataPairs)
        {
            Module1.galrinia_WellVelocity_updateWellVelocityPairs(unmanaged(), (velocityDataPairs == null ? null : (void*)velocityDataPairs.unmanaged()));
        }

        public virtual unsafe WellTypes.Times convertDepthsToTimesWithDefaultUnit(WellTypes.Depths depths, WellTypes.TimeType outTimeType)
        {
            // The result wraps galrinia_WellTypes.Times, not a WellVelocity nested type. A null
            // native result gives null.
            void* native = Module1.galrinia_WellVelocity_convertDepthsToTimesWithDefaultUnit(unmanaged(), (depths == null ? null : (void*)depths.unmanaged()), (int)outTimeType);
            return native == null ? null : new WellTypes.Times((galrinia_WellTypes.Times*)native);
        }

        public virtual unsafe WellTypes.Times convertDepthsToTimes(WellTypes.Depths depths, Unit outTimeUnit, WellTypes.TimeType outTimeType)
        {
            void* native = Module1.galrinia_WellVelocity_convertDepthsToTimes(unmanaged(), (depths == null ? null : (void*)depths.unmanaged()), (outTimeUnit == null ? null : (void*)outTimeUnit.unmanaged()), (int)outTimeType);
            return native == null ? null : new WellTypes.Times((galrinia_WellTypes.Times*)native);
        }

        public virtual unsafe WellTypes.Depths convertTimesToDepthsWithDefaultUnit(WellTypes.Times times, WellTypes.DepthType outDepthType)
        {
            void* native = Module1.galrinia_WellVelocity_convertTimesToDepthsWithDefaultUnit(unmanaged(), (times == null ? null : (void*)times.unmanaged()), (int)outDepthType);
            return native == null ? null : new WellTypes.Depths((galrinia_WellTypes.Depths*)native);
        }

        public virtual unsafe WellTypes.Depths convertTimesToDepths(WellTypes.Times times, Unit outDepthUnit, WellTypes.DepthType outDepthType)
        {
            void* native = Module1.galrinia_WellVelocity_convertTimesToDepths(unmanaged(), (times == null ? null : (void*)times.unmanaged()), (outDepthUnit == null ? null : (void*)outDepthUnit.unmanaged()), (int)outDepthType);
            return native == null ? null : new WellTypes.Depths((galrinia_WellTypes.Depths*)native);
        }

        public virtual unsafe Velocities convertTimesToVelocitiesWithDefaultUnit(WellTypes.Times times, VelocityType outVelocityType)
        {
            // Velocities is the nested WellVelocity type, unlike the WellTypes Times and Depths
            // returned by the other conversions.
            void* native = Module1.galrinia_WellVelocity_convertTimesToVelocitiesWithDefaultUnit(unmanaged(), (times == null ? null : (void*)times.unmanaged()), (int)outVelocityType);
            return native == null ? null : new Velocities((galrinia_WellVelocity.Velocities*)native);
        }

        public virtual unsafe Velocities convertTimesToVelocities(WellTypes.Times times, Unit outVelocityUnit, VelocityType outVelocityType)
        {
            void* native = Module1.galrinia_WellVelocity_convertTimesToVelocities(unmanaged(), (times == null ? null : (void*)times.unmanaged()), (outVelocityUnit == null ? null : (void*)outVelocityUnit.unmanaged()), (int)outVelocityType);
            return native == null ? null : new Velocities((galrinia_WellVelocity.Velocities*)native);
        }

        /// <summary>
        /// Only the pointer of times goes to the native call. This method neither clears nor
        /// disposes the Times wrapper it is given.
        /// </summary>
        public virtual unsafe void deleteTimes(WellTypes.Times times)
        {
            Module1.galrinia_WellVelocity_deleteTimes(unmanaged(), (times == null ? null : (void*)times.unmanaged()));
        }

        public virtual unsafe void setWellVelocityPairs(VelocityDataPairs velocityDataPairs)
        {
            Module1.galrinia_WellVelocity_setWellVelocityPairs(unmanaged(), (velocityDataPairs == null ? null : (void*)velocityDataPairs.unmanaged()));
        }

        public virtual unsafe void setVelocityData(WellVelocityData velocityData)
        {
            Module1.galrinia_WellVelocity_setVelocityData(unmanaged(), (velocityData == null ? null : (void*)velocityData.unmanaged()));
        }

        /// <summary>
        /// new hides the base static rather than overriding it, so the method called depends on the
        /// type written at the call site, not on the runtime object.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_WellVelocity_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_WellVelocity_getEntityType();
        }

        public static unsafe WellVelocity[] getWellVelocitiesInProject(Project project)
        {
            // Each pointer in the native array becomes its own new WellVelocity, so two calls
            // never share wrapper objects.
            return NativeArray.Wrappers(Module1.galrinia_WellVelocity_getWellVelocitiesInProject((project == null ? null : (void*)project.unmanaged())), p => new WellVelocity((galrinia_WellVelocity*)(void*)p));
        }

        /// <summary>
        /// A null result covers both a null entity argument and a null native return.
        /// </summary>
        public static unsafe WellVelocity narrowEntity(Entity entity)
        {
            void* native = Module1.galrinia_WellVelocity_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new WellVelocity((galrinia_WellVelocity*)native);
        }

        public static unsafe WellVelocity[] narrowEntityArray(Entity[] entities)
        {
            // Each entity is passed as its raw pointer, and every returned pointer gets a fresh
            // WellVelocity wrapper.
            return NativeArray.Wrappers(Module1.galrinia_WellVelocity_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new WellVelocity((galrinia_WellVelocity*)(void*)p));
        }

        public static unsafe WellVelocity createStorelessWellVelocity(WellBore bore, string velocityName, string dataSource, FloatQuantity datum, WellVelocityData velocityData, Session session)
        {
            void* native = Module1.galrinia_WellVelocity_createStorelessWellVelocity((bore == null ? null : (void*)bore.unmanaged()), velocityName, dataSource, (datum == null ? null : (void*)datum.unmanaged()), (velocityData == null ? null : (void*)velocityData.unmanaged()), (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new WellVelocity((galrinia_WellVelocity*)native);
        }

        /// <summary>
        /// Takes the same arguments in the same order as createStorelessWellVelocity. Only the
        /// native entry point differs. A null datum or velocityData is sent as a null pointer.
        /// </summary>
        public static unsafe WellVelocity createNewWellVelocity(WellBore bore, string velocityName, string dataSource, FloatQuantity datum, WellVelocityData velocityData, Session session)
        {
            void* native = Module1.galrinia_WellVelocity_createNewWellVelocity((bore == null ? null : (void*)bore.unmanaged()), velocityName, dataSource, (datum == null ? null : (void*)datum.unmanaged()), (velocityData == null ? null : (void*)velocityData.unmanaged()), (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new WellVelocity((galrinia_WellVelocity*)native);
        }

        public static unsafe WellVelocity getFromString(string stringifiedWellVelocity)
        {
            void* native = Module1.galrinia_WellVelocity_getFromString(stringifiedWellVelocity);
            return native == null ? null : new WellVelocity((galrinia_WellVelocity*)native);
        }

        /// <summary>
        /// Deletes the native object at most once: _unmanaged is nulled right after the delete, so
        /// a repeat call is a no-op. Any other wrapper sharing the pointer still holds it after
        /// this runs.
        /// </summary>
        private unsafe void itw()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the pointer without copying, in the base galrinia_Entity* field. itw deletes that
        /// same pointer, so two wrappers built on one pointer would both try to delete it.
        /// </summary>
        public unsafe WellVelocity(galrinia_WellVelocity* native)
        {
            _unmanaged = (galrinia_Entity*)native;
        }

        /// <summary>
        /// No native pointer is assigned here.
        /// </summary>
        public WellVelocity()
        {
        }
    }
}
