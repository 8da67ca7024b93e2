using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    /// <summary>
    /// Strategy that turns a category, an operator and user values into query expression strings.
    /// Results are string lists so callers can join them.
    /// </summary>
    public interface IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Based on strategy, builds up all the expression strings necessary to execute the command.
        /// </summary>
        IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values);

        /// <summary>
        /// Builds up all the expression strings to select entities with names that contain all the values
        /// in the values parameter.
        /// </summary>
        IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList);

		/// <summary>
		/// Builds up two expression strings corresponding to two query variables
		/// and ands or ors them appropriately.
		/// </summary>
		/// <param name="categoryExpressionGroup"></param>
		/// <param name="subcategoryExpressionStrings"></param>
		/// <param name="subcategoryOperator"></param>
		IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator);
    }
}
