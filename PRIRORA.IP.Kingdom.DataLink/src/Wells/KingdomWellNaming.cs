using System;
using System.Linq;
using Callemex;
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink.Wells
{
    public static class KingdomWellNaming
    {
        /// <summary>
        /// Build a well name for the provided borehole
        /// </summary>
        /// <param name="borehole">Borehole to build name from</param>
        /// <returns>Well name</returns>
        public static string BuildWellName(Borehole borehole)
        {
            var wellNumber = CleanText(borehole.Well.WellNumber);
            var boreholeNumber = CleanText(borehole.BoreholeNumber);
            // The borehole number is added only when the well has more than one borehole, e.g.
            // "Alpha : 7 : B2"; with one borehole, "Alpha : 7".
            if (borehole.Well.Boreholes.Count > 1)
                return string.IsNullOrWhiteSpace(wellNumber) ? string.Format("{0} : {1}", borehole.Well.Name, boreholeNumber) : string.Format("{0} : {1} : {2}", borehole.Well.Name, wellNumber, boreholeNumber);
            return string.IsNullOrWhiteSpace(wellNumber) ? borehole.Well.Name : string.Format("{0} : {1}", borehole.Well.Name, wellNumber);
        }

        /// <summary>
        /// Build a well name with a UWI for the given borehole. Example:
        /// Some Borehole Name : UWI
        /// </summary>
        /// <param name="borehole">Borehole to build name from</param>
        /// <returns>Well name</returns>
        public static string BuildWellNameWithUwi(Borehole borehole)
        {
            return string.Format("{0} : {1}", BuildWellName(borehole), borehole.Uwi);
        }

        public static string CleanText(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            // Embedded NUL characters are removed; null and empty input are returned unchanged.
            return text.Replace("\0", "");
        }
    }
}
