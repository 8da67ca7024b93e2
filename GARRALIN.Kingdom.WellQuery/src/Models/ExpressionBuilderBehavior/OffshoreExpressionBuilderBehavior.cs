/*
 * Turns one set of offshore location values into a single query expression string of the form
 * Any(r=>(...)), run over either the well's offshore records or the borehole's, depending on the
 * location type at index 4. Each non-empty text field adds one equality clause, and the clauses
 * are joined with "&&". A list of value sets is handed to a shared helper, while the two-category
 * combination is not supported and throws.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    /// <summary>
    /// values holds OCS number, block number, area name and UTM quadrant, then the location type at
    /// index 4.
    /// </summary>
    public class OffshoreExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// values needs at least five entries; a null location type throws here, since Equals is
        /// called on it.
        /// </summary>
        IEnumerable<string> IExpresssionBuilderBehavior.BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // Any location type other than "Surface" is treated as bottomhole.
            if (values[4].Equals("Surface"))
            {
                return BuildExpressionStringForSurface(values);
            }
            
            return BuildExpressionStringForBottomhole(values);
        }

        /// <summary>
        /// Being an iterator, this builds nothing until the caller enumerates the result, and then
        /// it yields exactly one string.
        /// </summary>
        private IEnumerable<string> BuildExpressionStringForSurface(object[] values)
        {
            var expressionString = new StringBuilder();
            // Surface criteria match the well's offshore records; bottomhole criteria match the
            // borehole's.
            expressionString.Append("b.Well.WellOffshore.Any(r=>(");

            // Empty fields are skipped. Unlike the regional builder, whitespace-only text is kept
            // and matched literally.
            if (values[0] != null && !string.IsNullOrEmpty(values[0].ToString()))
            {
                expressionString.Append(string.Format("r.OCSNumber==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[0].ToString())));
            }
            if (values[1] != null && !string.IsNullOrEmpty(values[1].ToString()))
            {
                expressionString.Append(string.Format("r.BlockNumber==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[1].ToString())));
            }
            if (values[2] != null && !string.IsNullOrEmpty(values[2].ToString()))
            {
                expressionString.Append(string.Format("r.AreaName==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[2].ToString())));
            }
            if (values[3] != null && !string.IsNullOrEmpty(values[3].ToString()))
            {
                expressionString.Append(string.Format("r.UTMQuadrant==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[3].ToString())));
            }
            // Cuts the trailing "&&" of the last clause; with every field empty the condition is
            // simply true instead.
            if (expressionString.ToString().EndsWith("&&"))
            {
                // Each clause ends with "\" &&", so cutting three characters drops " &&" and
                // leaves the closing quote. For example, OCS number "A" alone gives
                // b.Well.WellOffshore.Any(r=>(r.OCSNumber=="A")).
                expressionString.Remove(expressionString.Length - 3, 3);
            }
            else
            {
                // With all four fields empty the result is b.Well.WellOffshore.Any(r=>(true)),
                // which still requires at least one offshore record to exist.
                expressionString.Append("true");
            }
            expressionString.Append("))");
            yield return expressionString.ToString();
        }

        /// <summary>
        /// Mirrors the surface builder step for step, so a change to the field list or trimming
        /// here must be made in both.
        /// </summary>
        private IEnumerable<string> BuildExpressionStringForBottomhole(object[] values)
        {
            var expressionString = new StringBuilder();
            expressionString.Append("b.BoreholeOffshore.Any(r=>(");

            if (values[0] != null && !string.IsNullOrEmpty(values[0].ToString()))
            {
                expressionString.Append(string.Format("r.OCSNumber==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[0].ToString())));
            }
            if (values[1] != null && !string.IsNullOrEmpty(values[1].ToString()))
            {
                expressionString.Append(string.Format("r.BlockNumber==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[1].ToString())));
            }
            if (values[2] != null && !string.IsNullOrEmpty(values[2].ToString()))
            {
                expressionString.Append(string.Format("r.AreaName==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[2].ToString())));
            }
            if (values[3] != null && !string.IsNullOrEmpty(values[3].ToString()))
            {
                expressionString.Append(string.Format("r.UTMQuadrant==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[3].ToString())));
            }
            if (expressionString.ToString().EndsWith("&&"))
            {
                // The same three-character cut applies here, so every clause format must keep
                // ending in " &&".
                expressionString.Remove(expressionString.Length - 3, 3);
            }
            else
            {
                expressionString.Append("true");
            }
            expressionString.Append("))");
            yield return expressionString.ToString();
        }

        /// <summary>
        /// The operator is not passed on; each values array in the list is handled by the shared
        /// helper for this category.
        /// </summary>
        IEnumerable<string> IExpresssionBuilderBehavior.BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        IEnumerable<string> IExpresssionBuilderBehavior.BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // Offshore criteria cannot be combined with a subcategory, and any call here throws.
            throw new System.NotSupportedException();
        }
    }
}
