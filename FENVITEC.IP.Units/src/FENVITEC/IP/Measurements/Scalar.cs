/*
 * Scalar is a numeric measurement tied to a unit, defaulting to the catalogue's General unit; its
 * operators keep the left operand's unit, and equality compares only values.
 */
namespace FENVITEC.IP.Measurements
{
    using System;
    using FENVITEC.IP.Units;

    [Serializable]
    public class Scalar : NumericMeasurement
    {
        public Scalar(Unit unit) : base(unit)
        {
        }

        /// <summary>
        /// Without a unit argument, the General unit from UnitCatalogue is used.
        /// </summary>
        public Scalar() : base(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.General))
        {
        }

        public Scalar(double value) : base(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.General))
        {
            base.Value = value;
        }

        public Scalar(Unit unit, double value) : base(unit)
        {
            base.Value = value;
        }

        public static Scalar operator +(Scalar A, double B)
        {
            return new Scalar(A.Unit, A.Value + B);
        }

        /// <summary>
        /// B's unit is neither checked nor converted: 2 in unit X plus 3 in unit Y gives 5 in unit
        /// X.
        /// </summary>
        public static Scalar operator +(Scalar A, Scalar B)
        {
            Scalar scalar = new Scalar(A.value + B.value) {
                Unit = A.Unit
            };
            return scalar;
        }

        public static Scalar operator -(Scalar A, double B)
        {
            return new Scalar(A.Unit, A.Value - B);
        }

        public static Scalar operator -(Scalar A, Scalar B)
        {
            Scalar scalar = new Scalar(A.value - B.value) {
                Unit = A.Unit
            };
            return scalar;
        }

        public static bool operator !=(Scalar A, Scalar B)
        {
            return !(A == B);
        }

        /// <summary>
        /// Two nulls are equal via the reference check and one null is unequal; otherwise scalars
        /// with equal values but different units still compare equal.
        /// </summary>
        public static bool operator ==(Scalar A, Scalar B)
        {
            if (object.ReferenceEquals(A, B))
            {
                return true;
            }
            if (((object) A == null) || ((object) B == null))
            {
                return false;
            }
            return (A.value == B.value);
        }

        /// <summary>
        /// Any non-Scalar object, including null, gives false.
        /// </summary>
        public override bool Equals(object o)
        {
            return ((o is Scalar) && (this == ((Scalar) o)));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
