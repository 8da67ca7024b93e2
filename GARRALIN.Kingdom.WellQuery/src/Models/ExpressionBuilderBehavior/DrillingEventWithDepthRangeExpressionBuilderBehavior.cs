/*
 * Builds filters over a collection of depth-ranged drilling events, where either the start or the
 * end depth may be missing. The boolean operators test whether any event exists. IsNullOrEmpty
 * matches events missing both depths. A single-bound operator matches when either known end meets
 * the bound. IsInRange matches overlapping events, or events whose single known depth falls inside
 * the range. Any other operator yields nothing, and the all-values path always yields "true".
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class DrillingEventWithDepthRangeExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if (@operator.Equals(Operator.IsTrue) || @operator.Equals(Operator.BoolContainsData))
            {
                yield return category.Operand + ".Any()";
            }
            else if (@operator.Equals(Operator.IsFalse) || @operator.Equals(Operator.BoolNotContainsData))
            {
                yield return $"!({category.Operand}.Any())";
            }
            else if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                yield return category.Operand + ".Any(x => x.StartDepth == null && x.EndDepth == null)";
            }
            else if (@operator.Equals(Operator.IsGreaterOrEqualTo))
            {
                // A missing or unreadable bound yields "false" so the filter matches nothing instead
                // of producing invalid text.
                var boundText = FormatBound(values[0]);
                if (boundText == null)
                {
                    yield return "false";
                }
                else
                {
                    // Either end is enough. For example, with bound 1500 an event from 1200 to
                    // 1600 matches through its EndDepth.
                    yield return $"{category.Operand}.Any(x => (x.StartDepth != null && x.StartDepth >= {boundText}) || (x.EndDepth != null && x.EndDepth >= {boundText}))";
                }
            }
            else if (@operator.Equals(Operator.IsLessThanOrEqualTo))
            {
                var boundText = FormatBound(values[0]);
                if (boundText == null)
                {
                    yield return "false";
                }
                else
                {
                    yield return $"{category.Operand}.Any(x => (x.StartDepth != null && x.StartDepth <= {boundText}) || (x.EndDepth != null && x.EndDepth <= {boundText}))";
                }
            }
            else if (@operator.Equals(Operator.IsInRange))
            {
                // Empty values match nothing. Otherwise two non-null values are required, because
                // index 1 is read.
                if (!values.Any())
                {
                    yield return "false";
                }
                else
                {
                    var start = 0.0;
                    var end = 0.0;
                    // A failed parse leaves 0. For example, "abc" and 100 give a range from 0 to
                    // 100.
                    double.TryParse(values[0].ToString(), out start);
                    double.TryParse(values[1].ToString(), out end);

                    // The bounds are accepted in either order.
                    var max = Math.Max(start, end);
                    var min = Math.Min(start, end);

                    // The invariant culture keeps the decimal point. A fully bounded event matches
                    // when start <= max and end >= min. With the range 100 to 200, an event from
                    // 150 to 300 matches, but one with only a start of 250 does not.
                    yield return String.Format(CultureInfo.InvariantCulture, "{0}.Any(x => (x.StartDepth != null && x.EndDepth != null && x.StartDepth <= {1} && x.EndDepth >= {2})" +
                    " || (x.StartDepth != null && x.EndDepth == null && x.StartDepth >= {3} && x.StartDepth <= {4})" +
                    " || (x.StartDepth == null && x.EndDepth != null && x.EndDepth >= {5} && x.EndDepth <= {6}))",
                        category.Operand,
                        max,
                        min,
                        min,
                        max,
                        min,
                        max);
                }
            }


        }

        /// <summary>
        /// The bound as typed in the user's culture, written with a decimal point; null when it is
        /// missing or not a finite number.
        /// </summary>
        private static string FormatBound(object value)
        {
            double bound;
            // NaN and infinity symbols can parse successfully but would not form a numeric
            // literal, so they are rejected too.
            if (value == null || !double.TryParse(value.ToString(), out bound) || double.IsNaN(bound) || double.IsInfinity(bound))
            {
                return null;
            }
            // "R" writes a text that parses back to the same double.
            return bound.ToString("R", CultureInfo.InvariantCulture);
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList )
        {
            // "true" places no restriction, whatever values are listed.
            yield return "true";
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
