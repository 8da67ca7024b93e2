/*
 * Builds filters on deviation survey type. For the category named "Deviation Survey Reference
 * Type" it queries the project for active deviations whose survey's NorthReferenceFormat matches
 * values[0], ignoring case under the current culture, and filters on those borehole ids. Every
 * other category gets a formatted comparison of the operand against the text, and the None type
 * also matches a null or empty operand. The multi-value path delegates to
 * SimpleIterateExpressionStringForAll.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using Callemex;
using Callemex.Entities;
using System;
using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class DeviationSurveyTypeExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // The category name must match exactly, with case, to take the database path.
            if (category.Name == "Deviation Survey Reference Type")
            {
                var prj = category.ItemsSource.GetProject();
                // values[0] must be non-null, since ToString is called on it here and in the
                // helper below.
                var type = values[0].ToString();
                using (var kingdom = prj.GetKingdom())
                {
                    // Collects the BoreholeId of each active deviation whose survey's north
                    // reference format equals the requested type.
                    var ids = kingdom.Get<ActiveDeviation, int>(new ActiveDeviation(), a => a.BoreholeId,
                        a => a.DeviationSurvey.NorthReferenceFormat.Equals(type, StringComparison.CurrentCultureIgnoreCase), false);
                    return ExpressionHelper.BuildExpressionByIds(category.Operand, ids);
                }
            }

            return BuildExpressionStringForDeviationSurveyType(category, @operator, values);
        }

        /// <summary>
        /// An iterator, so the expression text is produced only when the caller enumerates it.
        /// </summary>
        private static IEnumerable<string> BuildExpressionStringForDeviationSurveyType(Category.Category category, Operator @operator, object[] values)
        {
            var DsTypeText = values[0].ToString();

            // Compared against the enum member's name, so the text must spell "None" exactly as
            // the enum does.
            if (DsTypeText == DataAccess.DeviationSurveyType.None.ToString())
            {
                // Prefixes a null-or-empty test joined by "||" to the normal comparison, so wells
                // with no type recorded also count as None.
                var exp = $"string.IsNullOrEmpty({category.Operand}) ||";
                exp += ExpressionHelper.FormatExpressionString(category.Operand, @operator, DsTypeText);
                yield return exp;
            }
            else
            {
                yield return ExpressionHelper.FormatExpressionString(category.Operand, @operator, DsTypeText);
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
