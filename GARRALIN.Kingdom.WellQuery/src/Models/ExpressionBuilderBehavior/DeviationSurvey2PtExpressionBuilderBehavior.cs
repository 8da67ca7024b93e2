/*
 * Builds filter text about deviation surveys that have exactly two rows (RowCount==2). A null
 * first value tests whether such a survey exists. The text "Active" tests whether a two-row survey
 * has active deviations. The test is negated for every operator other than BoolContainsData and
 * IsTrue. Any other first value, or an empty array, yields no expression, and the all-values path
 * always yields "true".
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class DeviationSurvey2PtExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if (values.Length > 0)
            {
                if (values[0] == null)
                {
                    if (@operator.Equals(Operator.BoolContainsData) || @operator.Equals(Operator.IsTrue))
                    {
                        yield return $"{category.Operand}.Count(x => x.RowCount==2)>0";
                    }
                    else
                    {
                        // Negation wraps the whole count test, so wells with no two-row survey at
                        // all match.
                        yield return $"!({category.Operand}.Count(x => x.RowCount==2)>0)";
                    }
                }
                else if (values[0].ToString().Equals("Active"))
                {
                    if (@operator.Equals(Operator.BoolContainsData) || @operator.Equals(Operator.IsTrue))
                    {
                        yield return $"{category.Operand}.Any(x => x.RowCount==2 && x.ActiveDeviations.Any())";
                    }
                    else
                    {
                        // This still requires a two-row survey to exist, and matches when one of
                        // them has no active deviations.
                        yield return $"{category.Operand}.Any(x => x.RowCount==2 && !x.ActiveDeviations.Any())";
                    }
                }
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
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
