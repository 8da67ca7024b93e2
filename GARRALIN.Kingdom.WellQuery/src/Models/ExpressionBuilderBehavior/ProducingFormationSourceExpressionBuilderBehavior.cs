/*
 * Builds producing-formation-source filters on the borehole's ProducingFormationSource text.
 * values[0] names the source option and values[1] gives the text to look for. Only the "Well
 * Header PF Source" option yields a string; any other option gives an empty sequence. Both entries
 * are read before the option is checked, so two non-null values are needed.
 */
using System.Collections.Generic;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using Callemex;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class ProducingFormationSourceExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            var option = values[0].ToString();
            var textToCheckFor = values[1].ToString();
            if (option.Equals("Well Header PF Source"))
            {
                yield return WellHeaderProducingFormationExpressionString(@operator, textToCheckFor);
            }
            
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotSupportedException();
        }

        private string WellHeaderProducingFormationExpressionString(Operator @operator, string textToCheckFor)
        {
            var expressionString = new StringBuilder();
            if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                // Matches an empty source, or a source equal to the literal written in the
                // expression as "\0".
                expressionString.Append(string.Format("string.IsNullOrEmpty(b.ProducingFormationSource) || b.ProducingFormationSource==\"{0}\"", "\\0"));
            }
            else
            {
                // The operator's string form goes directly after the member name, with the quoted
                // text as its argument. The text is escaped first so an embedded quote cannot end
                // the literal early.
                expressionString.Append(string.Format("(b.ProducingFormationSource{0}(\"{1}\"))", @operator, ExpressionHelper.EscapeStringLiteral(textToCheckFor)));
            }
            return expressionString.ToString();
        }

    }
}
