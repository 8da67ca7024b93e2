/*
 * Defines the three acoustic impedance units, with kilograms per cubic metre times metres per
 * second as the base unit. ToBase multiplies by the unit's size in base units, and FromBase
 * divides by the same factor, so each is the inverse of the other. Each constructor records its
 * UnitTypes value. Each Symbol, once lowercased, matches one of the AcousticImpedanceCategory
 * patterns for its own unit, so a symbol parses back to the unit that produced it.
 */
using System;
using UnitCatalogue = FENVITEC.IP.Units.UnitCatalogue;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class KilogramsPerCubicMetreByMetresPerSecond : Unit
    {
        internal KilogramsPerCubicMetreByMetresPerSecond(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.KilogramsPerCubicMetreByMetresPerSecond;
        }

        public override string Name
        {
            get { return "KilogramsPerCubicMetreByMetresPerSecond"; }
        }

        public override string Description
        {
            get { return "Acoustic Impedance in kilograms per cubic metre multiplied by metres per second"; }
        }

        public override string Symbol
        {
            get { return "kg/m³.m/sec"; }
        }

        /// <summary>
        /// This is the base unit, so conversion in both directions is the identity.
        /// </summary>
        public override double FromBase(double value)
        {
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }

    }

    [Serializable]
    public class GramsPerCubicCentimetreByMetresPerSecond : Unit
    {
        internal GramsPerCubicCentimetreByMetresPerSecond(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.GramsPerCubicCentimetreByMetresPerSecond;
        }

        public override string Name
        {
            get { return "GramsPerCubicCentimetreByMetresPerSecond"; }
        }

        public override string Description
        {
            get { return "Acoustic Impedance in grams per cubic centimetres multiplied by metres per second"; }
        }

        public override string Symbol
        {
            get { return "gm/cc.m/sec"; }
        }

        /// <summary>
        /// 1 g/cm³ equals 1000 kg/m³ and the velocity unit is unchanged, so a factor of 1000
        /// applies. 2 gm/cc.m/sec is 2000 in base units, and FromBase turns 2000 back into 2.
        /// </summary>
        public override double FromBase(double value)
        {
            return value / 1000;
        }

        public override double ToBase(double value)
        {
            return value * 1000;
        }

    }

    [Serializable]
    public class GramsPerCubicCentimetreByKilometresPerSecond : Unit
    {
        internal GramsPerCubicCentimetreByKilometresPerSecond(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.GramsPerCubicCentimetreByKilometresPerSecond;
        }

        public override string Name
        {
            get { return "GramsPerCubicCentimetreByKilometresPerSecond"; }
        }

        public override string Description
        {
            get { return "Acoustic Impedance in grams per cubic centimetres multiplied by kilometres per second"; }
        }

        public override string Symbol
        {
            get { return "gm/cc.km/sec"; }
        }

        /// <summary>
        /// Both parts scale here: 1000 for grams per cubic centimetre and 1000 for kilometres per
        /// second, giving 10^6. So 2.5 in this unit is 2,500,000 in base units.
        /// </summary>
        public override double FromBase(double value)
        {
            return value / 1000000;
        }

        public override double ToBase(double value)
        {
            return value * 1000000;
        }

    }
}
