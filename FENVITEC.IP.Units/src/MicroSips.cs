/*
 * Compressibility unit in micro-sips, the base of the compressibility category, so its conversions
 * are identities.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class MicroSips : Unit
    {
        internal MicroSips(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.MicroSips; }

        public override string Name { get { return "MicroSips"; } }
        public override String Description { get { return "Compressibility in micro square inches per pound"; } }
        public override String Symbol { get { return "μsip"; } }

        /// <summary>
        /// Builds a new list on each call; GetUnitFromStringStrict matches these ignoring case. The
        /// category's own TryUnitFromString already accepts both through its prefix list.
        /// </summary>
        public override List<string> Aliases
        {
            get
            {
                List<string> aliases = new List<string>();
                aliases.Add("microsips");
                aliases.Add("1/Mpsi");
                return aliases;
            }
        }

        /// <summary>
        /// Identity: the other compressibility units' factors start from this value.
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
}
