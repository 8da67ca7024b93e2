/*
 * Builds the filter for items with more than one deviation survey, counting the category operand
 * collection with Count().
 */
using System;
using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class WithMultipleDeviationSurveysExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, params object[] values)
        {
            // A string is produced only when the first value exists and is null. With no values,
            // or a non-null first value, the method yields nothing.
            if (values.Length > 0 && values[0] == null)
            {
                if (@operator.Equals(Operator.BoolContainsData)
                    || @operator.Equals(Operator.IsTrue))
                {
                    yield return string.Format("{0}.Count()>1", category.Operand);
                }
                else
                {
                    // Any other operator negates the count test.
                    yield return string.Format("!({0}.Count()>1)", category.Operand);
                }
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // This yields "true" whatever the inputs are.
            yield return "true";
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
