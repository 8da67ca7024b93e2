// Operations of Unit: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Unit
    {
        public virtual unsafe bool isNil()
        {
            // Returns the native bool unchanged.
            return Module1.galrinia_Unit_isNil(unmanaged());
        }

        public virtual unsafe string getAcronym()
        {
            return Module1.galrinia_Unit_getAcronym(unmanaged());
        }

        public virtual unsafe string getName()
        {
            return Module1.galrinia_Unit_getName(unmanaged());
        }

        public virtual unsafe string getDescription()
        {
            return Module1.galrinia_Unit_getDescription(unmanaged());
        }

        public virtual unsafe bool isConvertableTo(Unit rhs)
        {
            // A null rhs is sent as a null pointer, and the native bool is returned unchanged.
            return Module1.galrinia_Unit_isConvertableTo(unmanaged(), (rhs == null ? null : (void*)rhs.unmanaged()));
        }

        public virtual unsafe bool isUnitless()
        {
            return Module1.galrinia_Unit_isUnitless(unmanaged());
        }

        public virtual unsafe float transformFloat(float value, Unit unit)
        {
            // Passes this unit's pointer, the value and the other unit's pointer, or null for a
            // null unit. The float stays a float on this side.
            return Module1.galrinia_Unit_transformFloat(unmanaged(), value, (unit == null ? null : (void*)unit.unmanaged()));
        }

        public virtual unsafe double transformDouble(double value, Unit unit)
        {
            // Same as transformFloat, with double in and out.
            return Module1.galrinia_Unit_transformDouble(unmanaged(), value, (unit == null ? null : (void*)unit.unmanaged()));
        }

        public virtual unsafe FloatQuantity transformFloatQuantity(FloatQuantity @from)
        {
            // The @ lets the parameter be named from. A null @from is sent as a null pointer. The
            // result is a new FloatQuantity, or null when the native call returns null.
            void* native = Module1.galrinia_Unit_transformFloatQuantity(unmanaged(), (@from == null ? null : (void*)@from.unmanaged()));
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe DoubleQuantity transformDoubleQuantity(DoubleQuantity @from)
        {
            // Same pattern as transformFloatQuantity, using DoubleQuantity pointers.
            void* native = Module1.galrinia_Unit_transformDoubleQuantity(unmanaged(), (@from == null ? null : (void*)@from.unmanaged()));
            return native == null ? null : new DoubleQuantity((galrinia_DoubleQuantity*)native);
        }

        public virtual unsafe FloatQuantities transformFloatQuantities(FloatQuantities @from)
        {
            // Wraps the native result in a new FloatQuantities, or returns null for a null
            // pointer.
            void* native = Module1.galrinia_Unit_transformFloatQuantities(unmanaged(), (@from == null ? null : (void*)@from.unmanaged()));
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native);
        }

        public virtual unsafe DoubleQuantities transformDoubleQuantities(DoubleQuantities @from)
        {
            // Wraps the native result in a new DoubleQuantities, or returns null for a null
            // pointer.
            void* native = Module1.galrinia_Unit_transformDoubleQuantities(unmanaged(), (@from == null ? null : (void*)@from.unmanaged()));
            return native == null ? null : new DoubleQuantities((galrinia_DoubleQuantities*)native);
        }

        public virtual unsafe UnitFactors tranformToFactors(Unit unit)
        {
            // Calls its own native entry, separate from transformToFactors below. Both take one
            // Unit and wrap the result the same way.
            void* native = Module1.galrinia_Unit_tranformToFactors(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()));
            return native == null ? null : new UnitFactors((galrinia_UnitFactors*)native);
        }

        public virtual unsafe UnitFactors transformToFactors(Unit unit)
        {
            // Returns a new UnitFactors around the native result, or null when that result is
            // null.
            void* native = Module1.galrinia_Unit_transformToFactors(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()));
            return native == null ? null : new UnitFactors((galrinia_UnitFactors*)native);
        }

        public static unsafe Unit getUnit(string acronym)
        {
            // Static lookup by acronym: a null native result comes back as null, so check the
            // result, or call unitExist first, before use.
            void* native = Module1.galrinia_Unit_getUnit(acronym);
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        public static unsafe bool unitExist(string acronym)
        {
            // Returns the native bool for the acronym without creating a Unit wrapper.
            return Module1.galrinia_Unit_unitExist(acronym);
        }

        public static unsafe Unit declareUnit(string acronym, string name, string description, UnitFactors unitFactor, Unit reference)
        {
            // Registers a unit from the given texts, factors and reference unit. A null unitFactor
            // or reference is sent as a null pointer, and a null native result is returned as
            // null.
            void* native = Module1.galrinia_Unit_declareUnit(acronym, name, description, (unitFactor == null ? null : (void*)unitFactor.unmanaged()), (reference == null ? null : (void*)reference.unmanaged()));
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        private unsafe void Cleanup()
        {
            // Deletes only while a pointer is held and clears it, so repeated calls delete once.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe Unit(galrinia_Unit* native)
        {
            // Stores the pointer unchanged; nothing is allocated.
            _unmanaged = (galrinia_Unit*)native;
        }

        public Unit()
        {
        }
    }
}
