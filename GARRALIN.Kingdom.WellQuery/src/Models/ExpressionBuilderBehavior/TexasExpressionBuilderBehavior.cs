/*
 * Builds one query expression string that matches Texas land-survey records, either for a well's
 * surface location or for a borehole's bottom-hole location. BuildExpressionString reads eleven
 * positional values: indices 0 to 9 hold the survey fields and index 10 picks the branch. Both
 * branches build the same chain of conditions, each ending in " &&", then trim the last separator
 * and close the Any call. Only the collection differs between them (b.Well.WellTexas versus
 * b.BoreholeTexas). Text fields are quoted and escaped, and numeric fields go through
 * BuildExpressionStringByType.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using Callemex;
using GARRALIN.Kingdom.WellQuery.Extends.Extension;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.MultiThread;
using GARRALIN.Kingdom.WellQuery.Models.Type;
using GARRALIN.Kingdom.WellQuery.Manager;
using GARRALIN.Kingdom.WellQuery.Services.Contracts;
using GARRALIN.Kingdom.WellQuery.Factory;
using System.Linq;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class TexasExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Implemented explicitly, so these members are reachable only through
        /// IExpresssionBuilderBehavior.
        /// </summary>
        IEnumerable<string> IExpresssionBuilderBehavior.BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // object.Equals against "Surface" is an exact, case-sensitive match, and any other
            // value takes the bottom-hole branch; values needs at least eleven entries or the
            // indexing throws.
            if (values[10].Equals("Surface"))
            {
                return BuildExpressionStringForSurface(values);

            }
            else
            {
                return BuildExpressionStringForBottomhole(values);

            }
        }

        private IEnumerable<string> BuildExpressionStringForSurface(object[] values)
        {
            StringBuilder expression = new StringBuilder();
            expression.Append("b.Well.WellTexas.Any(r=>(");
            // A null, empty or whitespace text field is left out of the filter, so it matches any
            // value.
            if (null != values[0] && !string.IsNullOrWhiteSpace(values[0].ToString()))
            {
                expression.Append(string.Format("r.RailroadDistrict==\"{0}\" &&", EscapeStringLiteral(values[0])));
            }
            if (null != values[1] && !string.IsNullOrWhiteSpace(values[1].ToString()))
            {
                expression.Append(string.Format("r.AbstractName==\"{0}\" &&", EscapeStringLiteral(values[1])));
            }
            // Numeric fields are added whenever they are non-null, even if blank; see
            // BuildExpressionStringByType.
            expression.Append(BuildExpressionStringByType("r.BlockNumber", values[2]));
            expression.Append(BuildExpressionStringByType("r.SectionNumber", values[3]));
            expression.Append(BuildExpressionStringByType("r.TownshipNumber", values[4]));
            if (null != values[4] && !string.IsNullOrWhiteSpace(values[4].ToString()))
            {
                expression.Append(string.Format("r.TownshipDirection==\"{0}\" &&", EscapeStringLiteral(values[5])));
            }
            expression.Append(BuildExpressionStringByType("r.LotNumber", values[6]));
            if (null != values[7] && !string.IsNullOrWhiteSpace(values[7].ToString()))
            {
                expression.Append(string.Format("r.SurveyName==\"{0}\" &&", EscapeStringLiteral(values[7])));
            }
            if (null != values[8] && !string.IsNullOrWhiteSpace(values[8].ToString()))
            {
                expression.Append(string.Format("r.League==\"{0}\" &&", EscapeStringLiteral(values[8])));
            }
            if (null != values[9] && !string.IsNullOrWhiteSpace(values[9].ToString()))
            {
                expression.Append(string.Format("r.Labor==\"{0}\" &&", EscapeStringLiteral(values[9])));
            }
            // Each condition ends in " &&", so removing the last three characters drops the final
            // separator; with only BlockNumber 12, the result after the closing parentheses is
            // b.Well.WellTexas.Any(r=>(r.BlockNumber==12)).
            expression.Remove(expression.Length - 3, 3);
            expression.Append("))");
            // As an iterator, this yields exactly one string, and it is built only when the caller
            // first enumerates the result.
            yield return expression.ToString();
        }

        private IEnumerable<string> BuildExpressionStringForBottomhole(object[] values)
        {
            StringBuilder expression = new StringBuilder();
            // Builds the same chain as the surface branch, but over the borehole's own
            // BoreholeTexas records.
            expression.Append("b.BoreholeTexas.Any(r=>(");
            if (null != values[0] && !string.IsNullOrWhiteSpace(values[0].ToString()))
            {
                expression.Append(string.Format("r.RailroadDistrict==\"{0}\" &&", EscapeStringLiteral(values[0])));
            }
            if (null != values[1] && !string.IsNullOrWhiteSpace(values[1].ToString()))
            {
                expression.Append(string.Format("r.AbstractName==\"{0}\" &&", EscapeStringLiteral(values[1])));
            }
            expression.Append(BuildExpressionStringByType("r.BlockNumber", values[2]));
            expression.Append(BuildExpressionStringByType("r.SectionNumber", values[3]));
            expression.Append(BuildExpressionStringByType("r.TownshipNumber", values[4]));
            if (null != values[4] && !string.IsNullOrWhiteSpace(values[4].ToString()))
            {
                expression.Append(string.Format("r.TownshipDirection==\"{0}\" &&", EscapeStringLiteral(values[5])));
            }
            expression.Append(BuildExpressionStringByType("r.LotNumber", values[6]));
            if (null != values[7] && !string.IsNullOrWhiteSpace(values[7].ToString()))
            {
                expression.Append(string.Format("r.SurveyName==\"{0}\" &&", EscapeStringLiteral(values[7])));
            }
            if (null != values[8] && !string.IsNullOrWhiteSpace(values[8].ToString()))
            {
                expression.Append(string.Format("r.League==\"{0}\" &&", EscapeStringLiteral(values[8])));
            }
            if (null != values[9] && !string.IsNullOrWhiteSpace(values[9].ToString()))
            {
                expression.Append(string.Format("r.Labor==\"{0}\" &&", EscapeStringLiteral(values[9])));
            }
            expression.Remove(expression.Length - 3, 3);
            expression.Append("))");
            yield return expression.ToString();
        }

        /// <summary>
        /// Escapes backslashes and quotes (a"b becomes a\"b) for the C# string literal that the
        /// query text is compiled as; null becomes empty.
        /// </summary>
        private static string EscapeStringLiteral(object value)
        {
            if (null == value)
            {
                return string.Empty;
            }
            // Backslashes are doubled before the quotes are escaped, so the backslashes added in
            // front of quotes are not doubled again.
            return value.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        private string BuildExpressionStringByType(string type,object value)
        {
            StringBuilder expression = new StringBuilder();
            // A null value yields an empty string, which adds no condition to the chain.
            if (null!=value)
            {
                double number;
                // When parsing fails, number stays 0, so "abc" gives r.BlockNumber==0 &&; a parsed
                // "12.0" is written as 12.
                double.TryParse(value.ToString(),out number);
                expression.Append(string.Format("{0}=={1} &&", type, number));
             }
            return expression.ToString();
        }

        IEnumerable<string> IExpresssionBuilderBehavior.BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // Multi-row input goes to the shared helper with only the category and the rows.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        IEnumerable<string> IExpresssionBuilderBehavior.BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // Combining with a subcategory is not offered here either.
            throw new NotSupportedException();
        }
    }
}
