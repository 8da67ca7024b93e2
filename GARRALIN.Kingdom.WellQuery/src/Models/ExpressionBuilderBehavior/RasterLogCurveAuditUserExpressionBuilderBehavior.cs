/*
 * Builds filter strings that match a borehole when any section of its raster log files meets an id
 * condition built from category.NameIdAuthors. ExpressionHelper produces the inner conditions.
 * Each one is wrapped in a file and section Any prefix and suffix, except a lone false, which is
 * returned as it is.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using Callemex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class RasterLogCurveAuditUserExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        private readonly string expressionStringPrefix = "b.RasterLogFiles.Any(f => f.RasterLogSections.Any(s => ";
        private readonly string expressionStringSuffix = "))";

        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            var nameIds = category.NameIdAuthors.ToList();

            // With no authors, or none carrying an Id, no id condition can be built, so the only
            // result is false.
            if (!nameIds.Any() || (nameIds.Any() && nameIds.All(n => n.Id.IsNull())))
            {
                yield return "false";
                yield break;
            }

            // Only values[0] is used, as text, together with the operator and the author list.
            List<string> expressionStrings = ExpressionHelper.BuildExpressionByIds(category, @operator, nameIds, values[0].ToString()).ToList();

            // A lone false from the helper is returned unwrapped, which matches the same boreholes
            // as wrapping it (none) and avoids an Any over a constant.
            if (expressionStrings.Count() == 1 && expressionStrings.FirstOrDefault() == "false")
            {
                yield return "false";
                yield break;
            }

            foreach (string expressionString in expressionStrings)
            {
                yield return string.Format("{0}{1}{2}", expressionStringPrefix, expressionString, expressionStringSuffix);
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // Each string the helper returns for the value sets is wrapped in the same file and
            // section prefix and suffix.
            var expressionStrings = ExpressionHelper.BuildExpressionStringForAll(category, @operator, valuesList);

            foreach (var expressionString in expressionStrings)
            {
                yield return string.Format("{0}{1}{2}", expressionStringPrefix, expressionString, expressionStringSuffix);
            }
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // Combining two categories is not supported here, so callers get
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
