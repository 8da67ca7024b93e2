/*
 * Builds NE and Ohio location filters, searching well-level records when values[6] is "Surface"
 * and borehole-level records otherwise. values is positional. 0 and 1 are ReferenceLatitude and
 * ReferenceLongitude. 2 to 4 are Township, LotOrSectionNumber and QuadrangeName. 5 is
 * InternalLotOrSectionIndicator. values[6] is always read, so at least seven entries are needed.
 * Each value given adds an equality test inside one Any call on `r`; missing values add nothing.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using Callemex;


namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class NEandOhioExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        IEnumerable<string> IExpresssionBuilderBehavior.BuildExpressionString(Category.Category category,
            Operator @operator, params object[] values)
        {
            // Only an exact "Surface" chooses the well-level search; any other value takes the
            // bottomhole path.
            if (values[6].Equals("Surface"))
            {
                return BuildExpressionStringForSurface(values);
            }
            
            return BuildExpressionStringForBottomhole(values);
        }

        private IEnumerable<string> BuildExpressionStringForSurface(object[] values)
        {
            var expressionString = new StringBuilder();
            // Surface tests run on the well's WellNEandOhios records, not on the borehole's own
            // records.
            expressionString.Append("b.Well.WellNEandOhios.Any(r=>(");
            expressionString.Append(BuildExpressionStringByType("r.ReferenceLatitude", values[0]));
            expressionString.Append(BuildExpressionStringByType("r.ReferenceLongitude", values[1]));
            // Text fields are skipped when null or whitespace, and are escaped before being put
            // inside quotes. The appended piece ends in " &&" without a trailing space.
            if (values[2] != null && !string.IsNullOrWhiteSpace(values[2].ToString()))
            {
                expressionString.Append(string.Format("r.Township==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[2].ToString())));
            }
            if (values[3] != null && !string.IsNullOrWhiteSpace(values[3].ToString()))
            {
                expressionString.Append(string.Format("r.LotOrSectionNumber==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[3].ToString())));
            }
            if (values[4] != null && !string.IsNullOrWhiteSpace(values[4].ToString()))
            {
                expressionString.Append(string.Format("r.QuadrangeName==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[4].ToString())));
            }
            // The indicator is only null-checked, so an empty string still adds a test and parses
            // to 0.
            if (values[5] != null)
            {
                expressionString.Append(BuildExpressionStringByType("r.InternalLotOrSectionIndicator", values[5]));
            }
            // Removes the last "&&" plus its space. If no value was given, "true" stands in
            // so the cut does not reach into "Any(r=>(".
            if (expressionString.ToString().EndsWith("r=>("))
            {
                expressionString.Append("true &&");
            }
            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");
            yield return expressionString.ToString();
        }

        private IEnumerable<string> BuildExpressionStringForBottomhole(object[] values)
        {
            var expressionString = new StringBuilder();
            // Bottomhole tests run on the borehole's own BoreholeNEandOhio records.
            expressionString.Append("b.BoreholeNEandOhio.Any(r=>(");
            expressionString.Append(BuildExpressionStringByType("r.ReferenceLatitude", values[0]));
            expressionString.Append(BuildExpressionStringByType("r.ReferenceLongitude", values[1]));
            if (values[2] != null && !string.IsNullOrWhiteSpace(values[2].ToString()))
            {
                expressionString.Append(string.Format("r.Township==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[2].ToString())));
            }
            if (values[3] != null && !string.IsNullOrWhiteSpace(values[3].ToString()))
            {
                expressionString.Append(string.Format("r.LotOrSectionNumber==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[3].ToString())));
            }
            if (values[4] != null && !string.IsNullOrWhiteSpace(values[4].ToString()))
            {
                expressionString.Append(string.Format("r.QuadrangeName==\"{0}\" &&", ExpressionHelper.EscapeStringLiteral(values[4].ToString())));
            }
            if (values[5] != null)
            {
                expressionString.Append(BuildExpressionStringByType("r.InternalLotOrSectionIndicator", values[5]));
            }
            if (expressionString.ToString().EndsWith("r=>("))
            {
                expressionString.Append("true &&");
            }
            // Numeric pieces end in " && " and text pieces in " &&", so cutting three characters
            // fits both. "r.ReferenceLatitude==41.5 && " becomes "r.ReferenceLatitude==41.5 " and
            // "r.Township==\"X\" &&" becomes "r.Township==\"X\"". With no values at all the result
            // is "b.BoreholeNEandOhio.Any(r=>(true))".
            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");
            yield return expressionString.ToString();
        }

        /// <summary>
        /// Returns an empty string for null, so callers can append the result without checking.
        /// Otherwise it writes "type==number &amp;&amp; " with invariant culture, and an unparsable
        /// value compares against 0.
        /// </summary>
        private string BuildExpressionStringByType(string type, object value)
        {
            var expressionString = new StringBuilder();
            if (value != null)
            {
                double parsedValue;
                double.TryParse(value.ToString(), out parsedValue);
                expressionString.Append(string.Format(CultureInfo.InvariantCulture, "{0}=={1} && ", type, parsedValue));
            }
            return expressionString.ToString();
        }

        IEnumerable<string> IExpresssionBuilderBehavior.BuildExpressionStringForAll(Category.Category category,
            Operator @operator, List<object[]> valuesList)
        {
            // Collection filters go through ExpressionHelper's simple iteration over valuesList.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        IEnumerable<string> IExpresssionBuilderBehavior.BuildTwoCategoryExpressionString(Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotSupportedException();
        }
    }
}
