using Callemex.Applications.SegyDirect.SDK.Template;
using Callemex.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Callemex.Segy.Template
{
    /// <summary>
    /// Determines if the specified field possibly contains coordinate data.
    /// </summary>
    class XYFieldRule : FieldRule
    {
        /// <summary>
        /// One billion is the largest absolute X or Y a plausible coordinate may have.
        /// </summary>
        internal const int _maxXY = 1000000000;

        internal XYFieldRule(bool IsBigEndian) :
            base(IsBigEndian)
        {
            Rev1TraceHeaderFieldPostionVal = Rev1TraceHeaderFieldPostion.XLocation;
            Rev1TraceHeaderDataFormatVal = SegyDataFormat.Integer4Byte;
            HasFieldScalar = true;
            HeaderFieldNameVal = HeaderFieldName.XLocation;
            ScalarFieldNameVal = HeaderFieldName.CoordinateScalar;
            ScalarFieldPosition = Rev1TraceHeaderFieldPostion.CoordinateScalar;
            
            InitXYFieldPositionGuesses();
            LoadCandidateFieldDefinitions();
        }

        /// <summary>
        /// Computes the distance between each pair of consecutive points.
        /// </summary>
        /// <param name="points">coordinates list</param>
        /// <returns>distances between consecutive points</returns>
        internal static double[] ComputeDistances(List<Point2D> points)
        {
            // With no points the array size is -1 and this throws; Analyze returns before this
            // happens for an empty list. A single point gives an empty array.
            var distances = new double[points.Count - 1];
            for (int i = 1; i < points.Count; i++)
            {
                var dx = points[i].X - points[i - 1].X;
                var dy = points[i].Y - points[i - 1].Y;
                distances[i - 1] = Math.Sqrt(dx * dx + dy * dy);
            }
            return distances;
        }

        /// <summary>
        /// Determines if any coordinate is beyond the largest plausible value.
        /// </summary>
        internal static bool AreAnyOfThePointsTooLarge(List<Point2D> points)
        {
            for (int i = 0; i < points.Count(); i++)
            {
                // Either axis beyond the limit fails the whole candidate.
                if (Math.Abs(points[i].X) > _maxXY || Math.Abs(points[i].Y) > _maxXY) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Determines if every point lies at about zero.
        /// </summary>
        internal static bool AreAllOfThePointsAboutZero(List<Point2D> points)
        {
            for (int i = 0; i < points.Count(); i++)
            {
                // The tolerance of 0.0001 applies to each axis on its own.
                if (Math.Abs(points[i].X) > 0.0001 || Math.Abs(points[i].Y) > 0.0001) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Determines if either all the X or all the Y values are about zero.
        /// </summary>
        internal static bool AreEitherAllXOrAllYAboutZero(List<Point2D> points)
        {
            bool allXAboutZero = true;
            bool allYAboutZero = true;
            for (int i = 0; i < points.Count(); i++)
            {
                if (Math.Abs(points[i].X) > 0.0001)
                {
                    allXAboutZero = false;
                    break;
                }
            }
            if (allXAboutZero) { return true; }

            for (int i = 0; i < points.Count(); i++)
            {
                if (Math.Abs(points[i].Y) > 0.0001)
                {
                    allYAboutZero = false;
                    break;
                }
            }
            return allYAboutZero;
        }

        /// <summary>
        /// Determines if all the points are the same within the given tolerance.
        /// </summary>
        internal static bool AreAllOfThePointsTheSame(List<Point2D> points, double tolerance)
        {
            // Compares each point only with the one before it, so a slow drift under the tolerance
            // per step still counts as the same.
            double previousX = 0d;
            double previousY = 0d;
            for (int i = 0; i < points.Count(); i++)
            {
                var x = points[i].X;
                var y = points[i].Y;
                if (i > 0 && (Math.Abs(previousX - x) > tolerance || Math.Abs(previousY - y) > tolerance))
                {
                    return false;
                }
                previousX = x;
                previousY = y;
            }
            return true;
        }

        /// <summary>
        /// Analyzes the points to rate how likely they are coordinates.
        /// </summary>
        /// <param name="points">coordinates list</param>
        /// <returns>rating for the set of coordinates</returns>
        internal static Int32 Analyze(List<Point2D> points)
        {
            // No points is the worst ordinary score, -2, below a zero or too-large set at -1.
            if (!points.Any()) { return -2; }
            if (AreAllOfThePointsAboutZero(points)) { return -1; }
            if (AreAnyOfThePointsTooLarge(points)) { return -1; }

            var distances = ComputeDistances(points);
            // A NaN or infinite distance gives int.MinValue; added to an existing negative score
            // in GetBest, this overflows and wraps around.
            if (SegyMath.ContainsInvalidValues(distances)) { return int.MinValue; }

            // A single point gives empty distances, which count as zero, so it scores as a constant point.
            var maxDistance = distances.DefaultIfEmpty().Max();
            var avgDistance = distances.DefaultIfEmpty().Average();

            var score = 0;
            // 所有点都相同
            if (maxDistance < .01)  // i.e. all the points are the same
            {
                // Small steps can still add up to more than the tolerance over the set, which
                // scores 0 rather than the constant score.
                if (AreAllOfThePointsTheSame(points, .001))
                {
                    var constantScore = 0;
                    if (AreEitherAllXOrAllYAboutZero(points))
                    {
                        return -1;
                    }

                    // both coordinates are away from zero
                    if (Math.Abs(points[0].X) >= 1) { if (Math.Abs(points[0].Y) >= 1) { constantScore++; } }
                    // both coordinates are whole numbers
                    if (points[0].X == Math.Round(points[0].X)) { if (points[0].Y == Math.Round(points[0].Y)) { constantScore++; } }
                    // A constant point away from the axes scores 0 to 2, e.g. (500000, 6000000)
                    // scores 2.
                    return constantScore;
                }
                return 0;
            }
            // Moving points start at 3 and can reach 6 for steady spacing between 10 and 250
            // units; an all-zero axis removes 3.
            score += 3;
            if (SegyMath.StandardDeviation(distances) <= 0.25) { score++; }     // if the standard deviation is nice a small - yay
            if (avgDistance > 10) { score++; }
            if (avgDistance < 250) { score++; }
            if (AreEitherAllXOrAllYAboutZero(points)) { score -= 3; }
            return score;
        }

        /// <summary>
        /// Reads the X and Y coordinates of the analyzed headers, taking Y from the field right after the candidate X field.
        /// </summary>
        /// <param name="headers">trace headers</param>
        /// <param name="xFieldDefinition">candidate X field</param>
        /// <returns>coordinates list</returns>
        internal static List<Point2D> GetPoints(IList<TraceHeader> headers, CompoundField xFieldDefinition)
        {
            var points = new List<Point2D>();
            for (int i = 0; i < Math.Min(AnalyzeHeaderCount, headers.Count); i++)
            {
                var traceHeaderTemplate = headers[i].SegyTemplate.TraceHeaderTemplate;

                var xField = traceHeaderTemplate[HeaderFieldName.XLocation.ToString()];
                // This overwrites the field definitions in each header's own template, so the last
                // candidate tried stays in those templates.
                xField.ByteLocation = xFieldDefinition.ByteLocation;
                xField.DataFormat = xFieldDefinition.DataFormat;
                xField.Scalar = xFieldDefinition.Scalar;
                xField.IsBigEndian = xFieldDefinition.IsBigEndian;

                var yField = traceHeaderTemplate[HeaderFieldName.YLocation.ToString()];
                // Y is read from the bytes right after X, e.g. a 4-byte X at 180 puts Y at 184.
                yField.ByteLocation = xFieldDefinition.ByteLocation + xFieldDefinition.Width;
                yField.DataFormat = xFieldDefinition.DataFormat;
                yField.Scalar = xFieldDefinition.Scalar;
                yField.IsBigEndian = xFieldDefinition.IsBigEndian;

                // The header's XLocation and YLocation are read after the fields are redefined, so
                // they decode using the candidate layout.
                points.Add(new Point2D(headers[i].XLocation, headers[i].YLocation));
            }
            return points;
        }

        /// <summary>
        /// Gets the field with the best rating from the candidate field definitions.
        /// </summary>
        /// <returns>Field with the best rating</returns>
        public override CompoundField GetBest(IList<TraceHeader> headers)
        {
            foreach (var candidate in CandidateFieldDefinitions)
            {
                var points = GetPoints(headers, candidate);
                // Scores add to the earlier values, as in the shotpoint rule.
                FieldScores[candidate] = FieldScores[candidate] + Analyze(points);
            }

            return GetBestScoredField(FieldScores);
        }

        #region Initialization

        /// <summary>
        /// Initialize the context with preferred positions in the trace header for coordinates.
        /// </summary>
        internal void InitXYFieldPositionGuesses()
        {
            // The Rev1 position at 180 is tried first.
            FieldPositionGuessList.Add(new FieldPositionGuessData(180, 0));
            FieldPositionGuessList.Add(new FieldPositionGuessData(80, 0));
            FieldPositionGuessList.Add(new FieldPositionGuessData(72, 0));
        }
        #endregion // Initialization
    }
}
