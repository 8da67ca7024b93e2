/*
 * Defines the flowrate units, with cubic centimetres per second as the base. ToBase gives the base
 * value and FromBase is its inverse; each is a single multiply or divide by the unit's size in
 * base units. Every Symbol, once lowercased with spaces removed, passes FlowrateCategory's test
 * for its own unit.
 */
using System;
using UnitCatalogue = FENVITEC.IP.Units.UnitCatalogue;
namespace FENVITEC.IP.Units
{
    [Serializable]
    public class CubicCentimetresPerSecond : Unit
    {
        /// <summary>
        /// Records the UnitTypes value this unit answers to. The category argument is handed to the
        /// base constructor.
        /// </summary>
        internal CubicCentimetresPerSecond(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.CubicCentimetresPerSecond;
        }

        public override string Name
        {
            get { return "cubic centimeters per second"; }
        }

        public override string Description
        {
            get { return "Pressure in cubic centimeters per second"; }
        }

        public override string Symbol
        {
            get { return "cm³/s"; }
        }

        /// <summary>
        /// This is the base unit, so both directions are the identity.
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
    public class LitresPerSecond : Unit
    {
        internal LitresPerSecond(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.LitresPerSecond;
        }

        public override string Name
        {
            get { return "liters per second"; }
        }

        public override string Description
        {
            get { return "Flowrate in liters per second"; }
        }

        public override string Symbol
        {
            get { return "l/s"; }
        }

        /// <summary>
        /// 1 litre is 1000 cm³, so 2500 cm³/s becomes 2.5 l/s.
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
    public class LitresPerMinute : Unit
    {
        internal LitresPerMinute(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.LitresPerMinute;
        }

        public override string Name
        {
            get { return "liters per minute"; }
        }

        public override string Description
        {
            get { return "Flowrate in liters per minute"; }
        }

        public override string Symbol
        {
            get { return "l/min"; }
        }

        /// <summary>
        /// 1 cm³/s is 60 cm³ a minute, which is 0.06 l. So 1000 cm³/s becomes 60 l/min, and ToBase
        /// divides by the same 0.06 to reverse it.
        /// </summary>
        public override double FromBase(double value)
        {
            return value * 0.06;
        }

        public override double ToBase(double value)
        {
            return value / 0.06;
        }
    }

    [Serializable]
    public class USGallonsPerMinute : Unit
    {
        internal USGallonsPerMinute(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.USGallonsPerMinute;
        }

        public override string Name
        {
            get { return "US gallons per minute"; }
        }

        public override string Description
        {
            get { return "Flowrate in US gallons per minute"; }
        }

        public override string Symbol
        {
            get { return "US G/min"; }
        }

        /// <summary>
        /// One US gallon per minute equals 63.0901964 cm³/s. So 630.901964 in base units is 10 US
        /// G/min, and ToBase maps 10 back to that figure.
        /// </summary>
        public override double FromBase(double value)
        {
            return value / 63.0901964;
        }

        public override double ToBase(double value)
        {
            return value * 63.0901964;
        }
    }

    [Serializable]
    public class CubicMetresPerSecond : Unit
    {
        internal CubicMetresPerSecond(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.CubicMetresPerSecond;
        }

        public override string Name
        {
            get { return "cubic meters per second"; }
        }

        public override string Description
        {
            get { return "Pressure in cubic meters per second"; }
        }

        public override string Symbol
        {
            get { return "m³/s"; }
        }

        /// <summary>
        /// 1 m³ is 10^6 cm³, so 500,000 cm³/s becomes 0.5 m³/s, and ToBase reverses it.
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
