using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class PermeabilityCategory : UnitCategory
    {
        internal PermeabilityCategory()
        {
            this.type = UnitCatalogue.UnitCategories.Permeability;

            units.Add(new Darcies(this));
            units.Add(new Millidarcies(this));
            units.Add(new PermSquaredMeters(this));
        }

        public override string Name
        {
            get { return "Permeability"; }
        }

        public override string Description
        {
            get { return "Permeability measurements"; }
        }

        /// <summary>
        /// Converts a string representation of a unit e.g. 'md', 'd'
        /// into a FENVITEC.IP.Units.Unit
        /// </summary>
        /// <param name="unitStr"></param>
        /// <returns></returns>
        public override Unit GetUnitFromString(string unitStr)
        {
            // Millidarcies is passed as the second argument of the base lookup, the unit used when
            // the string gives no other result.
            return base.GetUnitFromString(unitStr,
                UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Millidarcies));
        }

        /// <summary>
        /// Converts a string representation of a unit e.g. 'md', 'd'
        /// into a FENVITEC.IP.Units.Unit by checking its first character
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

                // After trimming and lowering, square-metre symbols ("m2", "m²", "m^2") are checked
                // first; otherwise only the first letter is checked, so "md" and "mD" both give
                // millidarcies, and any other word starting with m does too.
                if (unitStr.StartsWith("m2") || unitStr.StartsWith("m²") || unitStr.StartsWith("m^2"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PermSquaredMeters);
                }
                else if (unitStr.StartsWith("m"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Millidarcies);
                }
                else if (unitStr.StartsWith("d"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Darcies);
                }
                else if (unitStr.StartsWith("p"))
                {
                    // "p" catches other forms of the square-metre unit.
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PermSquaredMeters);
                }

            }

            // False for null, empty or unrecognised input, in which case outUnit stays null.
            return (outUnit != null);
        }

        

    }
}
