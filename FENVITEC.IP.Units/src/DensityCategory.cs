/*
 * Recognises density unit strings as mass-per-volume ratios, matched against lists of accepted
 * spellings. The constructor registers seven units, then expands the word arrays into the cubic
 * and gallon spelling lists. TryUnitFromString reads those lists, so they exist only once
 * construction has finished. It tests the units in a fixed order and returns the first hit. Each
 * test hands a mass list, a separator list and a volume list to MatchRatioString.
 */
using System;
using System.Collections.Generic;
using UnitCategories = FENVITEC.IP.Units.UnitCatalogue.UnitCategories;
using UnitTypes = FENVITEC.IP.Units.UnitCatalogue.UnitTypes;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class DensityCategory : UnitCategory
    {
	        /// <summary>
	        /// These word arrays are instance fields, so every DensityCategory builds its own
	        /// copies. In cubedRepresentations, {0} receives a length word.
	        /// </summary>
	        string[] gramRepresentations = new string[] { "g", "gm", "gram", "grams" };
	        string[] perRepresentations = new string[] { "/", "per", " per " };
	        string[] centimetreRepresentations = new string[] { "cm", "centimetre", "centimeter", "c" };
	        string[] cubedRepresentations = new string[] { "cubic {0}", "{0} cubed", "{0}3", "{0}³" };
	        string[] litreRepresentations = new string[] { "litre", "liter", "l" };
	        string[] poundRepresentations = new string[] { "pounds", "pound", "lb", "lbs" };
	        string[] inchRepresentations = new string[] { "inch", "in", "\"" };
	        string[] footRepresentations = new string[] { "foot", "feet", "ft", "'", "f" };
	        string[] usRepresentations = new string[] { "US", "U.S.", "USA", "U.S.A.", "American" };
	        string[] gallonRepresentations = new string[] { "Gallon", "Gallons", "Gal", "Gal.", "Gals", "Gals." };
	        string[] imperialRepresentations = new string[] { "Imperial", "Imp", "Imp.", "English", "UK", "U.K.", "1985 UK", "1985 U.K.", "1985 English", "Canadian", "Canada", "Can", "Can.", "1964 Canadian", "1964 Canada", "1964 Can", "1964 Can." };

	        /// <summary>
	        /// {0} is the qualifier and {1} the gallon word. For example, "US" and "Gal" give "US
	        /// Gal", "Gal,US", "Gal (US)" and "Gal(US)".
	        /// </summary>
	        string[] typeFormats = new string[] { "{0} {1}", "{1},{0}", "{1} ({0})", "{1}({0})" };

	        /// <summary>
	        /// These lists are filled in the constructor. Counts: 17 cubic centimetre forms (4
	        /// length words × 4 cubed formats, plus "cc"), 12 cubic inch, 20 cubic foot, 120 US
	        /// gallon (5 × 6 × 4) and 408 imperial gallon (17 × 6 × 4).
	        /// </summary>
	        List<string> cubicCentimetreRepresentations;
	        List<string> cubicInchRepresentations;
	        List<string> cubicFootRepresentations;
	        List<string> usGallonRepresentations;
	        List<string> imperialGallonRepresentations;
        

        internal DensityCategory()
        {
            type = UnitCatalogue.UnitCategories.Density;
            units.Add(new KilogramsPerCubicMetre(this));
            units.Add(new GramsPerCubicCentimetre(this));
            units.Add(new GramsPerLitre(this));
            units.Add(new PoundsPerCubicInch(this));
            units.Add(new PoundsPerCubicFoot(this));
            units.Add(new PoundsPerUSGallon(this));
            units.Add(new PoundsPerImperialGallon(this));




            cubicCentimetreRepresentations = BuildCubicUnitList(centimetreRepresentations, cubedRepresentations);
            // "cc" is added by hand because it is not a length word and cannot come from the cubed
            // formats.
            cubicCentimetreRepresentations.Add("cc");

            cubicInchRepresentations = BuildCubicUnitList(inchRepresentations, cubedRepresentations);
            cubicFootRepresentations = BuildCubicUnitList(footRepresentations, cubedRepresentations);

            // Entries are grouped by qualifier, then by gallon word, then by format. The imperial
            // list below is built the same way.
            usGallonRepresentations = new List<string>();
            foreach (var us in usRepresentations)
            {
                foreach (var gal in gallonRepresentations)
                {
                    foreach (var format in typeFormats)
                    {
                        usGallonRepresentations.Add(string.Format(format, us, gal));
                    }
                }
            }


            imperialGallonRepresentations = new List<string>();
            foreach (var im in imperialRepresentations)
            {
                foreach (var gal in gallonRepresentations)
                {
                    foreach (var format in typeFormats)
                    {
                        imperialGallonRepresentations.Add(string.Format(format, im, gal));
                    }
                }
            }
        }

        public override string Name
        {
            get { return "Density"; }
        }

        public override string Description
        {
            get { return "Density measurements"; }
        }


        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            // Null or empty input fails at once. Other input is trimmed but keeps its case. The
            // "k" test handles case through its comparison option, and the ratio tests leave it to
            // MatchRatioString.
            if (string.IsNullOrEmpty(unitStr))
            {
                outUnit = null;
                return false;
            }

            string unitTrimmedStr = unitStr.Trim();

            // Any string starting with "k" or "K" under current-culture comparison returns
            // kilograms per cubic metre, whatever follows. This test runs before any ratio match.
            if (unitTrimmedStr.StartsWith("k", StringComparison.CurrentCultureIgnoreCase))
            {
                outUnit = GetUnit(UnitTypes.KilogramsPerCubicMetre);
                return true;
            }

            // The order sets priority: grams per cubic centimetre before grams per litre, then
            // pounds per cubic inch, cubic foot, US gallon and imperial gallon. Input that fits
            // more than one list takes the earlier unit.
            if (MatchRatioString(gramRepresentations, perRepresentations, cubicCentimetreRepresentations, unitTrimmedStr))
            {
                outUnit = GetUnit(UnitTypes.GramsPerCubicCentimetre);
                return true;
            }

            if (MatchRatioString(gramRepresentations, perRepresentations, litreRepresentations, unitTrimmedStr))
            {
                outUnit = GetUnit(UnitTypes.GramsPerLitre);
                return true;
            }

            if (MatchRatioString(poundRepresentations, perRepresentations, cubicInchRepresentations, unitTrimmedStr))
            {
                outUnit = GetUnit(UnitTypes.PoundsPerCubicInch);
                return true;
            }

            if (MatchRatioString(poundRepresentations, perRepresentations, cubicFootRepresentations, unitTrimmedStr))
            {
                outUnit = GetUnit(UnitTypes.PoundsPerCubicFoot);
                return true;
            }

            if (MatchRatioString(poundRepresentations, perRepresentations, usGallonRepresentations, unitTrimmedStr))
            {
                outUnit = GetUnit(UnitTypes.PoundsPerUSGallon);
                return true;
            }

            if (MatchRatioString(poundRepresentations, perRepresentations, imperialGallonRepresentations, unitTrimmedStr))
            {
                outUnit = GetUnit(UnitTypes.PoundsPerImperialGallon);
                return true;
            }

            outUnit = null;
            return false;
        }

		
		/// <summary>
		/// Formats every length word with every cubed pattern, length word outermost. For example,
		/// "in" gives "cubic in", "in cubed", "in3" and "in³". It is static because it uses only
		/// its arguments.
		/// </summary>
		private static List<string> BuildCubicUnitList(string[] lengthUnits, string[] cubedRepresentations)
		{
		    List<string> reps  = new List<string>();
			foreach (var lenU in lengthUnits)
			{
				foreach (var cubFor in cubedRepresentations)
				{
			        reps.Add(string.Format(cubFor, lenU));
				}
			}
		    return reps;
		}

    }
}
