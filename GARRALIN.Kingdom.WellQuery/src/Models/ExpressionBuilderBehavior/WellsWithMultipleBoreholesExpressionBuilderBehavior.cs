/*
 * Builds the filter for boreholes whose well holds more than one borehole, testing Count on the
 * category operand collection.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class WellsWithMultipleBoreholesExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, params object[] values)
        {
            if (@operator.Equals(Operator.BoolContainsData)
                || @operator.Equals(Operator.IsTrue))
            {
                // With a true-style operator, a true values[0] keeps every borehole of such wells.
                // No values, or false, keeps only the well's active borehole, so each such well
                // appears once.
                if (values != null && values.Length > 0 && (bool)values[0])
                {
                    yield return string.Format("({0}.Count>1)", category.Operand);
                }
                else
                {
                    yield return string.Format("({0}.Count>1 && b.Well.ActiveBoreholeId.Equals(b.Id))", category.Operand);
                }
            }
            else
            {
                // Every other operator negates the count test, which matches wells with zero or
                // one entry.
                yield return string.Format("!({0}.Count>1)", category.Operand);
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // This always yields "true", so this variant never narrows the query.
            yield return "true";
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotImplementedException();
        }
    }
}
