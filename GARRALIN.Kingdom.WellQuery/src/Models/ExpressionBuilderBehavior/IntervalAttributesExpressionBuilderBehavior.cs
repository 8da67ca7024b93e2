/*
 * Builds a predicate matching a borehole b that has an interval record with the given
 * IntervalNameId whose attribute value meets a numeric, date or text condition.
 * BuildExpressionString writes the opening (b.IntervalRecords.Any(ir => ...&&ir. and a
 * type-specific helper appends the member access on the matching value collection. Missing-value
 * and null-or-empty searches clear that opening and use a helper that writes its own negated form.
 * Every result is closed with "))", which balances both shapes, and numbers are written with the
 * invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using Callemex;


namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class IntervalAttributesExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        // values[0] is interval name
        // values[1] is interval name type
        // values[2] is id of interval attribute from IntervalAttribute
        // values[3] is display name of interval attribute from IntervalAttribute
        // values[4] is type of interval attribute from IntervalAttribute, like Numeric, Date, Text, FloatingPoint,  FormationLookup, LithologyLookup, FossilLookup, FluidLookup, StratigraphicLookup, ConcretionLookup,
        //  InclusionLookup, TextureLookup, DepositionEnvironmentLookup, DepositionalClassLookup, DepositionalSubclassLookup, DepositionalShapeLookup, CoreLocationLookup
        //    values[5]
        // 2. In Value  values[5] for single number,
        //    values[5],values[6]  for range number,
        //              values[5] for equal , format: value
        //              values[5],values[6]  for range date, format:value1,value2 
        //              values[5]  for text, format: value
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator,
            params object[] values)
        {
            var expressionString = new StringBuilder();
            var intervalNameId = values[0];
            // values[4] stays an object, and Equals against a string literal matches only a string
            // with exactly that text. Any type other than Numeric or Date, including every lookup
            // type, takes the text branch.
            var type = values[4];
            expressionString.Append(
                string.Format(CultureInfo.InvariantCulture,
                    "(b.IntervalRecords.Any(ir => ir.IntervalNameId=={0}&&ir.", intervalNameId));
            if (type.Equals("Numeric"))
            {
                // Five values mean no bounds were given, which is treated as a search for
                // intervals that lack the attribute. Otherwise values[5] and values[6] must both
                // exist.
                if (values.Length == 5)
                {
                    expressionString.Clear();
                    expressionString.Append(GetExpressionStringForMissingAttributeValues(values));
                }
                else
                {
                    expressionString.Append(GetExpressionStringForInRangeNumber(values));
                }
            }
            else if (type.Equals("Date"))
            {
                if (values.Length == 5)
                {
                    expressionString.Clear();
                    expressionString.Append(GetExpressionStringForMissingDateAttributeValues(values));
                }
                else
                {
                    expressionString.Append(GetExpressionStringForInRangeDate(values));
                }
            }
            else
            {
                // Text-like types pick their form by operator instead of by length.
                if (@operator.Equals(Operator.IsNullOrEmpty))
                {
                    expressionString.Clear();
                    expressionString.Append(GetExpressionStringForNullOrEmptyTextValues(values));
                }
                else
                {
                    expressionString.Append(GetExpressionStringForStringType(@operator, values));
                }
            }

            // Closes the IntervalRecords Any call and the outer parenthesis, in both the appended
            // and the cleared shapes.
            expressionString.Append("))");
            yield return expressionString.ToString();
        }

        /// <summary>
        /// Example: values[0]=3 and values[2]=7 give (b.IntervalRecords.Any(ir =&gt;
        /// ir.IntervalNameId==3&amp;&amp;!ir.IntervalNumericValues.Any(inv =&gt;
        /// inv.IntervalAttributeId==7), left open for the two parentheses the caller adds.
        /// </summary>
        private string GetExpressionStringForMissingAttributeValues(params object[] values)
        {
            var intervalNameId = values[0];
            var attributeId = values[2];
            return string.Format(CultureInfo.InvariantCulture,
                "(b.IntervalRecords.Any(ir => ir.IntervalNameId=={0}&&!ir.IntervalNumericValues.Any(inv => inv.IntervalAttributeId=={1})",
                intervalNameId, attributeId);
        }

        /// <summary>
        /// A bound is added only when it passes IsNotNull and parses as a double under the current
        /// culture; the parsed double is then written. Example: attribute 7 with bounds "10" and
        /// "20" gives IntervalNumericValues.Any(inv =&gt;
        /// inv.IntervalAttributeId==7&amp;&amp;inv.Value!=null&amp;&amp;inv.Value&gt;=10&amp;&amp;inv.Value&lt;=20).
        /// With neither bound it matches any non-null value.
        /// </summary>
        private string GetExpressionStringForInRangeNumber(params object[] values)
        {
            var attributeId = values[2];
            var expressionString = new StringBuilder();
            expressionString.Append(
                string.Format(CultureInfo.InvariantCulture,
                    "IntervalNumericValues.Any(inv => inv.IntervalAttributeId=={0}&&inv.Value!=null",
                    attributeId));
            double value1;
            if (values[5].IsNotNull() && double.TryParse(values[5].ToString(), out value1))
            {
                expressionString.Append(
                    string.Format(CultureInfo.InvariantCulture, "&&inv.Value>={0}", value1));
            }
            double value2;
            if (values[6].IsNotNull() && double.TryParse(values[6].ToString(), out value2))
            {
                expressionString.Append(
                    string.Format(CultureInfo.InvariantCulture, "&&inv.Value<={0}", value2));
            }
            expressionString.Append(")");
            return expressionString.ToString();
        }

        /// <summary>
        /// The text is escaped with ExpressionHelper.EscapeStringLiteral before quoting, and a null
        /// values[5] becomes an empty string. StringContains, StringStartsWith and StringEndsWith
        /// map to the matching string methods; every other operator falls through to an exact
        /// Equals.
        /// </summary>
        private string GetExpressionStringForStringType(Operator @operator, params object[] values)
        {
            var attributeId = values[2];
            var text = ExpressionHelper.EscapeStringLiteral(Convert.ToString(values[5], CultureInfo.InvariantCulture) ?? string.Empty);
            if (@operator.Equals(Operator.StringContains))
            {
                return string.Format(CultureInfo.InvariantCulture,
                    "IntervalTextValues.Any(itv => itv.IntervalAttributeId=={0}&&itv.Value!=null&&itv.Value.Contains(\"{1}\"))",
                    attributeId, text);
            }
            if (@operator.Equals(Operator.StringStartsWith))
            {
                return string.Format(CultureInfo.InvariantCulture,
                    "IntervalTextValues.Any(itv => itv.IntervalAttributeId=={0}&&itv.Value!=null&&itv.Value.StartsWith(\"{1}\"))",
                    attributeId, text);
            }
            if (@operator.Equals(Operator.StringEndsWith))
            {
                return string.Format(CultureInfo.InvariantCulture,
                    "IntervalTextValues.Any(itv => itv.IntervalAttributeId=={0}&&itv.Value!=null&&itv.Value.EndsWith(\"{1}\"))",
                    attributeId, text);
            }
            return string.Format(CultureInfo.InvariantCulture,
                "IntervalTextValues.Any(itv => itv.IntervalAttributeId=={0}&&itv.Value!=null&&itv.Value.Equals(\"{1}\"))",
                attributeId, text);
        }


        /// <summary>
        /// An attribute counts as missing only when no text row with that IntervalAttributeId
        /// exists, whatever that row's content.
        /// </summary>
        private string GetExpressionStringForNullOrEmptyTextValues(params object[] values)
        {
            var intervalNameId = values[0];
            var attributeId = values[2];
            return string.Format(CultureInfo.InvariantCulture,
                "(b.IntervalRecords.Any(ir => ir.IntervalNameId=={0}&&!ir.IntervalTextValues.Any(inv => inv.IntervalAttributeId=={1})",
                intervalNameId, attributeId);
        }

        /// <summary>
        /// Date counterpart of the missing-value form, over IntervalDateTimeValues.
        /// </summary>
        private string GetExpressionStringForMissingDateAttributeValues(params object[] values)
        {
            var intervalNameId = values[0];
            var attributeId = values[2];
            return string.Format(CultureInfo.InvariantCulture,
                "(b.IntervalRecords.Any(ir => ir.IntervalNameId=={0}&&!ir.IntervalDateTimeValues.Any(inv => inv.IntervalAttributeId=={1})",
                intervalNameId, attributeId);
        }

        /// <summary>
        /// Converts with Convert.ToDateTime under the current culture and keeps only the year,
        /// month and day, so any time of day is dropped from the bound.
        /// </summary>
        private string GetDateValueForExpression(object initialValue)
        {
            var value = Convert.ToDateTime(initialValue);
            return string.Format(CultureInfo.InvariantCulture, "new DateTime({0}, {1}, {2})", value.Year,
                value.Month, value.Day);
        }

        private string GetExpressionStringForInRangeDate(params object[] values)
        {
            var attributeId = values[2];
            var expressionString = new StringBuilder();
            expressionString.Append(
                string.Format(CultureInfo.InvariantCulture,
                    "IntervalDateTimeValues.Any(idv => idv.IntervalAttributeId=={0}&&idv.Value!=null",
                    attributeId));
            
            // TryParse only checks that the bound is usable; the written text comes from
            // GetDateValueForExpression, which converts values[5] again.
            DateTime value1;
            if (values[5].IsNotNull() && DateTime.TryParse(values[5].ToString(), out value1))
            {
                expressionString.Append(
                    string.Format(CultureInfo.InvariantCulture, "&&idv.Value>={0}",
                        GetDateValueForExpression(values[5])));
            }
            DateTime value2;
            if (values[6].IsNotNull() && DateTime.TryParse(values[6].ToString(), out value2))
            {
                expressionString.Append(
                    string.Format(CultureInfo.InvariantCulture, "&&idv.Value<={0}",
                        GetDateValueForExpression(values[6])));
            }
            expressionString.Append(")");
            return expressionString.ToString();
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator,
            List<object[]> valuesList)
        {
            // Delegates to ExpressionHelper without @operator.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(
            Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
