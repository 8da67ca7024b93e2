/*
 * Turns a date filter on category.Operand into a single predicate string, choosing its form from
 * @operator. Null checks, in-range searches and equal-to searches go to ExpressionHelper, with
 * equal-to passed as a range from values[0] to values[0]. Greater-or-equal and less-or-equal are
 * assembled here. BuildTwoCategoryExpressionString then splices one merged subcategory condition
 * into each parent expression by trimming the parent's closing parentheses.
 */
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class FormationTopLastModifiedDateExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator,
            params object[] values)
        {
            if (Equals(@operator, Operator.IsNullOrEmpty))
            {
                return new List<string> {ExpressionHelper.GetExpressionStringFOrNullDate(category)};
            }

            if (Equals(@operator, Operator.IsInRange))
            {
                return new List<string> {ExpressionHelper.GetExpressionStringForInRangeDate(category.Operand, values)};
            }

            if (Equals(@operator, Operator.ValueIsEqualTo))
            {
                return new List<string>
                {
                    ExpressionHelper.GetExpressionStringForInRangeDate(category.Operand, values[0], values[0])
                };
            }

            // The remaining operators produce three joined parts: Operand != null, Operand later
            // than KingdomConstants.NullDateTime, and the comparison. With Operand b.D this reads
            // b.D != null&&b.D>new DateTime(y, m, d)&&b.D{op}{date}, where {op} is the string form
            // of @operator.
            var expressionStringIfReverseRangeValuesAreDefault = string.Format("{0} != null", category.Operand);
            var expressionStringIfReverseRangeValuesAreGreater = string.Empty;
            if (Equals(@operator, Operator.IsGreaterOrEqualTo))
            {
                expressionStringIfReverseRangeValuesAreGreater = string.Format("{0}{1}{2}", category.Operand, @operator,
                    ExpressionHelper.GetDateValueForExpression(values[0]));
            }
            else if (Equals(@operator, Operator.IsLessThanOrEqualTo))
            {
                expressionStringIfReverseRangeValuesAreGreater = string.Format("{0}{1}{2}", category.Operand, @operator,
                    ExpressionHelper.GetDateValueForExpressionWithMaxTimeValue(values[0]));
            }

            // Only the year, month and day of KingdomConstants.NullDateTime are used, so a row
            // must be later than midnight of that day.
            var nullDateExpressionString = string.Format("{0}>new DateTime({1}, {2}, {3})", category.Operand,
                KingdomConstants.NullDateTime.Year, KingdomConstants.NullDateTime.Month,
                KingdomConstants.NullDateTime.Day);

            expressionStringIfReverseRangeValuesAreGreater =
                string.Format("{0}&&{1}", nullDateExpressionString, expressionStringIfReverseRangeValuesAreGreater);

            var expressionString = string.Format("{0}&&{1}", expressionStringIfReverseRangeValuesAreDefault,
                expressionStringIfReverseRangeValuesAreGreater);

            return new List<string> {expressionString};
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator,
            List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(
            Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // The subcategory strings are merged once with subcategoryOperator, and the same
            // merged text is appended to every parent expression. An empty parent group returns an
            // empty list.
            var subcategoryExpressionGroup = ExpressionHelper.MergeExpressionStrings(
                subcategoryExpressionStrings, subcategoryOperator);
            var expressionStrings = new List<string>();
            if (!categoryExpressionGroup.Any())
            {
                return expressionStrings;
            }

            foreach (var categoryExpression in categoryExpressionGroup)
            {
                // Replace removes every "))))" in the text, so this relies on that run appearing
                // only as the closing tail. Example: b.F.Any(f=>(f.T.Any(t=>(t.X==1)))) becomes
                // b.F.Any(f=>(f.T.Any(t=>(t.X==1. The insert then gives
                // b.F.Any(f=>(f.T.Any(t=>(t.X==1))&&S)), so S is tested inside the outer lambda.
                var expressionStringWithoutParentFormationExpressionString =
                    categoryExpression.Replace("))))", "");
                // Inserting at Length is the same as appending.
                var expressionString =
                    expressionStringWithoutParentFormationExpressionString.Insert(
                        expressionStringWithoutParentFormationExpressionString.Length,
                        string.Format("))&&{0}))", subcategoryExpressionGroup));
                expressionStrings.Add(expressionString);
            }

            return expressionStrings;
        }
    }
}
