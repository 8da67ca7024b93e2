using System;
using System.Collections.Generic;
using System.Linq;
using PRIRORA.Common.WellDiagrams.Data.Completion;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data
{
    public class TubePositioning
    {
        #region Remote calls
        /// <summary>
        /// Each tube becomes its own string, so two or three tubes are spread out and any other
        /// count stays centred.
        /// </summary>
        public static IEnumerable<ITubePostioningOffset> PositionTubes(double? maxDiameter, IEnumerable<ITube> tubes)
        {
            return PositionTubeStrings(maxDiameter, tubes.Select(tube => new TubeString(tube)));
        }
        public static IEnumerable<ITubePostioningOffset> PositionTubeStrings(double? maxDiameter, IEnumerable<ITubeString> tubeStrings)
        {
            var numberOfStrings = tubeStrings.Count();
            // With one string, or more than three, every tube stays at the centre with offset 0,0.
            if (numberOfStrings < 2 || numberOfStrings > 3)
                return tubeStrings.SelectMany(ts => ts.Tubes).Select(t => new TubePositioningOffset(t, 0, 0));

            var sumStringDiameters = tubeStrings.Sum(tube => tube.MaxOutsideDiameter);

            // A triangle is only used for three strings whose summed widths exceed a known maximum
            // diameter; without a maximum they always go in a line.
            if (numberOfStrings >= 3 && maxDiameter.HasValue && sumStringDiameters > maxDiameter.Value)
                return PositionTubesInTriangle(maxDiameter, tubeStrings);
            return PositionTubesInLine(maxDiameter, tubeStrings);
        }

        private static IEnumerable<ITubePostioningOffset> PositionTubesInLine(double? maxDiameter, IEnumerable<ITubeString> tubeStrings)
        {
            var returnList = new List<ITubePostioningOffset>();

            var numStrings = tubeStrings.Count();
            var stringDiameterSum = tubeStrings.Sum(tube => tube.MaxOutsideDiameter);

            // The default gap is a quarter of the first string's width, for example a first string
            // of 4 gives a gap of 1.
            var gap = tubeStrings.ElementAt(0).MaxOutsideDiameter / 4;
            // the total distance that has to be covered by the positioning
            // this is the summed diameters of all strings, plus a gap between each string and one more gap at the start of the line
            var distance = stringDiameterSum + (gap * (numStrings + 1));
            // check if the distance is larger than the max positioning which is available, and if in that case reduce the distance to make the strings fit on the available space
            if (maxDiameter.HasValue && distance > maxDiameter.Value)
            {
                // Shrinks the gaps so the line exactly fills maxDiameter; when the strings alone
                // are wider than it, the gap goes negative and the strings overlap.
                gap = (maxDiameter.Value - stringDiameterSum) / (numStrings + 1);
                distance = stringDiameterSum + (gap * (numStrings + 1));
            }

            // setup a starting distance, starting left 
            var location = -distance / 2;
            var runningLocation = location;
            // position the tubestrings in order of definition
            foreach (var tubeString in tubeStrings)
            {
                runningLocation += gap;
                foreach (var tube in tubeString.Tubes)
                    // set the offset for each tube to track the runninglocation as the x, based on the diameter of the tubestring, and to 0 for y
                    returnList.Add(new TubePositioningOffset(tube, runningLocation + tubeString.MaxOutsideDiameter / 2, 0));
                runningLocation += tubeString.MaxOutsideDiameter;
            }

            return returnList;
        }

        private static IEnumerable<ITubePostioningOffset> PositionTubesInTriangle(double? maxDiameter, IEnumerable<ITubeString> tubeStrings)
        {
            var numStrings = tubeStrings.Count();
            // Only reached with exactly three strings from PositionTubeStrings; this guard keeps
            // direct calls from indexing past the end.
            if (numStrings != 3)
                return tubeStrings.SelectMany(tubeString => tubeString.Tubes).Select(t => new TubePositioningOffset(t, 0, 0));

            // we need to position mulitple strings in a triangle around the center of the trajectory, so first we determine the 
            // radius of the inscribed circle
            if (!maxDiameter.HasValue)
                maxDiameter = tubeStrings.Sum(tubeString => tubeString.MaxOutsideDiameter);

            // We use only half the available width to prevent strings going outside of the drawing area
            var availableWidthForTriangle = maxDiameter.Value / 2;

            var returnList = new List<ITubePostioningOffset>();
            // with the 3 strings, resulting in a triangle where all sides fit nice & tight together
            // first we draw the inscribed circle inside this triangle around the trajectory, where we make this as 
            // large as possible for the diameter to fit inside
            // after we place the circle in place, the tangent points for the circle define the triangle
            // we place the string at the tangent points for the radius, pointing to the center of the circle
            // for each string we recalculate the radius of the circle since the diameter of the strings differ

            double xOffset;
            double yOffset;

            // Case 1: the first string is placed straight up, centerpoint offset 0,r
            var firstString = tubeStrings.ElementAt(0);
            // Each string's centre sits at half the available width minus its own radius from the
            // middle, so wider strings move inward and the outer edges line up.
            var radius = availableWidthForTriangle - firstString.MaxOutsideDiameter / 2;
            foreach (var tube in firstString.Tubes)
                returnList.Add(new TubePositioningOffset(tube, 0, radius));

            // Case 2: the second string, placed angle 60 degrees, centerpoint offset -r * sin60, -r*cos60
            var secondString = tubeStrings.ElementAt(1);
            // The centre lies 240 degrees round from straight up, below and to the left; sin 60
            // and sin 30 split the radius into x and y, for example radius 2 gives -1.732, -1.
            radius = availableWidthForTriangle - secondString.MaxOutsideDiameter / 2;
            // use 60 degrees, in radians
            xOffset = radius * Math.Sin(Math.PI / 3);
            // use 30 degrees, in radians
            yOffset = radius * Math.Sin(Math.PI / 6);
            foreach (var tube in secondString.Tubes)
                returnList.Add(new TubePositioningOffset(tube, -xOffset, -yOffset));

            // Case 3: the third string, placed angle 60 degrees, centerpoint offset r * sin60, -r*cos60 in mirror left image
            var thirdString = tubeStrings.ElementAt(2);
            // Mirror of the second string, below and to the right.
            radius = availableWidthForTriangle - thirdString.MaxOutsideDiameter / 2;
            // use 60 degrees, in radians
            xOffset = radius * Math.Sin(Math.PI / 3);
            // use 30 degrees, in radians
            yOffset = radius * Math.Sin(Math.PI / 6);
            foreach (var tube in thirdString.Tubes)
                returnList.Add(new TubePositioningOffset(tube, xOffset, -yOffset));

            return returnList;
        }
        #endregion Private methods
    }
}
