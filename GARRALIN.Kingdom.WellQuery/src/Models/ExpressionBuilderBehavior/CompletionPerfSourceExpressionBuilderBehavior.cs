/*
 * Turns a completion-perforation source filter into dynamic-expression strings over a borehole
 * `b`. Each string is true when some completion header has a perforation whose source matches. The
 * null-or-empty case is written out whole. Every other case builds an inner test on `p` and passes
 * it through AddOuterExpressionString, which wraps it in two nested Any calls. String operators,
 * and categories whose name entries carry no Id, match on the source name text; otherwise
 * ExpressionHelper matches by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using Callemex;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class CompletionPerfSourceExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                // Matches a perforation with no source Id, an empty source name, or a name equal
                // to {1}. The string already contains both Any wrappers, so it is returned without
                // going through AddOuterExpressionString.
                const string isNullOrEmptyExpressionString = @"b.CompletionHeaders.Any(x => x.CompletionPerfs.Any(p => p.SourceId==null || string.IsNullOrEmpty(p.Source.Name) || p.Source.Name=={1}))";
                // {1} receives the quoted literal "\0", written with its backslash into the
                // expression text.
                var expressionString = string.Format(isNullOrEmptyExpressionString, category.Operand, "\"\\0\"");
                return new List<string>
                {
                    expressionString
                };
            }

            // Contains, starts-with and ends-with always compare against the source name, even
            // when Ids exist. Only values[0] is read, so values must hold at least one entry.
            if (@operator.Equals(Operator.StringContains) || @operator.Equals(Operator.StringStartsWith) || @operator.Equals(Operator.StringEndsWith))
            {
                var expressionString = ExpressionHelper.FormatExpressionString("p.Source.Name", @operator, values[0].ToString());
                return AddOuterExpressionString(new List<string>
                {
                    expressionString
                }); 
            }

            var data = category.NameIdAuthors.ToList();

            // Falls back to name matching when the category lists no names or when no listed name
            // has an Id.
            if (!data.Any() || (data.Any() && data.All(n => n.Id.IsNull())))
            {
                return AddOuterExpressionString(new List<string>
                {
                    ExpressionHelper.FormatExpressionString("p.Source.Name", @operator, values[0].ToString())
                });
            }
            
            var result = ExpressionHelper.BuildExpressionByIds(category, @operator, data, values[0].ToString());
            return AddOuterExpressionString(result);
        }

          public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            var expressionStrings = ExpressionHelper.BuildExpressionStringForAll(category, @operator, valuesList);
            return AddOuterExpressionString(expressionStrings);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Wraps each inner test in "b.CompletionHeaders.Any(x =&gt; x.CompletionPerfs.Any(p =&gt;
        /// ...))", so `p` in the inner string means one perforation. For example,
        /// "p.Source.Name==..." becomes a borehole-level test. The order and count of the input
        /// strings are kept.
        /// </summary>
        private IEnumerable<string> AddOuterExpressionString(IEnumerable<string> innerExpressionStrings)
        {
            var listToReturn = new List<string>();
            const string expression = "b.CompletionHeaders.Any(x => x.CompletionPerfs.Any(p => {0}))";
            foreach (var innerExpressionString in innerExpressionStrings)
            {
                listToReturn.Add(string.Format(expression, innerExpressionString));
            }
            return listToReturn;
        }
    }
}
