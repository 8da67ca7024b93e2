/*
 * Turns a footage search, given as a loose object array, into one predicate string over a borehole
 * b. The explicit BuildExpressionString picks the footage kind by array length: six values for
 * standard footage, five for section-corner footage, and any other count for quarter calls. It
 * picks the location from the last element, or from values[1] for quarter calls: Surface searches
 * b.Well.WellFootage, Bottomhole searches b.BoreholeFootage, and anything else searches
 * b.BoreholeLandingFootage. Each builder writes a prefix that fixes FootageType_, appends clauses
 * that each end in a three-character "&&" tail, then cuts that tail and closes the lambda.
 * Builders are iterators, so nothing is built until the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class FootageExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        IEnumerable<string> IExpresssionBuilderBehavior.BuildExpressionString(Category.Category category,
            Operator @operator, params object[] values)
        {
            if (values.Length == 6)
            {
                if (values[5].Equals("Surface"))
                {
                    return BuildExpressionStringForSurface(values);
                }

                if (values[5].Equals("Bottomhole"))
                {
                    return BuildExpressionStringForBottomhole(values);
                }

                return BuildExpressionStringForLanding(values);
            }

            // Five values mean section-corner footage, with the location in values[4] instead of
            // values[5].
            if (values.Length == 5)
            {
                if (values[4].Equals("Surface"))
                {
                    return BuildExpressionStringForSurface_Corner(values);
                }

                if (values[4].Equals("Bottomhole"))
                {
                    return BuildExpressionStringForBottomhole_Corner(values);
                }

                return BuildExpressionStringForLanding_Corner(values);
            }

            // Any other count is treated as quarter calls, read from values[0] and values[1], so
            // at least two elements are needed here.
            if (values[1].Equals("Surface"))
            {
                return BuildExpressionStringForSurface_QuarterCalls(values);
            }

            if (values[1].Equals("Bottomhole"))
            {
                return BuildExpressionStringForBottomhole_QuarterCalls(values);
            }

            return BuildExpressionStringForLanding_QuarterCalls(values);
        }

        /*
         * values[0] is north/south footage number
         * values[1] is north/south footage direction
         * values[2] is east/west footage number
         * values[3] is east/west footage direction
         * values[4] is footage measured from
         */

        private IEnumerable<string> BuildExpressionStringForSurface(object[] values)
        {
            // Null or zero FootageType_ marks standard footage; the corner builders test 1 and the
            // quarter-call builders test 2. Example: values {"100","N","200","E",null,"Surface"}
            // end up as b.Well.WellFootage.Any(r=>((r.FootageType_ == null || r.FootageType_ == 0)
            // &&r.NorthSouthFootage_==100 && r.NorthSouthDirection_=="N" &&r.EastWestFootage_==200
            // && r.EastWestDirection_=="E")).
            var expressionString = new StringBuilder();
            expressionString.Append("b.Well.WellFootage.Any(r=>((r.FootageType_ == null || r.FootageType_ == 0) &&");
            PopulateFromFootageData(expressionString, values);
            // Exactly three characters are cut. That is either the last clause's tail or, when no
            // clause was added, the " &&" of the prefix, which leaves ...== 0))) and still
            // balances.
            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");

            yield return expressionString.ToString();
        }

        private IEnumerable<string> BuildExpressionStringForBottomhole(object[] values)
        {
            var expressionString = new StringBuilder();
            expressionString.Append(
                "b.BoreholeFootage.Any(r=>((r.FootageType_ == null || r.FootageType_ == 0) &&");
            PopulateFromFootageData(expressionString, values);
            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");

            yield return expressionString.ToString();
        }

        private IEnumerable<string> BuildExpressionStringForLanding(object[] values)
        {
            var expressionString = new StringBuilder();
            expressionString.Append(
                "b.BoreholeLandingFootage.Any(r=>((r.FootageType_ == null || r.FootageType_ == 0) &&");
            PopulateFromFootageData(expressionString, values);
            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");

            yield return expressionString.ToString();
        }

        /// <summary>
        /// Appends up to five clauses in a fixed order. Numbers go through
        /// BuildExpressionStringByType and end in "&amp;&amp; ". Direction and reference text is
        /// quoted as given, ends in " &amp;&amp;", and is skipped when null or when its ToString is
        /// empty.
        /// </summary>
        private void PopulateFromFootageData(StringBuilder expressionString, object[] values)
        {
            expressionString.Append(BuildExpressionStringByType("r.NorthSouthFootage_", values[0]));
            if (values[1] != null && !string.IsNullOrEmpty(values[1].ToString()))
            {
                expressionString.Append(string.Format("r.NorthSouthDirection_==\"{0}\" &&",
                    values[1]));
            }

            expressionString.Append(BuildExpressionStringByType("r.EastWestFootage_", values[2]));
            if (values[3] != null && !string.IsNullOrEmpty(values[3].ToString()))
            {
                expressionString.Append(string.Format("r.EastWestDirection_==\"{0}\" &&",
                    values[3]));
            }

            if (values[4] != null && !string.IsNullOrEmpty(values[4].ToString()))
            {
                expressionString.Append(string.Format("r.FootageReference_==\"{0}\" &&",
                    values[4]));
            }
        }

        /*This method is to build the expression string when type of footage choosen is Section Corner.
         * values[0] is north/south footage number
         * values[1] is east/west footage number
         * values[2] is section corner measured from
         * values[3] is direction of footage are parallel to
         */

        private IEnumerable<string> BuildExpressionStringForSurface_Corner(object[] values)
        {

            // With no usable values the cut leaves b.Well.WellFootage.Any(r=>(r.FootageType_ ==
            // 1)), which matches any corner footage row.
            var expressionString = new StringBuilder();
            expressionString.Append("b.Well.WellFootage.Any(r=>(r.FootageType_ == 1 &&");
            PopulateCornerData(expressionString, values);
            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");
            yield return expressionString.ToString();

        }

        private IEnumerable<string> BuildExpressionStringForBottomhole_Corner(object[] values)
        {

            var expressionString = new StringBuilder();
            expressionString.Append(
                "b.BoreholeFootage.Any(r=>(r.FootageType_ == 1 &&");
            PopulateCornerData(expressionString, values);
            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");

            yield return expressionString.ToString();

        }

        private IEnumerable<string> BuildExpressionStringForLanding_Corner(object[] values)
        {

            var expressionString = new StringBuilder();
            expressionString.Append(
                "b.BoreholeLandingFootage.Any(r=>(r.FootageType_ == 1 &&");
            PopulateCornerData(expressionString, values);
            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");

            yield return expressionString.ToString();
        }

        /// <summary>
        /// Follows the same clause pattern as PopulateFromFootageData, but the footages carry no
        /// direction text; the corner reference and the line direction are added only when their
        /// ToString is not empty.
        /// </summary>
        private void PopulateCornerData(StringBuilder expressionString, object[] values)
        {
            expressionString.Append(BuildExpressionStringByType("r.NorthSouthFootage_", values[0]));
            expressionString.Append(BuildExpressionStringByType("r.EastWestFootage_", values[1]));
            if (values[2] != null && !string.IsNullOrEmpty(values[2].ToString()))
            {
                expressionString.Append(string.Format("r.SectionCornerReference_==\"{0}\" &&",
                    values[2]));
            }

            if (values[3] != null && !string.IsNullOrEmpty(values[3].ToString()))
            {
                expressionString.Append(string.Format("r.LineDirection_==\"{0}\" &&",
                    values[3]));
            }
        }


        /*This method is to build the expression string when type of footage choosen is Quarter Calls and measured from is surface*/

        private IEnumerable<string> BuildExpressionStringForSurface_QuarterCalls(object[] values)
        {

            // Quarter calls carry one filter, values[0], because values[1] only chose the
            // location. Example: {"NE","Surface"} gives b.Well.WellFootage.Any(r=>(r.FootageType_
            // == 2 &&r.QuarterCallReference_=="NE")).
            var expressionString = new StringBuilder();
            expressionString.Append("b.Well.WellFootage.Any(r=>(r.FootageType_ == 2 &&");
            if (values[0] != null && !string.IsNullOrEmpty(values[0].ToString()))
            {
                expressionString.Append(string.Format("r.QuarterCallReference_==\"{0}\" &&",
                    values[0]));
            }

            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");
            yield return expressionString.ToString();

        }

        private IEnumerable<string> BuildExpressionStringForBottomhole_QuarterCalls(object[] values)
        {

            var expressionString = new StringBuilder();
            // Same as the surface quarter-call builder, but over b.BoreholeFootage.
            expressionString.Append(
                "b.BoreholeFootage.Any(r=>(r.FootageType_ == 2 &&");
            if (values[0] != null && !string.IsNullOrEmpty(values[0].ToString()))
            {
                expressionString.Append(string.Format("r.QuarterCallReference_==\"{0}\" &&",
                    values[0]));
            }

            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");

            yield return expressionString.ToString();

        }

        private IEnumerable<string> BuildExpressionStringForLanding_QuarterCalls(object[] values)
        {

            var expressionString = new StringBuilder();
            // Uses b.BoreholeLandingFootage, the collection used for every location that is
            // neither Surface nor Bottomhole.
            expressionString.Append(
                "b.BoreholeLandingFootage.Any(r=>(r.FootageType_ == 2 &&");
            if (values[0] != null && !string.IsNullOrEmpty(values[0].ToString()))
            {
                expressionString.Append(string.Format("r.QuarterCallReference_==\"{0}\" &&",
                    values[0]));
            }

            expressionString.Remove(expressionString.Length - 3, 3);
            expressionString.Append("))");

            yield return expressionString.ToString();
        }


        /*This method populates the footage input string if user has provided value.
                  * If the provided value fails to convert, it will default to 0*/

        private string BuildExpressionStringByType(string type, object value)
        {
            // Returns an empty string for null, so the caller adds nothing. A non-null empty
            // string still fails the parse and yields "==0". The number is formatted without a
            // culture, so its text follows the current culture. Example: ("r.EastWestFootage_",
            // "200") gives "r.EastWestFootage_==200 && ".
            var expressionString = new StringBuilder();

            if (value != null)
            {
                double number;
                double.TryParse(value.ToString(), out number);
                expressionString.Append(string.Format("{0}=={1} && ",
                    type, number));
            }

            return expressionString.ToString();
        }

        IEnumerable<string> IExpresssionBuilderBehavior.BuildExpressionStringForAll(Category.Category category,
            Operator @operator, List<object[]> valuesList)
        {
            // Passes the category and the value sets to the shared ExpressionHelper routine, but
            // not @operator.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        IEnumerable<string> IExpresssionBuilderBehavior.BuildTwoCategoryExpressionString(
            Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
