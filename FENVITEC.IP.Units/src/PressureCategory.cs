/*
 * Builds the pressure category from eight pressure units and turns unit text into one of them.
 * TryUnitFromString trims and lowercases the text, tests prefixes in a fixed order and stops at
 * the first match. GetUnitFromString hands the text to the base category together with the psia
 * unit.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class PressureCategory : UnitCategory
    {
        internal PressureCategory()
        {
            this.type = UnitCatalogue.UnitCategories.Pressure;

            units.Add(new PoundsPerSquareInch(this));
            units.Add(new PoundsPerSquareInchAbsolute(this));
            units.Add(new MegaPsia(this));
            units.Add(new Bar(this));
            units.Add(new Pascal(this));
            units.Add(new KiloPascal(this));
            units.Add(new MegaPascal(this));
            units.Add(new GigaPascal(this));
        }

        public override string Name
        {
            get { return "Pressure"; }
        }

        public override string Description
        {
            get { return "Pressure measurements"; }
        }

        /// <summary>
        /// Converts a string representation of a unit e.g. 'psi', 'psia', 'psig'
        /// into a FENVITEC.IP.Units.Unit
        /// </summary>
        /// <param name="unitStr"></param>
        /// <returns></returns>
        public override Unit GetUnitFromString(string unitStr)
        {
            // Psia is passed as the second argument to the base lookup; it is the same unit that
            // plain "psi" maps to.
            return base.GetUnitFromString(unitStr,
                this.GetUnit(UnitCatalogue.UnitTypes.PoundsPerSquareInchAbsolute));
        }

        /// <summary>
        /// Converts a string representation of a unit e.g. 'psi', 'psia', 'psig'
        /// into a FENVITEC.IP.Units.Unit by checking how it starts
        /// Handles null and returns true or false based on success
        /// </summary>
        /// <param name="unitStr"></param>
        /// <returns></returns>
        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            // outUnit starts as null, so null text, empty text or unmatched text makes the method
            // return false.
            outUnit = null;

            if (unitStr != null)
            {
                // clean it up

                unitStr = unitStr.Trim().ToLower();

                // Order matters. Lowercasing makes "MPa" and "Mpsi" both start with "mp", so the
                // megapascal prefixes are tested before the bare "mp" test that selects mega-psi.
                // Only exact "psi" is taken here, so "psi/ft" matches no branch and the method
                // returns false.
                if (unitStr.StartsWith("psia") || unitStr.Equals("psi"))
                {
                    outUnit = this.GetUnit(UnitCatalogue.UnitTypes.PoundsPerSquareInchAbsolute);
                }
                else if (unitStr.StartsWith("psig"))
                {
                    outUnit = this.GetUnit(UnitCatalogue.UnitTypes.PoundsPerSquareInch);
                }
                else if (unitStr.Equals("bar"))
                {
                    // This is an exact match only, so "bar/m" and "bars" are not recognised.
                    outUnit = this.GetUnit(UnitCatalogue.UnitTypes.Bar);
                }
                else if (unitStr.StartsWith("pa"))
                {
                    outUnit = this.GetUnit(UnitCatalogue.UnitTypes.Pascal);
                }
                else if (unitStr.StartsWith("kpa") || unitStr.StartsWith("kil"))
                {
                    outUnit = this.GetUnit(UnitCatalogue.UnitTypes.KiloPascal);
                }
                else if (unitStr.StartsWith("mpa") || unitStr.StartsWith("megapa") || unitStr.StartsWith("megpa"))
                {
                    // Reached for "mpa", "megapascal" and "megpa". "megapounds" fails these tests
                    // because it starts "megapo", not "megapa", so it falls through to the
                    // mega-psi test.
                    outUnit = this.GetUnit(UnitCatalogue.UnitTypes.MegaPascal);
                }

                else if (unitStr.StartsWith("gpa") || unitStr.StartsWith("gigapa"))
                {
                    outUnit = this.GetUnit(UnitCatalogue.UnitTypes.GigaPascal);
                }

                else if (unitStr.StartsWith("mp") || unitStr.StartsWith("megap") || unitStr.StartsWith("megp"))
                {
                    // Catches whatever is left that starts with "mp", "megap" or "megp", such as
                    // "mpsi", "mpsia" and "megapounds".
                    outUnit = this.GetUnit(UnitCatalogue.UnitTypes.MegaPoundsPerSquareInchAbsolute);
                }
            }

            return (outUnit != null);
        }
    }
}
