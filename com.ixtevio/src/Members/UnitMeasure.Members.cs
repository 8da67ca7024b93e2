// Operations of UnitMeasure: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class UnitMeasure
    {
        public virtual unsafe string getType()
        {
            // Returns the native string unchanged.
            return Module1.galrinia_UnitMeasure_getType(unmanaged());
        }

        public virtual unsafe Unit[] getUnits()
        {
            // NativeArray.Wrappers turns every returned IntPtr into a new Unit wrapper.
            return NativeArray.Wrappers(Module1.galrinia_UnitMeasure_getUnits(unmanaged()), p => new Unit((galrinia_Unit*)(void*)p));
        }

        public virtual unsafe Unit getBaseUnit()
        {
            // A null native base unit comes back as null.
            void* native = Module1.galrinia_UnitMeasure_getBaseUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        public virtual unsafe bool isType(Unit mUnit)
        {
            // A null mUnit is sent as a null pointer, and the native bool is returned as is.
            return Module1.galrinia_UnitMeasure_isType(unmanaged(), (mUnit == null ? null : (void*)mUnit.unmanaged()));
        }

        public virtual unsafe void addUnit(Unit unit)
        {
            // A null unit is sent as a null pointer.
            Module1.galrinia_UnitMeasure_addUnit(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()));
        }

        public virtual unsafe void addUnits(Unit[] unit)
        {
            // The lambda calls unmanaged() on each element it receives, so every element in unit
            // must be non-null.
            Module1.galrinia_UnitMeasure_addUnits(unmanaged(), NativeArray.Pointers(unit, e => (IntPtr)e.unmanaged()));
        }

        /// <summary>
        /// This and the following static getters, through getVelocity, share one pattern: a native
        /// call with no arguments whose pointer is wrapped in a new UnitMeasure, or null when the
        /// pointer is null. Every call builds a new wrapper, so two calls never return the same C#
        /// object, even for the same native pointer.
        /// </summary>
        public static unsafe UnitMeasure getAngle()
        {
            void* native = Module1.galrinia_UnitMeasure_getAngle();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the horizontal distance entry.
        /// </summary>
        public static unsafe UnitMeasure getHorizontalDistance()
        {
            void* native = Module1.galrinia_UnitMeasure_getHorizontalDistance();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the density entry.
        /// </summary>
        public static unsafe UnitMeasure getDensity()
        {
            void* native = Module1.galrinia_UnitMeasure_getDensity();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the mass entry.
        /// </summary>
        public static unsafe UnitMeasure getMass()
        {
            void* native = Module1.galrinia_UnitMeasure_getMass();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the porosity entry.
        /// </summary>
        public static unsafe UnitMeasure getPorosity()
        {
            void* native = Module1.galrinia_UnitMeasure_getPorosity();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the time entry.
        /// </summary>
        public static unsafe UnitMeasure getTime()
        {
            void* native = Module1.galrinia_UnitMeasure_getTime();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the volume entry.
        /// </summary>
        public static unsafe UnitMeasure getVolume()
        {
            void* native = Module1.galrinia_UnitMeasure_getVolume();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the area entry.
        /// </summary>
        public static unsafe UnitMeasure getArea()
        {
            void* native = Module1.galrinia_UnitMeasure_getArea();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the vertical distance entry.
        /// </summary>
        public static unsafe UnitMeasure getVerticalDistance()
        {
            void* native = Module1.galrinia_UnitMeasure_getVerticalDistance();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the frequency entry.
        /// </summary>
        public static unsafe UnitMeasure getFrequency()
        {
            void* native = Module1.galrinia_UnitMeasure_getFrequency();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the pressure entry.
        /// </summary>
        public static unsafe UnitMeasure getPressure()
        {
            void* native = Module1.galrinia_UnitMeasure_getPressure();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the temperature entry.
        /// </summary>
        public static unsafe UnitMeasure getTemperature()
        {
            void* native = Module1.galrinia_UnitMeasure_getTemperature();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        /// <summary>
        /// Same pattern as getAngle, against the velocity entry.
        /// </summary>
        public static unsafe UnitMeasure getVelocity()
        {
            void* native = Module1.galrinia_UnitMeasure_getVelocity();
            return native == null ? null : new UnitMeasure((galrinia_UnitMeasure*)native);
        }

        private unsafe void unitMeasureDelete()
        {
            // Deletes only while a pointer is held and then clears it, so a repeated call deletes
            // nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// This part declares no parameterless constructor, so instances made here start from a
        /// native pointer. That pointer is stored as given.
        /// </summary>
        public unsafe UnitMeasure(galrinia_UnitMeasure* native)
        {
            _unmanaged = (galrinia_UnitMeasure*)native;
        }
    }
}
