/*
 * Builds one filter over township/range/section rows, either the well's surface rows or the
 * borehole's bottomhole rows, chosen by how many values arrive. Each path appends one
 * "field==value &&" clause per supplied criterion: township, range and section numbers, spot,
 * meridian and the optional direction flags. It then trims the trailing "&&" and closes the
 * parentheses. The interface members are implemented explicitly, so they are reachable only
 * through IExpresssionBuilderBehavior.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;
using System.Collections.Generic;
using System.Text;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class CongressionalExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        IEnumerable<string> IExpresssionBuilderBehavior.BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // Values are read by position: 0 township, 1 range, 2 section, 3 spot, 4 meridian, 5
            // and 6 direction flags. Exactly 5 or 7 values select the surface rows; any other
            // count selects bottomhole, which reads indexes 5 and 6 and so needs at least seven
            // values.
            if (values.Length == 5 || values.Length == 7)
                return BuildExpressionStringForSurface(values);
            else
                return BuildExpressionStringForBottomhole(values);

        }

        private IEnumerable<string> BuildExpressionStringForSurface(object[] values)
        {
            var expBuilder = new StringBuilder();
            expBuilder.Append(@"b.Well.WellTownshipRange.Any(r=>(");
            expBuilder.Append(BuildExpressionStringByType("r.TownshipNumber", values[0]));
            expBuilder.Append(BuildExpressionStringByType("r.RangeNumber", values[1]));
            expBuilder.Append(BuildExpressionStringByType("r.SectionNumber", values[2]));
            // The spot clause is added only for non-empty text and passes through
            // ExpressionHelper.EscapeStringLiteral. It ends in "&&" with no trailing space,
            // whereas numeric clauses end in "&& "; removing the last three characters trims
            // either form correctly.
            if (values[3] != null && !String.IsNullOrEmpty(values[3].ToString()))
            {
                expBuilder.Append(String.Format(@"r.Spot==""{0}"" &&", ExpressionHelper.EscapeStringLiteral(values[3].ToString())));
            }
            expBuilder.Append(BuildExpressionStringByType("r.Meridian", values[4]));

            // Direction flags are used only when all seven values arrive and both flags are
            // non-null. Each direction is written only when its matching number was given, so a
            // direction alone never filters.
            if (values.Length > 6 && values[5] != null && values[6] != null)
            {
                if (values[0] != null)
                {
                    // The flag must be a boxed bool: true writes "N", false writes "S"; at index 6
                    // true writes "E", false writes "W".
                    expBuilder.Append(String.Format(@"r.TownshipDirection==""{0}"" &&", (bool)values[5] ? "N" : "S"));
                }
                if (values[1] != null)
                {
                    expBuilder.Append(String.Format(@"r.RangeDirection==""{0}"" &&", (bool)values[6] ? "E" : "W"));
                }
            }

            // Removes the trailing "&& ". If no criterion was set, the filter matches any row
            // and the text stays balanced.
            if (expBuilder[expBuilder.Length - 1] != '(')
                expBuilder.Remove(expBuilder.Length - 3, 3);
            else
                expBuilder.Append("true");
            // Closes both the inner parenthesis and the Any call opened at the start. For example,
            // values {3, 12, 7, null, null} give
            // "b.Well.WellTownshipRange.Any(r=>(r.TownshipNumber==3 && r.RangeNumber==12 &&
            // r.SectionNumber==7 ))".
            expBuilder.Append("))");

            // Being an iterator, the text is built only when the result is enumerated, so an
            // invalid cast or index surfaces then rather than at the call.
            yield return expBuilder.ToString();
        }

        private IEnumerable<string> BuildExpressionStringForBottomhole(object[] values)
        {
            var expBuilder = new StringBuilder();
            expBuilder.Append(@"b.BoreholeTownshipRange.Any(r=>(");
            expBuilder.Append(BuildExpressionStringByType("r.TownshipNumber", values[0]));
            expBuilder.Append(BuildExpressionStringByType("r.RangeNumber", values[1]));
            expBuilder.Append(BuildExpressionStringByType("r.SectionNumber", values[2]));
            if (values[3] != null && !String.IsNullOrEmpty(values[3].ToString()))
            {
                expBuilder.Append(String.Format(@"r.Spot==""{0}"" &&", ExpressionHelper.EscapeStringLiteral(values[3].ToString())));
            }
            expBuilder.Append(BuildExpressionStringByType("r.Meridian", values[4]));
            // Unlike the surface path, indexes 5 and 6 are read without a length check.
            if (values[5] != null && values[6] != null)
            {
                if (values[0] != null)
                {
                    expBuilder.Append(String.Format(@"r.TownshipDirection==""{0}"" &&", (bool)values[5] ? "N" : "S"));
                }
                if (values[1] != null)
                {
                    expBuilder.Append(String.Format(@"r.RangeDirection==""{0}"" &&", (bool)values[6] ? "E" : "W"));
                }
            }

            if (expBuilder[expBuilder.Length - 1] != '(')
                expBuilder.Remove(expBuilder.Length - 3, 3);
            else
                expBuilder.Append("true");
            expBuilder.Append("))");

            yield return expBuilder.ToString();
        }

        /// <summary>
        /// A null value yields an empty string, so that criterion is simply left out. Text that
        /// does not parse leaves db at 0, giving a "==0" clause, and the number is formatted with
        /// the current culture.
        /// </summary>
        private string BuildExpressionStringByType(string type, object value)
        {
            var expBuilder = new StringBuilder();
            if (value != null)
            {
                double db;
                double.TryParse(value.ToString(), out db);
                expBuilder.Append(string.Format(@"{0}=={1} && ", type, db));
            }

            return expBuilder.ToString();
        }

        IEnumerable<string> IExpresssionBuilderBehavior.BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // Multiple value sets are passed unchanged to
            // ExpressionHelper.SimpleIterateExpressionStringForAll.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        IEnumerable<string> IExpresssionBuilderBehavior.BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
