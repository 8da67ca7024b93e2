/*
 * Angle unit in degrees; as the angle base unit, its conversions are identities.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Degrees : Unit
    {
        internal Degrees()
            : base()
        { ;}

        internal Degrees(UnitCategory category)
            : base (category)
        { 
            type = UnitCatalogue.UnitTypes.Degrees;
            // No space between number and symbol, so ToString(45) gives the formatted 45 followed
            // directly by "°".
            unitSpacer = "";
        }

        public override string Name { get { return "degrees"; } }
        public override String Description { get { return "Angle in degrees"; } }
        public override String Symbol { get { return "°"; } }

        public override List<string> Aliases
        {
            // Builds a new list on each call; GetUnitFromStringStrict compares these, ignoring
            // case, alongside Name and Symbol.
            get
            {
                List<string> aliases = new List<string>();
                aliases.Add("deg");
                aliases.Add("degrees");
                return aliases;
            }
        }

        public override double FromBase(double value)
        {
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }
    }
}
