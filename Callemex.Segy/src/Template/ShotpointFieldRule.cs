using Callemex.Applications.SegyDirect.SDK.Template;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Callemex.Segy.Template
{
    /// <summary>
    /// Guesses if the fields contains shotpoints.
    /// </summary>
    class ShotpointFieldRule : FieldRule
    {
        /// <summary>
        /// Shotpoints outside plus or minus one million cost one point in Analyze, but do not rule
        /// the candidate out.
        /// </summary>
        internal const double MaxSP = 1000000;
        internal const double MinSP = -1000000;

        internal ShotpointFieldRule(bool IsBigEndian)
            : base(IsBigEndian)
        {
            // Rev1 places the shotpoint at byte 196 as a 4-byte integer, with its scalar at byte
            // 200.
            Rev1TraceHeaderFieldPostionVal = Rev1TraceHeaderFieldPostion.Shotpoint;
            Rev1TraceHeaderDataFormatVal = SegyDataFormat.Integer4Byte;
            HasFieldScalar = true;
            HeaderFieldNameVal = HeaderFieldName.Shotpoint;
            ScalarFieldNameVal = HeaderFieldName.ShotpointScalar;
            ScalarFieldPosition = Rev1TraceHeaderFieldPostion.ShotpointScalar;

            // The position guesses must be added before LoadCandidateFieldDefinitions, which
            // builds the candidates from them.
            InitShotpointFieldPositionGuesses();
            LoadCandidateFieldDefinitions();
        }

        /// <summary>
        /// Both limits are inclusive: exactly one million passes. NaN also passes, because every
        /// comparison with it is false.
        /// </summary>
        internal static bool AreAllValuesWithinValidRange(IList<double> fieldValues)
        {
            for (int i = 0; i < fieldValues.Count; i++)
            {
                if (fieldValues[i] > MaxSP) { return false; }
                if (fieldValues[i] < MinSP) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Analyzes the specified shotpoint list for desireable patterns
        /// </summary>
        /// <param name="fieldValues">shotpoint list</param>
        /// <returns>rating for the set of shotpoints</returns>
        internal static Int32 Analyze(IList<Double> fieldValues)
        {
            // create the list and initialize the number of lines to traces per shotpoint
            var lines = new ShotpointSequence(fieldValues.ToList());
            // ok, we've got nothing going on...
            if (lines.IsZero)
            {
                // All-zero values score 0 and a nonzero constant scores 1, so a constant field
                // beats an empty one but loses to any ordered sequence.
                return 0;
            }
            if (lines.IsConstant)
            {
                return 1;
            }
            Int32 score = 0;
            // a nice penalty if there are some crazy values in there
            if (!AreAllValuesWithinValidRange(fieldValues))
            {
                // Scores range from -1 to 7, e.g. 7 for regularly grouped and sorted values, 3 for
                // sorted values with one trace per shotpoint.
                score--;
            }
            if (lines.IsRegularlyGrouped)
            {
                score += 4;
            }
            if (lines.IsSorted)
            {
                score += 3;
            }
            return score;
        }

        /// <summary>
        /// Gets the field with the best rating from the candidate field definitions.
        /// </summary>
        /// <returns>Field with the best rating</returns>
        public override CompoundField GetBest(IList<TraceHeader> headers)
        {
            foreach (var candidate in CandidateFieldDefinitions)
            {
                var fieldValues = GetFieldValues(headers, candidate);
                // Scores add to those already in FieldScores, so calling this again with more
                // headers builds on earlier results.
                this.FieldScores[candidate] = this.FieldScores[candidate] + Analyze(fieldValues);
            }
            return GetBestScoredField(this.FieldScores);
        }

        #region Initialization

        /// <summary>
        /// Initialize the context with preferred positions in the trace header for shotpoints
        /// </summary>
        internal void InitShotpointFieldPositionGuesses()
        {
            // The second number in each guess is passed to FieldPositionGuessData along with the
            // byte position; the Rev1 position at 196 comes first.
            FieldPositionGuessList.Add(new FieldPositionGuessData(196, 1));
            FieldPositionGuessList.Add(new FieldPositionGuessData(16, 1));
            FieldPositionGuessList.Add(new FieldPositionGuessData(4, 0));
            FieldPositionGuessList.Add(new FieldPositionGuessData(24, 0));
            FieldPositionGuessList.Add(new FieldPositionGuessData(20, 0));
            FieldPositionGuessList.Add(new FieldPositionGuessData(0, 0));
            FieldPositionGuessList.Add(new FieldPositionGuessData(8, 0));
            FieldPositionGuessList.Add(new FieldPositionGuessData(12, 0));
        }
        #endregion // Initialization
    }
}
