// Operations of CoordSystem: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class CoordSystem
    {
        /// <summary>
        /// Asks the native object whether it is nil. This still needs a wrapped pointer, which the
        /// parameterless constructor does not set.
        /// </summary>
        public virtual unsafe bool isNil()
        {
            return Module1.galrinia_CoordSystem_isNil(unmanaged());
        }

        /// <summary>
        /// This and the other string getters return what the native call gives, with no caching, so
        /// each call crosses into native code.
        /// </summary>
        public virtual unsafe string getId()
        {
            return Module1.galrinia_CoordSystem_getId(unmanaged());
        }

        public virtual unsafe string getName()
        {
            return Module1.galrinia_CoordSystem_getName(unmanaged());
        }

        public virtual unsafe string getDescription()
        {
            return Module1.galrinia_CoordSystem_getDescription(unmanaged());
        }

        public virtual unsafe string getSpecification()
        {
            return Module1.galrinia_CoordSystem_getSpecification(unmanaged());
        }

        public virtual unsafe string getKey()
        {
            return Module1.galrinia_CoordSystem_getKey(unmanaged());
        }

        /// <summary>
        /// isDepthSystem and isTimeSystem are separate native queries; the wrapper does not derive
        /// one from the other.
        /// </summary>
        public virtual unsafe bool isDepthSystem()
        {
            return Module1.galrinia_CoordSystem_isDepthSystem(unmanaged());
        }

        public virtual unsafe bool isTimeSystem()
        {
            return Module1.galrinia_CoordSystem_isTimeSystem(unmanaged());
        }

        /// <summary>
        /// The three label getters return native strings; the unit for each axis comes from the
        /// separate xAxisUnit, yAxisUnit and zAxisUnit calls.
        /// </summary>
        public virtual unsafe string xAxisLabel()
        {
            return Module1.galrinia_CoordSystem_xAxisLabel(unmanaged());
        }

        public virtual unsafe string yAxisLabel()
        {
            return Module1.galrinia_CoordSystem_yAxisLabel(unmanaged());
        }

        public virtual unsafe string zAxisLabel()
        {
            return Module1.galrinia_CoordSystem_zAxisLabel(unmanaged());
        }

        public virtual unsafe Unit xAxisUnit()
        {
            // A null native unit is returned as null; otherwise each call makes a new Unit
            // wrapper.
            void* native = Module1.galrinia_CoordSystem_xAxisUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        public virtual unsafe Unit yAxisUnit()
        {
            void* native = Module1.galrinia_CoordSystem_yAxisUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        public virtual unsafe Unit zAxisUnit()
        {
            void* native = Module1.galrinia_CoordSystem_zAxisUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        public virtual unsafe Coordinate transformCoordinate(Coordinate @from)
        {
            // The source coordinate crosses as its pointer, or as null when from is null. The
            // native result is wrapped as a new Coordinate, or returned as null.
            void* native = Module1.galrinia_CoordSystem_transformCoordinate(unmanaged(), (@from == null ? null : (void*)@from.unmanaged()));
            return native == null ? null : new Coordinate((galrinia_Coordinate*)native);
        }

        public virtual unsafe CoordinateArray transformCoordinateArray(CoordinateArray @from)
        {
            // Converts a whole array in one native call rather than one call per coordinate; null
            // handling matches transformCoordinate.
            void* native = Module1.galrinia_CoordSystem_transformCoordinateArray(unmanaged(), (@from == null ? null : (void*)@from.unmanaged()));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public static unsafe CoordSystem getFromString(string coordSystem)
        {
            // The text is parsed on the native side; whatever that side returns null for becomes
            // null here.
            void* native = Module1.galrinia_CoordSystem_getFromString(coordSystem);
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe CoordSystem getFromKey(string key)
        {
            // A static lookup that needs no instance; a null result is returned as null.
            void* native = Module1.galrinia_CoordSystem_getFromKey(key);
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe void setZDomain(CoordSystemZDomain zDomain)
        {
            // The enum crosses as its int value, with time as 0 and depth as 1 from their order of
            // declaration. The method is static, so the setting is not tied to any instance.
            Module1.galrinia_CoordSystem_setZDomain((int)zDomain);
        }

        public static unsafe CoordSystemZDomain getZDomain()
        {
            // A cast from int does not validate, so a native value other than 0 or 1 would come
            // back as an undefined CoordSystemZDomain rather than raise an error.
            return (CoordSystemZDomain)Module1.galrinia_CoordSystem_getZDomain();
        }

        public static unsafe CoordSystem getDefaultSystem()
        {
            // Takes no arguments, so the result depends only on native-side settings; the
            // CoordSystemZDomain enum documents setZDomain's value as one of them.
            void* native = Module1.galrinia_CoordSystem_getDefaultSystem();
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe void setPreferredDepthSystem(CoordSystem coordSystem)
        {
            // Passing null sends a null pointer; what the native side does with a null preference
            // is not decided here.
            Module1.galrinia_CoordSystem_setPreferredDepthSystem((coordSystem == null ? null : (void*)coordSystem.unmanaged()));
        }

        public static unsafe CoordSystem getPreferredDepthSystem()
        {
            void* native = Module1.galrinia_CoordSystem_getPreferredDepthSystem();
            // Builds a fresh wrapper on each call, so two calls give two distinct objects even for
            // the same native system.
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe void setPreferredTimeSystem(CoordSystem coordSystem)
        {
            // Same pattern for the time preference; the depth and time preferences are set
            // independently.
            Module1.galrinia_CoordSystem_setPreferredTimeSystem((coordSystem == null ? null : (void*)coordSystem.unmanaged()));
        }

        public static unsafe CoordSystem getPreferredTimeSystem()
        {
            void* native = Module1.galrinia_CoordSystem_getPreferredTimeSystem();
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe CoordSystem getCoordinateSystemByCommonName(string commonName)
        {
            // commonName is passed on as it is, and a null native result becomes null.
            void* native = Module1.galrinia_CoordSystem_getCoordinateSystemByCommonName(commonName);
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe CoordSystem getAGD84()
        {
            // Each named-datum getter, from AGD84 through WGS84, is a static native call that
            // builds a new wrapper on each call, or returns null if the native side gives none.
            void* native = Module1.galrinia_CoordSystem_getAGD84();
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe CoordSystem getED50()
        {
            void* native = Module1.galrinia_CoordSystem_getED50();
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe CoordSystem getED87()
        {
            void* native = Module1.galrinia_CoordSystem_getED87();
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe CoordSystem getID74()
        {
            void* native = Module1.galrinia_CoordSystem_getID74();
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe CoordSystem getNAD27()
        {
            void* native = Module1.galrinia_CoordSystem_getNAD27();
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe CoordSystem getNAD83()
        {
            void* native = Module1.galrinia_CoordSystem_getNAD83();
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe CoordSystem getSAD69()
        {
            void* native = Module1.galrinia_CoordSystem_getSAD69();
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe CoordSystem getWGS84()
        {
            void* native = Module1.galrinia_CoordSystem_getWGS84();
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public static unsafe string[] getAllParameterNames()
        {
            // The string array comes straight from Module1 with no wrapping.
            return Module1.galrinia_CoordSystem_getAllParameterNames();
        }

        private unsafe void coordSystemDelete()
        {
            // Deletes once and clears the pointer, so repeat calls do nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe CoordSystem(galrinia_CoordSystem* native)
        {
            // Stores the pointer as given; the parameterless constructor leaves it null.
            _unmanaged = (galrinia_CoordSystem*)native;
        }

        public CoordSystem()
        {
        }
    }
}
