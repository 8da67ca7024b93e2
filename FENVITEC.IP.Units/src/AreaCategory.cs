/*
 * Groups the area units with square metres as the base, which every other unit's factor here is
 * relative to.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class AreaCategory : UnitCategory
    {
        //Constructors
        /// <summary>
        /// Initialises a new instance of the Area class.
        /// </summary>
        internal AreaCategory()
        {
            this.type = UnitCatalogue.UnitCategories.Area;
            // There is no TryUnitFromString override here, so the base version returns false and
            // GetUnitFromString(string) returns null; GetUnitFromStringStrict still matches names
            // and symbols.
            this.units.Add(new SquareMetres(this)); //Base unit
            this.units.Add(new SquareCentimetres(this));
            this.units.Add(new SquareKilometres(this));
            this.units.Add(new SquareInches(this));
            this.units.Add(new SquareFeet(this));
            this.units.Add(new SquareYards(this));
            this.units.Add(new SquareMiles(this));
            this.units.Add(new Hectares(this));
            this.units.Add(new Acres(this));
        }

        public override String Name { get { return "Area"; } }
        public override String Description { get { return "Area measurements"; } }
    }
}
