/*
 * Builds a presence test for a well plan: true-style operators require the category operand to be
 * non-null, and every other operator requires it to be null.
 */
using System;
using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class WithWellPlanExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {

        public IEnumerable<string> BuildExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, params object[] values)
        {
            if (@operator.Equals(Operator.BoolContainsData)
                || @operator.Equals(Operator.IsTrue))
            {
                yield return string.Format("{0}!=null", category.Operand);
            }
            else
            {
                yield return string.Format("{0}==null", category.Operand);
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // This always yields "true", whatever values are given.
            yield return "true";
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotImplementedException();
        }
    }
}
