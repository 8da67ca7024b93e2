/*
 * Static sizing helpers that find extreme diameters, count tube strings and turn a boundary width
 * into a scale in pixels per diameter unit. GetProportionalScale picks between a wide mode, which
 * fits the widest outside diameter to the width, and a narrow mode, which fits half of it plus,
 * for more than one tube, half of the last section's size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace FENVITEC.IP.Charting.WellDiagram
{
    internal static class WellDiagramHorizontalSizesHelper
    {
        internal static double GetWidestOutsideDiameter(IEnumerable<IDiameteredCompletionItem> sections)
        {
            // Starting at zero means an empty sequence, or one with no positive diameter, yields
            // 0.
            var widestOD = 0d;
            foreach (var section in sections)
            {
                if (section.OutsideDiameter > widestOD)
                {
                    widestOD = section.OutsideDiameter;
                }
            }
            return widestOD;
        }
        
        internal static double GetWidestPipeOutsideDiameter(IEnumerable<IPipe> pipes)
        {
            return GetWidestOutsideDiameter(pipes);
        }

        internal static double GetNarrowestPipeInsideDiameter(IEnumerable<IPipe> pipes)
        {
            // The first pipe seeds the minimum; with no pipes the result is 0.
            var pipeFound = false;
            var narrowestID = 0.0;
            foreach (var pipe in pipes)
            {
                if (!pipeFound || pipe.InsideDiameter < narrowestID)
                {
                    pipeFound = true;
                    narrowestID = pipe.InsideDiameter;
                }
            }
            return narrowestID;
        }

        /// <summary>
        /// A tube starts a new string when its top does not exactly equal the previous tube's
        /// bottom, e.g. tubes 0 to 100, 100 to 200 and 50 to 150 give 2.
        /// </summary>
        public static int GetStringCountFromTubes(IList<ITube> tubesToRender)
        {
            var stringCounter = 0;
            double itemTopDepth = -1;
            foreach (var tube in tubesToRender)
            {
                if (tube.TopDepth != itemTopDepth)
                {
                    stringCounter++;
                }
                itemTopDepth = tube.BottomDepth;
            }
            return stringCounter;
        }

        internal static double GetProportionalScale(Rectangle boundaries, List<IDiameteredCompletionItem> sections, int tubeCount, HorizontalDisplayMode horizontalDisplay)
        {
            if (sections.Count == 0)
            {
                return 1;
            }
            if (horizontalDisplay != HorizontalDisplayMode.Narrow)
            {
                return GetProportionalScaleWideMode(boundaries.Width, sections);
            }

            return GetProportionalScaleNarrowMode(boundaries.Width, sections, tubeCount);
        }

        /// <summary>
        /// Expects at least one section, sorted widest first. E.g. widest OD 20, a cylindrical last
        /// section with ID 4 and tubeCount 2 give 10 + 2 = 12; a drilled last section adds half its
        /// OD instead.
        /// </summary>
        internal static double GetNarrowModeWidth(List<IDiameteredCompletionItem> orderedSections, int tubeCount)
        {
            var maximumSection = orderedSections[0];
            var lastSection = orderedSections[orderedSections.Count - 1];
            var width = maximumSection.OutsideDiameter / 2.0;
            if (tubeCount > 1)
            {
                var drilledSection = lastSection as IDrilledSection;
                if (drilledSection != null)
                {
                    width += drilledSection.OutsideDiameter / 2.0;
                }
                var cylinder = lastSection as ICylindricalSection;
                if (cylinder != null)
                {
                    width += cylinder.InsideDiameter / 2.0;
                }
            }
            return width;
        }

        private static double GetProportionalScaleNarrowMode(int boundaryWidth, List<IDiameteredCompletionItem> sections, int tubeCount)
        {
            if (sections.Count == 0)
            {
                return 1;
            }
            // Sorts the caller's list in place, widest outside diameter first, which
            // GetNarrowModeWidth relies on.
            sections.Sort((p1, p2) => p2.OutsideDiameter.CompareTo(p1.OutsideDiameter));
            var width = GetNarrowModeWidth(sections, tubeCount);

            // E.g. a 300-pixel boundary over a width of 12 gives a scale of 25.
            return boundaryWidth/width;
        }

        private static double GetProportionalScaleWideMode(int boundaryWidth, IEnumerable<IDiameteredCompletionItem> sections)
        {
            var maximumWidth = GetWidestOutsideDiameter(sections);

            return boundaryWidth/maximumWidth;
        }
    }
}
