/*
 * Groups the compressibility units, with micro-sips added first as the base that every
 * reciprocal-pressure factor is relative to. The constructor builds a list of micro-sip prefixes
 * from two small arrays. TryUnitFromString tests those prefixes first, then exact
 * reciprocal-pressure strings. GetUnitFromString falls back to micro-sips when nothing matches.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Compressibility : UnitCategory
    {
        private string[] microRepresentations = new String[] { "micro" , "μ" , "u", "1/M" };
        private string[] sipBeginnings = new String[] { "s", "i", "\"", "ps" };
        /// <summary>
        /// Holds every micro form followed by every sip start, 16 entries such as "micros", "μi"
        /// and "1/Mps", filled once in the constructor.
        /// </summary>
        private List<String> microsipBeginnings;

        public Compressibility()
        {
            type = UnitCatalogue.UnitCategories.Compressibility;

            microsipBeginnings = new List<string>();
            foreach (string micro in microRepresentations)
            {
                foreach (string sip in sipBeginnings)
                {
                    microsipBeginnings.Add(String.Format("{0}{1}", micro, sip));
                }
            }

            // Must stay first: BaseUnit returns units[0].
            units.Add(new MicroSips(this));

            units.Add(new BarReciprocal(this));
            units.Add(new PsiReciprocal(this));
            units.Add(new PascalReciprocal(this));
            units.Add(new KiloPascalReciprocal(this));
            units.Add(new MegaPascalReciprocal(this));
            units.Add(new GigaPascalReciprocal(this));
        }

        public override string Description
        {
            get { return "Compressibility"; }
        }

        public override string Name
        {
            get { return "Compressibility"; }
        }

        public override Unit GetUnitFromString(string unitStr)
        {
            return GetUnitFromString(unitStr, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MicroSips));
        }

        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            // unitStr must not be null, because StartsWith is called on it directly, and it is not
            // trimmed. Prefix matching means "MicroSips" and "1/Mpsi" both give micro-sips, while
            // "1/MPa" misses every prefix and reaches the exact checks below.
            foreach (String micro in microsipBeginnings)
            {
                if (unitStr.StartsWith(micro, StringComparison.CurrentCultureIgnoreCase))
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.MicroSips);
                    return true;
                }
            }

            // Exact matches ignoring case, so "1/kpa" still finds the kilopascal reciprocal.
            if (unitStr.Equals("1/bar", StringComparison.CurrentCultureIgnoreCase))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.BarReciprocal);
                return true;
            }

            if (unitStr.Equals("1/psi", StringComparison.CurrentCultureIgnoreCase))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.PsiReciprocal);
                return true;
            }

            if (unitStr.Equals("1/Pa", StringComparison.CurrentCultureIgnoreCase))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.PascalReciprocal);
                return true;
            }

            if (unitStr.Equals("1/KPa", StringComparison.CurrentCultureIgnoreCase))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.KiloPascalReciprocal);
                return true;
            }

            if (unitStr.Equals("1/MPa", StringComparison.CurrentCultureIgnoreCase))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.MegaPascalReciprocal);
                return true;
            }

            if (unitStr.Equals("1/GPa", StringComparison.CurrentCultureIgnoreCase))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.GigaPascalReciprocal);
                return true;
            }

            // The base version sets null and returns false, so any string left over is unmatched.
            return base.TryUnitFromString(unitStr, out outUnit);
        }
    }
}
