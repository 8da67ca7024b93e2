using FENVITEC.IP.API;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace FENVITEC.IP.Charting.WellDiagram
{
    /// <summary>
    /// Assists in dealing with collar generation for a well diagram.
    /// </summary>
    public static class WellDiagramCollarHelper
    {
        /// <summary>
        /// Regenerates collars for every cylindrical section in the diagram.
        /// </summary>
        public static void CreateCollarsFromCurves(IWell well, IWellDiagram wellDiagram)
        {
            foreach (ICylindricalSection cylindricalSection in wellDiagram.CylindricalSections)
            {
                CreateCollarsFromCurves(well, wellDiagram, cylindricalSection);
            }
        }

        /// <summary>
        /// This method will remove the current collars on the targeted cylindrical section
        /// and wil generate new collars by looking at the curve set on the CylindircalSection.CollarsCurve.
        /// </summary>
        public static void CreateCollarsFromCurves(IWell well, IWellDiagram wellDiagram, ICylindricalSection cylindricalSection)
        {
            // With no well or no matching collar curve the method returns before existing collars
            // are removed, so they stay.
            if (well == null)
            {
                return;
            }

            var curve = well.FindCurveByNumberThenByName(cylindricalSection.CollarsCurveId,
                cylindricalSection.CollarsCurveName, false);
            if (curve == null)
            {
                return;
            }

            //first remove existing collars
            cylindricalSection.WellDiagram.RemoveCollars(cylindricalSection);

            //stage values
            bool isOnACollar = false;
            double collarTopDepth = 0.0;
            double lastCollarFullDepth = 0.0;
            int collarNumber = 1;

            // Sorting is suspended while many collars are added; it is not restored if an
            // exception is thrown before the end.
            wellDiagram.SuspendSorting = true;
            //find collar tops
            foreach (ILogReading reading in curve.LogReadings)
            {
                //check if already on a collar
                if (isOnACollar)
                {
                    //if we are on a collar, check to see if we are now off of it
                    if (!IsACollar(cylindricalSection, reading.Value))
                    {
                        // A collar spans from the first matching reading to the last matching one,
                        // not to the first non-matching depth.
                        isOnACollar = false;
                        CreateCollar(cylindricalSection, collarNumber, collarTopDepth, lastCollarFullDepth);
                        collarNumber++;
                    }
                    else
                        //remember last depth that we were a collar
                        lastCollarFullDepth = reading.Depth;
                }
                //still not on a collar, check for new collar
                else if (IsACollar(cylindricalSection, reading.Value))
                {
                    isOnACollar = true;
                    collarTopDepth = reading.Depth;
                    lastCollarFullDepth = reading.Depth;
                }
            }

            // A collar still open at the last reading is closed here so it is not dropped.
            if (isOnACollar)
                CreateCollar(cylindricalSection, collarNumber, collarTopDepth, lastCollarFullDepth);

            wellDiagram.SuspendSorting = false;
        }

        private static bool IsACollar(ICylindricalSection cylindricalSection, double value)
        {
            // -999.0 is passed as the value the discriminator helper compares against alongside
            // the section's own settings.
            return DiscriminatorEqualityHelper.IsMatch(value, -999.0,
                cylindricalSection.CollarsDiscriminatorEquality, cylindricalSection.CollarsDiscriminator);
        }

        private static void CreateCollar(ICylindricalSection targetCylindricalSection, int collarNumber, double collarTop, double collarBottom)
        {
            if (targetCylindricalSection.WellDiagram == null)
            {
                return;
            }

            // Example title: dimensions text followed by " Collar 3" for the third run found.
            string title = targetCylindricalSection.DisplayDimensions + " Collar " + collarNumber;

            targetCylindricalSection.WellDiagram.AddCollar(targetCylindricalSection, title, collarTop, collarBottom);
        }
    }
}
