namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    #endregion

    /// <summary>
    /// The Synthetic Seismogram Data Expression Builder
    /// </summary>
    public class SyntheticSeismogramDataExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        #region Public Methods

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
            // The operator's string form is joined straight onto the operand, for example operand
            // "b.X" and operator text ".Count>0" give "(b.X.Count>0)".
            StringBuilder expression = new StringBuilder();

            // Only these two operators give the plain test; every other operator wraps the same
            // test in a negation.
            if (@operator.Equals(Operator.BoolContainsData) || @operator.Equals(Operator.IsTrue))
            {
                expression.Append(string.Format("({0}{1})", category.Operand, @operator));
            }
            else
            {
                expression.Append(string.Format("!({0}{1})", category.Operand, @operator));
            }

            yield return expression.ToString();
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
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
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
            // All subcategory filters are merged into one lambda body first, then set into every
            // category expression.
            string mergedSubcategoryExpressionString = ExpressionHelper.MergeExpressionStrings(
                subcategoryExpressionStrings,
                subcategoryOperator);

            List<string> results = new List<string>();

            // Without a category expression there is nothing to fill in, so the result is empty.
            if (!categoryExpressionGroup.Any())
            {
                return results;
            }

            foreach (var item in categoryExpressionGroup)
            {
                // Any() is needed because a lambda argument can only go into a method call, not
                // into a Count comparison.
                var replaced = item.Replace(".Count>0", ".Any()");
                // The lambda goes two characters before the end, between the parentheses of
                // "Any()" and the closing one; this relies on the item ending in "())".
                var expressionString = replaced.Insert(replaced.Length - 2, string.Format("synthetic=>{0}", mergedSubcategoryExpressionString));
                results.Add(expressionString);
            }          
          
            return results;
        }

        #endregion
    }
}
