using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class PressureGradientCategory : UnitCategory
    {
        internal PressureGradientCategory()
        {
            this.type = UnitCatalogue.UnitCategories.PressureGradient;

            units.Add(new PsiPerFoot(this));
            units.Add(new SpecificGravity(this));
            units.Add(new PressureGradientGramsPerCubicCentimetre(this));
            units.Add(new PressureGradientPoundsPerUSGallon(this));
            units.Add(new BarPerMetre(this));
        }

        public override string Name
        {
            get { return "PressureGradient"; }
        }

        public override string Description
        {
            get { return "Pressure Gradient measurements"; }
        }

        /// <summary>
        /// Converts a string representation of a unit e.g. 'psi/ft', 'sg', 'ppg'
        /// into a FENVITEC.IP.Units.Unit
        /// </summary>
        /// <param name="unitStr"></param>
        /// <returns></returns>
        public override Unit GetUnitFromString(string unitStr)
        {
            // When the string is not otherwise resolved, the base lookup is given psi/ft as the
            // second argument.
            return base.GetUnitFromString(unitStr,
                GetUnit(UnitCatalogue.UnitTypes.PsiPerFoot));
        }

        /// <summary>
        /// Converts a string representation of a unit e.g. 'psi/ft', 'sg', 'ppg'
        /// into a FENVITEC.IP.Units.Unit by checking how it starts
        /// Handles null and returns true or false based on success
        /// </summary>
        /// <param name="unitStr"></param>
        /// <returns></returns>
        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            outUnit = null;

            if (unitStr != null)
            {
                // clean it up

                unitStr = unitStr.Trim().ToLower();

                // Any string starting with "psi" gives psi/ft, including plain "psi" with no
                // per-foot part.
                if (unitStr.StartsWith("psi"))
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.PsiPerFoot);
                }
                else if (unitStr.StartsWith("sg"))
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.SpecificGravity);
                }
                else if (unitStr.StartsWith("grams/cc") || unitStr.StartsWith("g/c") || unitStr.StartsWith("gm/cc"))
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.PressureGradientGramsPerCubicCentimetre);
                }
                else if (unitStr.StartsWith("ppg") || unitStr.StartsWith("lb/gal", StringComparison.CurrentCultureIgnoreCase)
                    || unitStr.StartsWith("lbs/gal", StringComparison.CurrentCultureIgnoreCase))
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.PressureGradientPoundsPerUSGallon);
                }
                else if (unitStr.StartsWith("bar/m"))
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.BarPerMetre);
                }

            }

            // False for null, empty or unmatched input, with outUnit left null.
            return (outUnit != null);
        }
    }
}
