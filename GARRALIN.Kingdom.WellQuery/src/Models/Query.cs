/*
 * Holds the filter conditions chosen for one category and for its first subcategory, and turns
 * them into groups of expression strings. Reading ExpressionStringGroups runs BuildQueryString. It
 * sends the main expressions to ProcessQueryExpressions when the category needs special
 * processing, and to CombineQueryExpressions otherwise. The subcategory expressions always go
 * through CombineQueryExpressions, and the category's two-category builder then joins both sides.
 * AddExpressionToStringBuilder passes every string on, wrapping it in an Any(...) call when the
 * category metadata describes a child collection. The groups are rebuilt from the current
 * collections on every read, and Equals compares the settings and both expression lists in order.
 */
using System;
using System.Linq;
using Callemex;
using System.Text;
using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.Category.Metadata;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace GARRALIN.Kingdom.WellQuery.Models
{
    public class Query : IEquatable<Query>
    {
        public Query()
        {
            // Both collections start empty, so BuildQueryString and Equals can call Any and Count
            // on a new instance without null checks.
            QueryExpressions = new Collection<QueryExpression>();
            SubCategoryQueryExpressions = new Collection<QueryExpression>();
        }

        public Collection<QueryExpression> QueryExpressions { get; set; }
        public Collection<QueryExpression> SubCategoryQueryExpressions { get; set; }

        /// <summary>
        /// Evaluated lazily, so it reflects the collections at enumeration time; Union yields an
        /// instance found in both collections only once.
        /// </summary>
        public IEnumerable<QueryExpression> AllQueryExpressions
        {
            get { return QueryExpressions.Union(SubCategoryQueryExpressions); }
        }

        /// <summary>
        /// In the code here these flags are read only by Equals, not by the string building.
        /// </summary>
        public bool IsEnabled { get; set; }
        public bool IsNotChecked { get; set; }

        public Category.Category Category{get; set;}
        public Operator Operator { get; set; }

        /// <summary>
        /// Joins the subcategory expressions and is handed to the two-category builder;
        /// BuildQueryString also copies it into Operator when there are no main expressions.
        /// </summary>
        public Operator SubcategoryOperator { get; set; }

        /// <summary>
        /// Not stored, so XmlIgnore keeps it out of serialized data; each read rebuilds the groups
        /// and can overwrite Operator.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<IEnumerable<string>> ExpressionStringGroups
        {
            get { return BuildQueryString(); }
        }


        /// <summary>
        /// The outer list holds groups and each inner list holds the strings of one group; the
        /// groups from CombineQueryExpressions or ProcessQueryExpressions are combined with the
        /// merged subcategory strings.
        /// </summary>
        private IEnumerable<IEnumerable<string>> BuildQueryString()
        {
            var queryString = new List<List<string>>();
            // With nothing to filter, or when Category.IsNull() reports true, an empty list of
            // groups is returned.
            if (!QueryExpressions.Any() && !SubCategoryQueryExpressions.Any()) { return queryString; }
            if (Category.IsNull()) { return queryString; }

            if (QueryExpressions.Any())
            {
                if (this.Category.RequiresSpecialProcessing)
                {
                    // Special categories get all their main expressions in one builder call,
                    // producing a single group.
                    ProcessQueryExpressions(this.Category, Operator, queryString, QueryExpressions);
                }
                else
                {
                    CombineQueryExpressions(this.Category, Operator, queryString, QueryExpressions);
                }
            }

            if (!SubCategoryQueryExpressions.Any()) { return queryString; }

            var subQueryString = new List<List<string>>();
            // Only the first subcategory is used; LINQ First throws if SubCategories is empty, so
            // subcategory expressions need a category with at least one subcategory.
            CombineQueryExpressions(this.Category.SubCategories.First(), SubcategoryOperator, subQueryString, SubCategoryQueryExpressions);
            // The subcategory groups are merged with SubcategoryOperator into a flat sequence of
            // strings.
            var subString = ExpressionHelper.MergeExpressionGroups(subQueryString, SubcategoryOperator);

            if (!QueryExpressions.Any())
            {
                // Reading the property changes Operator here, which Equals later compares.
                Operator = SubcategoryOperator;
                foreach(var expression in subString)
                {
                    // With no main side, each merged subcategory string becomes its own group,
                    // paired with an empty main expression.
                    queryString.Add(Category.ExpressionBuilderBehavior
                            .BuildTwoCategoryExpressionString(
                                Category,
                                Enumerable.Empty<string>(),
                                new List<string> { expression },
                                SubcategoryOperator).ToList());
                }
                return queryString;
            }

            var twoCategoryFinalString = new List<List<string>>();
            // Each main group is joined with all merged subcategory strings: two main groups and
            // three sub strings give two groups.
            foreach (var expression in queryString)
            {
                var twoCategoryQueryString = Category.ExpressionBuilderBehavior
                    .BuildTwoCategoryExpressionString(Category, expression, subString, SubcategoryOperator);
                    twoCategoryFinalString.Add(twoCategoryQueryString.ToList());
            }

            return twoCategoryFinalString;
        }

        /// <summary>
        /// Appends groups to expressionGroups: equality terms under Or become one merged group, and
        /// so do each string-match operator for Formation Top List under Or. Every other expression
        /// becomes its own group.
        /// </summary>
        private void CombineQueryExpressions(Category.Category category, Operator @operator, List<List<string>> expressionGroups,
            IEnumerable<QueryExpression> queryExpressions)
        {
            // Category names for which several equality terms joined by And are replaced by a
            // literal false.
            String[] endBool = { "UWI", "Alternate UWI", "Well Name","Well Number", "Borehole Name", "Well Label", "Lease Name", "Lease Number", "Operator", "Original Operator",
                        "Historical Operator", "Formation at Total Depth", "Country", "State", "County", "Producing Field"};

            var equalExpressions = queryExpressions.Where(q => q.Operator.Equals(Operator.StringIsEqualTo) || q.Operator.Equals(Operator.ValueIsEqualTo)).ToList();

            IEnumerable<QueryExpression> remainingExpressions = queryExpressions;

            // Under Or, all equality expressions collapse into one group: two StringIsEqualTo
            // terms and one StringContains term give two groups.
            if (@operator.Equals(Operator.Or) && equalExpressions.Any())
            {
                    CombineExpression(category, expressionGroups, queryExpressions, equalExpressions);
                    remainingExpressions = queryExpressions.Except(equalExpressions);
            }
            else if (@operator.Equals(Operator.And) && equalExpressions.Count > 1 && endBool.Contains(category.Name))
            {
                    // The equality terms are dropped, and this single group holding "false" stands
                    // in for them.
                    expressionGroups.Add(new List<string> { "false" });
                    remainingExpressions = queryExpressions.Except(equalExpressions);
            }
            else if (category.Name == "Formation Top List" && @operator.Equals(Operator.Or))
            {
                //Have to explicitly extract the [T].Name == , [T].Name.StartsWith, [T].Name.EndsWith, [T].Name.Contains.  Because "equalExpressions" will have a setup like [T].Name == | [T].Name.StartsWith | [T].Name.EndWith.
                var containsExpressions = queryExpressions.Where(q => q.Operator.Equals(Operator.StringContains)).ToList();
                // Reached only when there are no equality expressions under Or, since the first
                // branch takes any of them; contains, starts-with and ends-with terms each fold
                // into one group per operator.
                if (containsExpressions.Any())
                {
                    CombineExpression(category, expressionGroups, queryExpressions, containsExpressions);
                }
                var startsWithExpressions = queryExpressions.Where(q => q.Operator.Equals(Operator.StringStartsWith)).ToList();
                if (startsWithExpressions.Any())
                {
                    CombineExpression(category, expressionGroups, queryExpressions, startsWithExpressions);
                }
                var endsWithExpressions = queryExpressions.Where(q => q.Operator.Equals(Operator.StringEndsWith)).ToList();
                if (endsWithExpressions.Any())
                {
                    CombineExpression(category, expressionGroups, queryExpressions, endsWithExpressions);
                }
                remainingExpressions = queryExpressions.Except(containsExpressions).Except(startsWithExpressions).Except(endsWithExpressions);
            }
            // Whatever was not folded above becomes one group per expression, built from that
            // expression's own strings.
            foreach (var expression in remainingExpressions)
            {
                var expressionList = new List<string>();
                foreach (var filterExpression in expression.ExpressionString)
                {
                    // A null-or-empty check on Borehole Notes is added unwrapped, skipping the
                    // Any(...) wrapper.
                    if (category.Name == "Borehole Notes" && expression.Operator.Equals(Operator.IsNullOrEmpty))
                    {
                        expressionList.Add(filterExpression);
                    }
                    else
                    {
                        AddExpressionToStringBuilder(category, expressionList, filterExpression);
                    }
                }
                expressionGroups.Add(expressionList);
            }
        }

        /// <summary>
        /// Precondition: equalExpressions is non-empty, because First supplies the operator used
        /// for all of them; the callers check Any first.
        /// </summary>
        private void CombineExpression(Category.Category category, List<List<string>> expressionGroups, IEnumerable<QueryExpression> queryExpressions,
            List<QueryExpression> equalExpressions)
        {
            // Each expression's value array is passed as one entry, so the builder sees all values
            // at once.
            var expressions = equalExpressions.Select(q => q.Values).ToList();
            var result = category.ExpressionBuilderBehavior.BuildExpressionStringForAll(category,
                    equalExpressions.First().Operator, expressions);
            var combinedExpression = new List<string>();
            foreach (var filterExpression in result)
            {
                AddExpressionToStringBuilder(category, combinedExpression, filterExpression);
            }
            expressionGroups.Add(combinedExpression);
        }

        /// <summary>
        /// Adds value to expressionList, wrapped by TwoLevelExpressionString only for
        /// child-collection metadata.
        /// </summary>
        private void AddExpressionToStringBuilder(Category.Category category, List<string> expressionList, string value)
        {
            // Matches any closed form of the generic TwoPropertiesAcessorExpression<> by comparing
            // generic type definitions.
            if (category.CategoryMetadata.GetType().IsGenericType && category.CategoryMetadata.GetType().GetGenericTypeDefinition() == typeof(TwoPropertiesAcessorExpression<>))
            {
                expressionList.Add(TwoLevelExpressionString(category, value));
            }
            else
            {
                expressionList.Add(value);
            }
        }

        /// <summary>
        /// Wraps a condition for a child collection, for example collection "W.Tops", parameter "t"
        /// and inner "t.Depth &gt; 5" give "(W.Tops.Any(t=&gt;(t.Depth &gt; 5)))".
        /// </summary>
        private string TwoLevelExpressionString(Category.Category category, string innerExpression)
        {
            var expressionStringBuilder = new StringBuilder();
            expressionStringBuilder.Append("(" + category.CategoryMetadata.ExpressionString);
            expressionStringBuilder.Append(".Any");
            expressionStringBuilder.Append("(");
            expressionStringBuilder.Append(category.CategoryMetadata.SecondExpressionParameter);
            expressionStringBuilder.Append("=>(");
            expressionStringBuilder.Append(innerExpression);
            // The three parentheses close the inner condition, the Any call and the outer wrapper.
            expressionStringBuilder.Append(")))");
            return expressionStringBuilder.ToString();
        }

        /// <summary>
        /// Gives the builder one argument: the list of every expression's operator-and-values pair.
        /// All resulting strings form one group.
        /// </summary>
        private void ProcessQueryExpressions(Category.Category category, Operator @operator, List<List<string>> expressionGroups, IEnumerable<QueryExpression> queryExpressions)
        {

            var values = queryExpressions.Select(x => new object[] { x.Operator, x.Values }).ToList();
            // Wrapping the list in an object array keeps it a single params element instead of
            // spreading it.
            var expressionString = category.ExpressionBuilderBehavior.BuildExpressionString(category, @operator, new object[] { values });

            var expressionList = new List<string>();
            foreach (var filterExpression in expressionString)
            {
                AddExpressionToStringBuilder(category, expressionList, filterExpression);
            }

            expressionGroups.Add(expressionList);
        }

        /// <summary>
        /// Category is not compared. Expressions are compared position by position, so the same
        /// expressions in a different order are unequal.
        /// </summary>
        public bool Equals(Query other)
        {
            if (other == null)
            {
                return false;
            }

            // Count checks first keep the index loops below within range for both lists.
            if (this.QueryExpressions.Count != other.QueryExpressions.Count ||
                this.SubCategoryQueryExpressions.Count != other.SubCategoryQueryExpressions.Count)
            {
                return false;
            }

            if (!this.Operator.Equals(other.Operator) || !this.SubcategoryOperator.Equals(other.SubcategoryOperator))
            {
                return false;
            }

            if (IsEnabled != other.IsEnabled || IsNotChecked != other.IsNotChecked)
            {
                return false;
            }

            for (int i = 0; i < this.QueryExpressions.Count; ++i)
            {
                if (!this.QueryExpressions[i].Equals(other.QueryExpressions[i]))
                {
                    return false;
                }
            }

            for (int i = 0; i < this.SubCategoryQueryExpressions.Count; ++i)
            {
                if (!this.SubCategoryQueryExpressions[i].Equals(other.SubCategoryQueryExpressions[i]))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
