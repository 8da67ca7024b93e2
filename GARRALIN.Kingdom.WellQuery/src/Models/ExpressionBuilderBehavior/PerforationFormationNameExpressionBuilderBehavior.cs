/*
 * Builds perforation formation-name filters against a `completionHeaders` variable rather than the
 * borehole `b`, so the enclosing expression must define that name. Every result requires the
 * header to have at least one perforation: the null case states this directly, and the others pass
 * through PerfCheck. The match is on FormationName text when the category's names carry no Ids,
 * and by Id through ExpressionHelper otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using Callemex;


namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class PerforationFormationNameExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                // Matches headers that have perforations but no FormationNameId.
                return new List<string>
                {
                    "completionHeaders.CompletionPerfs.Any() && completionHeaders.FormationNameId == null"
                };
            }
            var data = category.NameIdAuthors.ToList();

            // Both remaining paths read values[0], so at least one value is needed.
            if (!data.Any() || data.All(n => n.Id.IsNull()))
            {
                return new List<string>
                {
                    PerfCheck(ExpressionHelper.FormatExpressionString("completionHeaders.FormationName", @operator, values[0].ToString()))
                };
            }

            return PerfCheck(ExpressionHelper.BuildExpressionByIds(category, @operator, data, values[0].ToString()));

        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            var expressionStrings = ExpressionHelper.BuildExpressionStringForAll(category, @operator, valuesList);
            return PerfCheck(expressionStrings);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The outer parentheses make the perforation check apply to the whole inner test, even
        /// when that test contains "||".
        /// </summary>
        private string PerfCheck(string expressionString)
        {
            return string.Format("(completionHeaders.CompletionPerfs.Any() && {0})", expressionString);
        }

        /// <summary>
        /// Applies the single-string form to each entry, keeping order and count.
        /// </summary>
        private List<string> PerfCheck(IEnumerable<string> expressionStrings)
        {
            var listToReturn = new List<string>();
            foreach (var expressionString in expressionStrings)
            {
                listToReturn.Add(PerfCheck(expressionString));
            }
            return listToReturn;
        }

    }
}
