/*
 * Pairs a category with an operator and its values, and asks the category's expression builder for
 * the matching expression strings, which Query groups and compares.
 */
using System;
using Callemex;
using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Xml.Serialization;

namespace GARRALIN.Kingdom.WellQuery.Models
{
    public class QueryExpression : IEquatable<QueryExpression>
    {
        public QueryExpression()
        {
        }

        /// <summary>
        /// Called with no values, params makes Values an empty array rather than null.
        /// </summary>
        public QueryExpression(Category.Category category, Operator @operator, params Object[] values)
        {
            this.Category = category;
            this.Operator = @operator;
            Values = values;
        }

        public Category.Category Category { get; set; }
        public Operator Operator { get; set; }
        public Object[] Values { get; set; }

        [XmlIgnore]
        public IEnumerable<string> ExpressionString
        {
            get
            {
                // Rebuilt on every read and kept out of XML serialization.
                return this.Category
                     .ExpressionBuilderBehavior
                     .BuildExpressionString(this.Category, this.Operator, Values);
                    
            }

        }

        public bool Equals(QueryExpression other)
        {
            if (other == null)
            {
                return false;
            }

            // Categories match by Name only, and values are compared as comma-joined strings, so
            // values {"a,b"} and {"a", "b"} count as equal.
            if (!this.Category.Name.Equals(other.Category.Name) || 
                !this.Operator.Equals(other.Operator) ||
                !String.Join(",", Values).Equals(String.Join(",", other.Values)))
            {
                return false;
            }
            return true;
        }
    }
}
