// Operations of UnitMeasureSet: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class UnitMeasureSet
    {
        public virtual unsafe string[] getMeasureTypes()
        {
            // Returns the native string array for this set as is, with no wrapping.
            return Module1.galrinia_UnitMeasureSet_getMeasureTypes(unmanaged());
        }

        public virtual unsafe void setUnit(string measureType, Unit unit)
        {
            // Assigns unit to the measure type named by the string. A null unit is sent as a null
            // pointer.
            Module1.galrinia_UnitMeasureSet_setUnit(unmanaged(), measureType, (unit == null ? null : (void*)unit.unmanaged()));
        }

        public virtual unsafe Unit getUnit(string measureType)
        {
            // Looks up by the same string key that setUnit takes. A null native result is returned
            // as null, so the caller must check before use.
            void* native = Module1.galrinia_UnitMeasureSet_getUnit(unmanaged(), measureType);
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        /// <summary>
        /// This and the following per-measure properties, through verticalDistanceUnit, share one
        /// pattern. A read wraps the native Unit pointer in a new Unit, or gives null when the
        /// pointer is null. A write sends value's pointer, or a null pointer when value is null.
        /// </summary>
        public virtual unsafe Unit frequencyUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_frequencyUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_frequencyUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for pressure.
        /// </summary>
        public virtual unsafe Unit pressureUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_pressureUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_pressureUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for temperature.
        /// </summary>
        public virtual unsafe Unit temperatureUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_temperatureUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_temperatureUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for velocity.
        /// </summary>
        public virtual unsafe Unit velocityUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_velocityUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_velocityUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for angle.
        /// </summary>
        public virtual unsafe Unit angleUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_angleUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_angleUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for horizontal distance.
        /// </summary>
        public virtual unsafe Unit horizontalDistanceUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_horizontalDistanceUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_horizontalDistanceUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for density.
        /// </summary>
        public virtual unsafe Unit densityUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_densityUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_densityUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for mass.
        /// </summary>
        public virtual unsafe Unit massUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_massUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_massUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for porosity.
        /// </summary>
        public virtual unsafe Unit porosityUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_porosityUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_porosityUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for time.
        /// </summary>
        public virtual unsafe Unit timeUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_timeUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_timeUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for volume.
        /// </summary>
        public virtual unsafe Unit volumeUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_volumeUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_volumeUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for area.
        /// </summary>
        public virtual unsafe Unit areaUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_areaUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_areaUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as frequencyUnit, for vertical distance.
        /// </summary>
        public virtual unsafe Unit verticalDistanceUnit
        {
            get { void* native = Module1.galrinia_UnitMeasureSet_get_verticalDistanceUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_UnitMeasureSet_set_verticalDistanceUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Static access with no arguments. Each call builds a new UnitMeasureSet wrapper, or
        /// returns null when the native call returns null.
        /// </summary>
        public static unsafe UnitMeasureSet getMetric()
        {
            void* native = Module1.galrinia_UnitMeasureSet_getMetric();
            return native == null ? null : new UnitMeasureSet((galrinia_UnitMeasureSet*)native);
        }

        /// <summary>
        /// Same pattern as getMetric, against the imperial entry.
        /// </summary>
        public static unsafe UnitMeasureSet getImperial()
        {
            void* native = Module1.galrinia_UnitMeasureSet_getImperial();
            return native == null ? null : new UnitMeasureSet((galrinia_UnitMeasureSet*)native);
        }

        /// <summary>
        /// Reads through its own native entry. A new wrapper is built on each call, or null is
        /// returned when the native pointer is null.
        /// </summary>
        public static unsafe UnitMeasureSet getDefaultUnits()
        {
            void* native = Module1.galrinia_UnitMeasureSet_getDefaultUnits();
            return native == null ? null : new UnitMeasureSet((galrinia_UnitMeasureSet*)native);
        }

        /// <summary>
        /// Static, so it takes no instance. It sends the given set's pointer, or a null pointer
        /// when aUnitMeasureSet is null, to the native default-units setter that pairs with
        /// getDefaultUnits.
        /// </summary>
        public static unsafe void setDefaultUnits(UnitMeasureSet aUnitMeasureSet)
        {
            Module1.galrinia_UnitMeasureSet_setDefaultUnits((aUnitMeasureSet == null ? null : (void*)aUnitMeasureSet.unmanaged()));
        }

        private unsafe void unitMeasureSetDelete()
        {
            // Deletes only while a pointer is held and then clears the field, so a second call
            // does nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe UnitMeasureSet(galrinia_UnitMeasureSet* native)
        {
            // Stores the pointer unchanged; nothing is allocated here.
            _unmanaged = (galrinia_UnitMeasureSet*)native;
        }

        /// <summary>
        /// Sets no native pointer in this part of the class.
        /// </summary>
        public UnitMeasureSet()
        {
        }
    }
}
