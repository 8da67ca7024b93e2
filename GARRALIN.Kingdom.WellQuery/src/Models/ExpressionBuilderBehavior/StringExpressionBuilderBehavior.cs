/*
 * Builds filters for plain text categories: null-or-empty checks, text matches on a name
 * expression, wildcard patterns turned into Like calls, and id matches when names resolve to ids.
 * BuildExpressionString tries these cases in turn. Any operator that no earlier branch handles
 * ends in the id or operand path. BuildExpressionStringForAll hands everything to
 * ExpressionHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Callemex;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;
using System.Text;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    /// <summary>
    /// This class will create a expression builder behavior when the user chooses whether to add an 
    /// "is empty" for null or empty or to choose a string in the results set.
    /// </summary>
    public partial class StringExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {

        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if (@operator.Equals(Operator.IsNullOrEmpty))
            {

                // A category with a second expression string goes to ExpressionHelper, where a
                // fixed set of category names passes false and every other name passes true.
                if(category.CategoryMetadata.SecondExpressionString.IsNotNull())
                {
                    if (category.Name == "Production Tests Formation List" || category.Name == "Completion Type" || category.Name == "Digital Log Curve Source" || category.Name == "Raster Log Curve Source" || category.Name == "Producing Reservoir" || category.Name == "Digital Log Curve Unit")
                    {
                        return new List<string>() { ExpressionHelper.FormatExpressionStringForNull(category, false) };
                    }
                        return new List<string>() { ExpressionHelper.FormatExpressionStringForNull(category, true) };
                }


                // The name expression is preferred. The resulting test is string.IsNullOrEmpty(op)
                // || op=="\0", with op written out twice.
                string operand = category.CategoryMetadata.ExpressionStringByName.IsNotNull() ? category.CategoryMetadata.ExpressionStringByName : category.CategoryMetadata.ExpressionString;

                var expression = $"{"string.IsNullOrEmpty"}({operand}) || {operand}==\"{"\\0"}\"";
                return new List<string> { expression };
            }
            if (@operator.Equals(Operator.StringContains) || @operator.Equals(Operator.StringStartsWith) || @operator.Equals(Operator.StringEndsWith))
            {
                // Without a name expression, these operators fall through to the id lookup below.
                if(category.CategoryMetadata.ExpressionStringByName.IsNotNull())
              return new List<string>
                {
                    ExpressionHelper.FormatExpressionString(category.CategoryMetadata.ExpressionStringByName, @operator, values[0].ToString())
                };
            }
            if(@operator.Equals(Operator.StringWildcard))
            {
                // This branch never takes the id path.
                return  WildcardSearch(category.CategoryMetadata.ExpressionStringByName, values[0].ToString());
            }
            var nameIdAuthors = category.NameIdAuthors.ToList();

            if (!nameIdAuthors.Any()) return new List<string>() { ExpressionHelper.FormatExpressionString(category.Operand, @operator, values[0].ToString()) };

            // When every id is null, names can't be resolved to ids, so the operand is matched by
            // text just as when there are no names.
            if (nameIdAuthors.Any() && nameIdAuthors.All(n => n.Id.IsNull())) return new List<string>() { ExpressionHelper.FormatExpressionString(category.Operand, @operator, values[0].ToString()) };
            return ExpressionHelper.BuildExpressionByIds(category, @operator, nameIdAuthors, values[0].ToString()); ;
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.BuildExpressionStringForAll(category, @operator, valuesList);

        }

        IEnumerable<string> WildcardSearch(string operand, string inputString)
        {
            var likePattern = new StringBuilder();
            // * maps to %, ? maps to _, and a tilde before * or ? emits that character unchanged.
            // Every other character is copied, including a lone trailing tilde. For ab*c?~* the
            // pattern is ab%c_*.
            for (int index = 0; index < inputString.Length; index++)
            {
                var current = inputString[index];
                if (current == '~' && index + 1 < inputString.Length)
                {
                    var next = inputString[index + 1];
                    if (next == '*' || next == '?')
                    {
                        likePattern.Append(next);
                        index++;
                        continue;
                    }
                }

                if (current == '*')
                {
                    likePattern.Append('%');
                }
                else if (current == '?')
                {
                    likePattern.Append("_");
                }
                else
                {
                    likePattern.Append(current);
                }
            }

            // Escaping comes after translation, so quotes and backslashes in the pattern stay
            // inside the emitted literal. Because of yield return, nothing runs until the result
            // is enumerated.
            yield return operand + ".Like(\"" + EscapeStringLiteral(likePattern.ToString()) + "\")";
        }

        private static string EscapeStringLiteral(string value)
        {
            // Backslashes are escaped before quotes, so each backslash is doubled only once.
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
