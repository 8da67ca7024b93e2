/*
 * Builds filters on the log type name of raster log tracks. Each builder takes the category's
 * ExpressionString template, cuts its last three characters and appends a track lambda t that
 * compares t.RasterLogName.LogType.Name. It then closes the result with four parentheses.
 * BuildTwoCategoryExpressionString later reopens such strings to add a subcategory condition
 * inside the same lambda. The first two methods use yield return, so nothing is built until the
 * result is enumerated.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class RasterLogTypeExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            var resultBuilder = new StringBuilder();
            resultBuilder.Append(category.CategoryMetadata.ExpressionString);
            // The template needs at least three characters, because removing three from a shorter
            // one throws.
            resultBuilder.Remove(category.CategoryMetadata.ExpressionString.Length - 3, 3);

            resultBuilder.Append("t => !string.IsNullOrEmpty(t.RasterLogName.LogType.Name) && (t.RasterLogName.LogType.Name)");
            // Only these four operators append a comparison method.
            if (@operator.Equals(Operator.StringStartsWith))
            {
                resultBuilder.Append(".StartsWith(");
            }
            else if (@operator.Equals(Operator.StringEndsWith))
            {
                resultBuilder.Append(".EndsWith(");
            }
            else if (@operator.Equals(Operator.StringContains))
            {
                resultBuilder.Append(".Contains(");
            }
            else if (@operator.Equals(Operator.StringIsEqualTo))
            {
                resultBuilder.Append(".Equals(");
            }
            // Only values[0] is used, and it is escaped so it stays one string literal.
            var condition = $"\"{EscapeStringLiteral(values[0].ToString())}\"";
            resultBuilder.Append(condition);
            resultBuilder.Append("))))");


            yield return resultBuilder.ToString();
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            var resultBuilder = new StringBuilder();
            resultBuilder.Append(category.CategoryMetadata.ExpressionString);
            resultBuilder.Remove(category.CategoryMetadata.ExpressionString.Length - 3, 3);

            // Each value is written with a trailing comma, which a C# collection initializer
            // accepts. An empty valuesList leaves an empty list that matches no track.
            resultBuilder.Append("t => !string.IsNullOrEmpty(t.RasterLogName.LogType.Name) && new List<string>(){");
            foreach (var values in valuesList)
            {
                var condition = $"\"{EscapeStringLiteral(values[0].ToString())}\",";
                
                resultBuilder.Append(condition);
            }
            resultBuilder.Append("}.Contains(t.RasterLogName.LogType.Name))))");

            yield return resultBuilder.ToString();

        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings,
            Operator subcategoryOperator)
        {
            var scriptExpressionString = ExpressionHelper.MergeExpressionStrings(subcategoryExpressionStrings, subcategoryOperator);
            var resultBuilder = new StringBuilder();
            var responseBag = new List<string>();
            // With no category expressions, the subcategory condition alone is wrapped in the
            // raster file and section lambdas.
            if (!categoryExpressionGroup.Any())
            {
                var exp = "b.RasterLogFiles.Any(f => f.RasterLogSections.Any(s =>" + scriptExpressionString + "))";
                responseBag.Add(exp);
                return responseBag;
            }

            foreach (var categoryStringExpression in categoryExpressionGroup)
            {
                resultBuilder.Clear();
                resultBuilder.Append(categoryStringExpression);
                // For a string from BuildExpressionString ending in "))))", this drops three of
                // those four and keeps the one that closes the comparison. The subcategory
                // condition then joins the track lambda with && before ")))" closes it again.
                resultBuilder.Remove(categoryStringExpression.Length - 4, 3);
                resultBuilder.Append("&&");
                resultBuilder.Append(scriptExpressionString);
                resultBuilder.Append(")))");
                responseBag.Add(resultBuilder.ToString());
            }

            return responseBag;
        }

        private static string EscapeStringLiteral(string value)
        {
            // Backslashes are escaped first, so the escapes added for quotes aren't doubled.
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
