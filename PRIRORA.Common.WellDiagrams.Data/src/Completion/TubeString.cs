/*
 * Groups tubes into one string and reports the largest outside diameter among them.
 */
using System.Collections.Generic;
using System.Linq;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Completion
{
    public class TubeString : ITubeString
    {
        #region Properties

        public IEnumerable<ITube> Tubes { get; private set; }
        public double MaxOutsideDiameter
        {
            // Enumerable.Max throws on an empty sequence, so an empty string reports 0 instead.
            get { return !this.Tubes.Any() ? 0 : this.Tubes.Max(tube => tube.OutsideDiameter); }
        }

        #endregion

        #region Ctor(s)

        public TubeString(ITube tube)
        {
            this.Tubes = new List<ITube> { tube };
        }

        public TubeString(IEnumerable<ITube> tubes)
        {
            // Copies into a new list, so later changes to the caller's sequence do not affect this
            // string. A null argument throws.
            this.Tubes = new List<ITube>(tubes);
        }

        #endregion
    }
}
