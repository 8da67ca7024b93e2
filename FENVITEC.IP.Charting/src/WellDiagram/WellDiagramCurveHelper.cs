/*
 * Reports whether a well diagram references a curve, either as a section's collars curve or as a
 * plot element's curve.
 */
using FENVITEC.IP.API;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Utilities;

namespace FENVITEC.IP.Charting.WellDiagram
{
    public static class WellDiagramCurveHelper
    {
        public static bool IsUsingCurve(IWellDiagram diagram, ICurve curve)
        {
            foreach (ICylindricalSection section in diagram.CylindricalSections)
            {
                // Matching is by curve ID only, and the method returns at the first match.
                if (section.CollarsCurveId == curve.ID)
                {
                    return true;
                }

                foreach (IPlotElement element in section.PlotElements)
                {
                    if (element.CurveId == curve.ID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
