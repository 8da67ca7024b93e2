/*
 * Finds well curves whose names are a prefix followed by a numeric index and attaches them to tool
 * sources. Each candidate name joins the prefix, a divider (none, space, underscore or hyphen) and
 * the index padded to one, two or three digits, tried in that order; a '*' in the prefix is also
 * replaced by the index. FindFirstCurve sets the starting index, and callers then step through
 * consecutive indices to map curves to buttons, rotational bins or a plain list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.API;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class CurveSourceHelper
    {
        /// <summary>
        /// Tried in this order, so a name with no divider is matched before spaced, underscored or
        /// hyphenated forms.
        /// </summary>
        private readonly string[] curveIndexDividers = new string[4] { "", " ", "_", "-" };
        /// <summary>
        /// Example for prefix "RB", divider "_" and index 3: "RB_3", "RB_03", then "RB_003".
        /// </summary>
        private readonly string[] curveIndexMasks = new string[3] { "{0}{1}{2:0}", "{0}{1}{2:00}", "{0}{1}{2:000}" };

        /// <summary>
        /// Only indices 0 and 1 are tried when looking for where the numbering starts.
        /// </summary>
        private const int minimumCurveIndex = 0;
        private const int maximumCurveIndex = 1;

        /// <summary>
        /// Buttons get consecutive indices in row order from the first index found; a button whose
        /// index has no single-column curve gets an empty source.
        /// </summary>
        public void SetButtonRowSourceNonArrayCurve(IWell well, ButtonRow row)
        {
            int startIndex;
            FindFirstCurve(well, row.Source.Name, out startIndex);

            foreach (Button button in row.Buttons)
            {
                UpdateButtonSourceNonArrayCurve(well, button, row.Source.Name, startIndex);
                startIndex++;

            }
        }

        private void UpdateButtonSourceNonArrayCurve(IWell well, Button button, string baseCurveName, int index)
        {
            var newCurve = FindCurve(well, baseCurveName, index); 
            // An unchanged curve leaves the existing CurveDefinition and SourceIndex as they are.
            if (button.Source.Curve == newCurve)
            {
                return;
            }

            // Only a single-column curve is attached; a missing or array curve still resets the
            // source, leaving it without a curve.
            if (newCurve != null && newCurve.XDimension == 1)
            {
                button.Source = new CurveDefinition();
                button.Source.Curve = newCurve;
                button.SourceIndex = 1;
            }
            else
            {
                button.Source = new CurveDefinition();
                button.SourceIndex = 1;
            }
        }

        public void SetRotationalToolSourceNonArrayCurve(IWell well, RotationalTool tool)
        {
            // A source with no name leaves the tool's sample curves unchanged.
            if (tool.Source.Name == null) return;
            var curves = new Dictionary<int, ICurve>();

            var fromIndex = 0;
            int startIndex;
            // Bin n maps to the curve at startIndex + n; missing curves are stored as null
            // entries, so the map always holds Bins entries.
            var curve = FindFirstCurve(well, tool.Source.Name, out startIndex);
            var lastIndex = startIndex + tool.Bins - 1;
            while (startIndex <= lastIndex)
            {
                curves.Add(fromIndex, curve);
                startIndex++;
                fromIndex++;
                curve = FindCurve(well, tool.Source.Name, startIndex);
            }
            tool.SetSampleCurves(curves);

        }



        /// <summary>
        /// Counts only curves actually found, so the result can be below expectedCurves.
        /// </summary>
        public int CountCurves(IWell well, string namePrefix, int expectedCurves)
        {
            return GetCurves(well, namePrefix, expectedCurves).Count;
        }

        public List<ICurve> GetCurves(IWell well, string namePrefix, int expectedCurves, bool enforceSetName = true,
            bool isCasedHole = false)
        {
            var curves = new List<ICurve>();

            int startIndex;
            // Only the start index is used; the curve returned here is found again by the first
            // pass of the loop.
            var curve = FindFirstCurve(well, namePrefix, out startIndex, enforceSetName);
            var lastIndex = startIndex + expectedCurves - 1;
            while (startIndex <= lastIndex)
            {
                // The cased-hole lookup also tries index values padded with one or two leading
                // zeros in '*' names.
                if (isCasedHole)
                {
                    curve = FindCurveForCasedHole(well, namePrefix, startIndex, enforceSetName); 
                }
                else
                {
                    curve = FindCurve(well, namePrefix, startIndex, enforceSetName);
                }
                startIndex++;
                // Missing indices are skipped rather than stored as null, so list positions do not
                // follow curve indices once a gap occurs.
                if (curve != null)
                {
                    curves.Add(curve);
                }
            }

            return curves;
        }
        
        public ICurve FindFirstCurve(IWell well, string namePrefix, out int firstIndex, bool enforceSetName = true)
        {
            ICurve curve = null;
            var index = minimumCurveIndex;
            // Example: no curve at index 0 but one at index 1 gives firstIndex 1; if neither
            // exists the loop ends at 2, firstIndex is 1 and null is returned.
            while (curve == null && index <= maximumCurveIndex)
            {
                curve = FindCurve(well, namePrefix, index, enforceSetName);
                index++;
            }
            firstIndex = index - 1;
            return curve;
        }

        private ICurve FindCurve(IWell well, string namePrefix, int index, bool enforceSetName = true)
        {
            ICurve result;
            foreach (var divider in curveIndexDividers)
            {
                result = FindCurve(well, namePrefix, divider, index, enforceSetName);
                if (result != null) return result;
            }
            // The wildcard form is tried only after every divider and padding form has failed, and
            // uses the one-argument well lookup.
            if (namePrefix != null && namePrefix.Contains("*"))
            {
                var curveName = namePrefix.Replace("*", Convert.ToString(index));
                var curve = well.FindCurve(curveName);
                if (curve != null) return curve;
            }

            return null;
        }
        //for cased hole logs, it is possible to find the curve with up to two leading zeros on the index

        private ICurve FindCurveForCasedHole(IWell well, string namePrefix, int index, bool enforceSetName = true)
        {
            ICurve result;
            foreach (var divider in curveIndexDividers)
            {
                result = FindCurve(well, namePrefix, divider, index, enforceSetName);
                if (result != null) return result;
            }
            if (namePrefix.Contains("*"))
            {
                var curveName = namePrefix.Replace("*", Convert.ToString(index));
                var curve = well.FindCurve(curveName);
                //look for leading zero curves on it.

                if (curve == null)
                {
                    // Example: prefix "C*" and index 5 tries "C5", then "C05", then "C005".
                    for (var preceedingZeroCount = 1; preceedingZeroCount <= 2 && curve == null; preceedingZeroCount++)
                    {
                        var zeroString = "";
                        switch (preceedingZeroCount)
                        {
                            case 1:
                                zeroString = "0";
                                break;
                            case 2:
                                zeroString = "00";
                                break;
                        }

                        curveName = namePrefix.Replace("*",  zeroString + Convert.ToString(index));
                        curve = well.FindCurve(curveName);
                    }
                    return curve;
                }
                return curve;
            }

            return null;
        }

        private ICurve FindCurve(IWell well, string namePrefix, string divider, int index, bool enforceSetName = true)
        {
            foreach (var indexMask in curveIndexMasks)
            {
                var result = FindCurve(well, namePrefix, divider, indexMask, index, enforceSetName);
                if (result != null) return result;
            }
            return null;
        }

        private ICurve FindCurve(IWell well, string namePrefix, string divider, string indexMask, int index, bool enforceSetName = true)
        {
            // The mask places the prefix, the divider and the formatted index in that order.
            var curveName = string.Format(indexMask, namePrefix, divider, index);
            return well.FindCurve(curveName, enforceSetName);
        }

    }
}
