/*
 * Builds filter text about a well's deviation surveys. A null first value appends the operator's
 * string form directly after the operand, negating it for operators other than BoolContainsData
 * and IsTrue. The text "Active" tests for surveys with active deviations, or for the opposite. Any
 * other first value or an empty array yields nothing, and the all-values path always yields
 * "true".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class DeviationSurveyDataExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if (values.Length > 0)
            {
                if (values[0] == null)
                {
                    if (@operator.Equals(Operator.BoolContainsData) || @operator.Equals(Operator.IsTrue))
                    {
                        // The operator's string form follows the operand with nothing between
                        // them, so it must read as valid expression text in that place.
                        yield return $"{category.Operand}{@operator}";
                    }
                    else
                    {
                        yield return "!(" + $"{category.Operand}{@operator})";
                    }
                }
                else if (values[0].ToString().Equals("Active"))
                {
                    if (@operator.Equals(Operator.BoolContainsData) || @operator.Equals(Operator.IsTrue))
                    {
                        yield return $"{category.Operand}.Any(x => x.ActiveDeviations.Any())";
                    }
                    else
                    {
                        // The negative form needs at least one survey and requires that no survey
                        // has any active deviation. A well with one active and one inactive survey
                        // does not match.
                        yield return $"{category.Operand}.Any() && {category.Operand}.All(x => x.ActiveDeviations.Count==0)";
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
