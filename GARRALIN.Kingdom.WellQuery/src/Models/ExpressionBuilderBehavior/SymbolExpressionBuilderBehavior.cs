namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// DataSource BuildExpression
    /// </summary>
    public class SymbolExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Build the expression string by one category, value and operator
        /// </summary>
        /// <param name="category">
        /// The single category
        /// </param>
        /// <param name="operator">
        /// The operator
        /// </param>
        /// <param name="values">
        /// The value params array
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// IEnumerable of strings
        /// </returns>
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // The operator is ignored and values[0] is inserted as written, so it must already be
            // a valid id literal; an empty array throws.
            yield return string.Format("b.Symbol.Id == {0}", values[0]);
        }
        
        /// <summary>
        /// Build the expression string by one category, value and operator for 'Add All'
        /// </summary>
        /// <param name="category">
        /// The single category
        /// </param>
        /// <param name="operator">
        /// The operator
        /// </param>
        /// <param name="valuesList">
        /// The values which is list type
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// IEnumerable of strings
        /// </returns>
        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // Collects one symbol id from the first element of each value set.
            var ids = new List<int>();
            foreach (var values in valuesList)
            {
                int id;
                // An unparsable entry adds id 0 instead of being skipped.
                int.TryParse(values[0].ToString(), out id);
                ids.Add(id);
            }

            // This filters on b.SymbolId, while the single-value form uses b.Symbol.Id.
            return ExpressionHelper.BuildExpressionByIds("b.SymbolId", ids);
        }

        /// <summary>
        /// Build the expression string by two category
        /// </summary>
        /// <param name="category">
        /// The first category
        /// </param>
        /// <param name="categoryExpressionGroup">
        /// The first category expression string
        /// </param>
        /// <param name="subcategoryExpressionStrings">
        /// The second category expression string </param>
        /// <param name="subcategoryOperator">
        /// The Join Operator
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// IEnumerable of strings
        /// </returns>
        public IEnumerable<string> BuildTwoCategoryExpressionString(
            Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings,
            Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
