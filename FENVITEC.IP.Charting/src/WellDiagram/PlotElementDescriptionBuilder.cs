/*
 * Builds a one-line text label for a plot element on a well diagram. For a cylindrical section it
 * joins the section type, outside diameter, mass per length and, when a matching curve exists,
 * that curve's full name. Any other element gets its section type followed by its curve name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.UI.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Extensions;
using PRIRORA.Common.WellDiagrams.Utilities;

namespace FENVITEC.IP.Charting.WellDiagram
{
    public class PlotElementDescriptionBuilder
    {
        public static string GetPlotElementDescription(IWell well, IPlotElement element)
        {
            var cylindricalSection = element.ReferenceItem as ICylindricalSection;
            if (cylindricalSection != null)
            {
                var descriptions = new List<string>();
                descriptions.Add(cylindricalSection.SectionType.ToString());
                descriptions.Add(String.Format("{0}{1}", cylindricalSection.OutsideDiameter, cylindricalSection.WellDiagram.SizeUnitSymbol));
                descriptions.Add(String.Format("{0}{1}", cylindricalSection.MassPerUnitLength, cylindricalSection.MassUnitSymbol));
                // A null, empty or whitespace-only curve name skips the lookup, so the label keeps
                // just its three section parts.
                if (element.CurveName != null && element.CurveName.Trim() != string.Empty)
                {
                    var curve = well.FindCurveByNumberThenByName(element.CurveId, element.CurveName, false);
                    if (curve != null)
                    {
                        descriptions.Add(curve.FullName);
                    }
                }
                // Parts are joined with ", ", giving three entries, or four when the curve was
                // found.
                return String.Join(", ", descriptions.ToArray());
            }
            else
            {
                // A null curve name adds nothing after the trailing space.
                return Convert.ToString(element.Section.SectionType) + " " + element.CurveName;
            }
        }
    }
}
