/*
 * Supplies fixed text lists for picking a lithology or a property description. Each read builds a
 * fresh list.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes.Fields
{
    public class CommonFieldHelper
    {
        /// <summary>
        /// Each read returns a new list, so callers may edit it without affecting anyone else.
        /// </summary>
        public static List<string> Lithologies
        {
            get
            {
                List<string> descriptions = new List<string>();

                descriptions.Add("Shale");
                descriptions.Add("Mudstone");
                descriptions.Add("Sandstone");
                descriptions.Add("Heterolithic");
                descriptions.Add("Carbonate");
                descriptions.Add("Limestone");
                descriptions.Add("Dolomite");

                // After sorting, the order runs from Carbonate to Shale.
                descriptions.Sort();
                return descriptions;
            }
        }
        /// <summary>
        /// This list is not sorted. The entries come as High/Low pairs, each pair preceded by a "-"
        /// entry, so "-" appears four times.
        /// </summary>
        public static List<string> Descriptions
        {
            get
            {
                List<string> descriptions = new List<string>();

                descriptions.Add("-");
                descriptions.Add("High Amplitude");
                descriptions.Add("Low Amplitude");
                descriptions.Add("-");
                descriptions.Add("High Density");
                descriptions.Add("Low Density");
                descriptions.Add("-");
                descriptions.Add("High Gamma Ray");
                descriptions.Add("Low Gamma Ray");
                descriptions.Add("-");
                descriptions.Add("High Resistive");
                descriptions.Add("Low Resistive");

                return descriptions;
            }
        }
    }
}
