/*
 * Builds locked-borehole filters as bit tests on load-format flags: two on the well's LoadFormat
 * and two on the borehole's. IsTrue matches a borehole with any of the four bits set, and IsFalse
 * matches the negation of that. Any other operator picks a single test by the label in values[0].
 * Collection building yields "true", and two-category building throws.
 */
using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using GARRALIN.Kingdom.WellQuery.Properties;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class LockedBoreholesExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Each test checks for null before the int cast, then masks one bit. The well pair and the
        /// borehole pair use the same two masks on different fields.
        /// </summary>
        private const string ElevationString = "(b.Well.LoadFormat!=null && ((int)b.Well.LoadFormat & 0x01) != 0)";
        private const string LocationString = "(b.Well.LoadFormat!=null && ((int)b.Well.LoadFormat & 0x02) != 0)";
        private const string SymbolString = "(b.LoadFormat!=null && ((int)b.LoadFormat & 0x01) != 0)";
        private const string OperatorString = "(b.LoadFormat!=null && ((int)b.LoadFormat & 0x02) != 0)";

        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if (@operator.Equals(Operator.IsTrue))
            {
                yield return ConcatAllQueryStrings();
            }
            else if (@operator.Equals(Operator.IsFalse))
            {
                // The "!" applies to the whole parenthesised OR, so this matches boreholes with
                // none of the four bits set.
                yield return "!" + ConcatAllQueryStrings();
            }
            else
            {
                // Requires at least one value.
                yield return GetQueryString(values[0].ToString());
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator,
            List<object[]> valuesList)
        {
            yield return "true";
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotSupportedException();
        }

        private string GetQueryString(string value)
        {
            // An empty, missing or unrecognised label yields "false", so the filter matches
            // nothing. Labels are compared exactly and case-sensitively.
            if (string.IsNullOrEmpty(value))
            {
                return "false";
            }
            if (value.Equals("Elevation"))
            {
                return ElevationString;
            }
            if (value.Equals("Location/Dev Survey"))
            {
                return LocationString;
            }
            if (value.Equals("Symbol"))
            {
                return SymbolString;
            }
            if (value.Equals("Operator"))
            {
                return OperatorString;
            }
            return "false";
        }

        private string ConcatAllQueryStrings()
        {
            return string.Format("({0} || {1} || {2} || {3})", ElevationString, LocationString, SymbolString,
                OperatorString);
        }
    }
}
