/*
 * Splits tubes into strings of tubes joined end to end. GetTubeStrings sorts the tubes by top
 * depth and starts each string at the shallowest unused tube. AddLinkedTubes then moves matching
 * tubes out of the shared remaining list, so each tube lands in exactly one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PRIRORA.Common.WellDiagrams.Data.Completion;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data
{
    public class TubeStringGenerator
    {
        #region Private fields
        private const double depthTolerance = 0.0001;
        private IEnumerable<ITube> _tubes;
        #endregion

        #region Constructors
        public TubeStringGenerator(IEnumerable<ITube> tubes)
        {
            _tubes = tubes;
        }
        #endregion

        #region Remote methods
        public IEnumerable<ITubeString> GetTubeStrings()
        {
            // This is a copy, so removing matched tubes leaves the input sequence untouched.
            var orderedTubes = new List<ITube>(_tubes.OrderBy(tube => tube.TopDepth));
            var returnList = new List<TubeString>();

            while (orderedTubes.Any())
            {
                var linkedTubes = new List<ITube> {orderedTubes[0]};
                orderedTubes.RemoveAt(0);
                AddLinkedTubes(linkedTubes, orderedTubes);
                returnList.Add(new TubeString(linkedTubes));
            }

            return returnList;
        }
        #endregion

        #region Private methods
        private void AddLinkedTubes(List<ITube> linkedTubes, List<ITube> orderedTubes)
        {
            // A tube links when its top is within 0.0001 of the chain's current bottom: a bottom
            // at 100.0 takes a top at 100.00005 but not one at 100.001. Among several matches, the
            // first in depth order wins.
            var linkedTube = orderedTubes.FirstOrDefault(tube =>
                Math.Abs(tube.TopDepth - linkedTubes.Last().BottomDepth) <= depthTolerance);
            if (linkedTube != null)
            {
                orderedTubes.Remove(linkedTube);
                linkedTubes.Add(linkedTube);
                AddLinkedTubes(linkedTubes, orderedTubes);
            }
        }
        #endregion
    }
}
