namespace Callemex.Applications.SegyDirect.SDK.Template
{
    using System.Collections.Generic;
    using System.Linq;
    using Callemex.Segy;

    /// <summary>
    /// Guesses where a trace header field is: every guessed byte location is tried in every data
    /// format (the Rev1 format first), with and without its scalar, and each candidate is scored
    /// on the values it gives for the first headers of a file. The best score wins; on a tie the
    /// candidate tried first, so the Rev1 layout.
    /// </summary>
    public abstract class FieldRule
    {
        /// <summary>
        /// The number of headers a rule looks at.
        /// </summary>
        internal const int AnalyzeHeaderCount = 200;

        private static readonly SegyDataFormat[] _formats =
        {
            SegyDataFormat.Integer4Byte, SegyDataFormat.Integer2Byte, SegyDataFormat.IbmFloat, SegyDataFormat.IeeeFloat
        };

        protected FieldRule(bool isBigEndian)
        {
            IsBigEndian = isBigEndian;
            FieldPositionGuessList = new List<FieldPositionGuessData>();
            CandidateFieldDefinitions = new List<CompoundField>();
            FieldScores = new Dictionary<CompoundField, int>();
        }

        internal bool IsBigEndian { get; private set; }

        internal int Rev1TraceHeaderFieldPostionVal { get; set; }

        internal SegyDataFormat Rev1TraceHeaderDataFormatVal { get; set; }

        internal bool HasFieldScalar { get; set; }

        internal HeaderFieldName HeaderFieldNameVal { get; set; }

        internal HeaderFieldName ScalarFieldNameVal { get; set; }

        internal int ScalarFieldPosition { get; set; }

        internal List<FieldPositionGuessData> FieldPositionGuessList { get; private set; }

        internal List<CompoundField> CandidateFieldDefinitions { get; private set; }

        internal Dictionary<CompoundField, int> FieldScores { get; private set; }

        public abstract CompoundField GetBest(IList<TraceHeader> headers);

        internal void LoadCandidateFieldDefinitions()
        {
            var formats = new[] { Rev1TraceHeaderDataFormatVal }.Concat(_formats.Where(f => f != Rev1TraceHeaderDataFormatVal)).ToList();
            var scalars = HasFieldScalar ? new[] { ScalarFieldPosition, -1 } : new[] { -1 };
            foreach (var guess in FieldPositionGuessList)
            {
                foreach (var format in formats)
                {
                    foreach (var scalar in scalars)
                    {
                        var candidate = new CompoundField(HeaderFieldNameVal, guess.ByteLocation, format, IsBigEndian, scalar);
                        CandidateFieldDefinitions.Add(candidate);
                        FieldScores[candidate] = guess.InitialScore;
                    }
                }
            }
        }

        internal static List<double> GetFieldValues(IList<TraceHeader> headers, CompoundField candidate)
        {
            return headers.Take(AnalyzeHeaderCount).Select(h => candidate.Read(h.Bytes)).ToList();
        }

        internal CompoundField GetBestScoredField(Dictionary<CompoundField, int> fieldScores)
        {
            CompoundField best = null;
            foreach (var candidate in CandidateFieldDefinitions)
            {
                if (best == null || fieldScores[candidate] > fieldScores[best])
                {
                    best = candidate;
                }
            }

            return best;
        }
    }
}
