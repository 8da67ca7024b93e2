namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Matches wells by one flag bit in LoadFormat, apparently the surface location lock the file
    /// is named for.
    /// </summary>
    public class SurfaceLocationLockExpressionBuilderBehavior : IExpresssionBuilderBehavior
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
            // Any operator other than IsTrue builds the negated filter.
            if (@operator.Equals(Operator.IsTrue))
            {
                // The null check comes first, so the cast is never made on a null LoadFormat.
                yield return "b.Well.LoadFormat!=null && ((int)b.Well.LoadFormat & 0x02) != 0";
            }
            else
            {
                // A null LoadFormat counts as unlocked, so every well lands in exactly one of the
                // two filters.
                yield return "b.Well.LoadFormat==null || ((int)b.Well.LoadFormat & 0x02) == 0";
            }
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
            // Add All adds no restriction; the filter always evaluates to true.
            yield return "true";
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

        #endregion
    }
}
