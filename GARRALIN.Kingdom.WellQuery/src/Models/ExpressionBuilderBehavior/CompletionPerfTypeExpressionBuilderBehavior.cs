/*
 * Builds filter expression text that matches wells by the type name of their completion
 * perforations, always wrapped in a nested Any over CompletionHeaders and CompletionPerfs. A
 * single value gives either a null-name test or an equality test. A list of values is reduced to
 * its non-blank entries, which go to ExpressionHelper.BuildExpressionByNames. Each fragment it
 * returns is placed inside the same nested Any.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class CompletionPerfTypeExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                return new List<string>() { ("b.CompletionHeaders.Any(c => c.CompletionPerfs.Any(p => p.PerfTypeName == null))") };
            }
            else
            {
                // string.Format places values[0] between the quotes as its ToString gives it; a
                // null values[0] formats as an empty string, giving PerfTypeName == "".
                return new List<string>() { string.Format("b.CompletionHeaders.Any(c => c.CompletionPerfs.Any(p => p.PerfTypeName != null && p.PerfTypeName == \"{0}\"))", values[0]) };
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // An empty list yields no expressions at all, which is different from yielding the
            // null-name test.
            if (valuesList.Count < 1)
            {
                return new List<string>();
            }

            // An entry counts as blank when it has no values or its first value is null; only
            // non-blank entries are passed on to build name tests.
            var list = valuesList.Where(x => x.Length != 0 && x[0] != null).ToList();
            // Every entry was blank, so the selection means "no type", and only perforations with
            // a null name match.
            if (list.Count == 0)
            {
                return new List<string>() { ("b.CompletionHeaders.Any(c => c.CompletionPerfs.Any(p => p.PerfTypeName == null))") };
            }
            else
            {
                var expGroup = ExpressionHelper.BuildExpressionByNames(category, list);
                var expressions = new List<string>();
                foreach (var exp in expGroup)
                {
                    // When some entries were blank, each fragment is widened to also accept null
                    // names. For example, 3 entries with one null give "p.PerfTypeName == null ||
                    // exp"; with no blanks the fragment stands alone inside the lambda whose
                    // parameter is p.
                    if (valuesList.Count == list.Count)
                    {
                        expressions.Add(string.Format("b.CompletionHeaders.Any(c => c.CompletionPerfs.Any(p => {0}))", exp));
                    }
                    else
                    {
                        expressions.Add(string.Format("b.CompletionHeaders.Any(c => c.CompletionPerfs.Any(p => p.PerfTypeName == null || {0}))", exp));
                    }
                }
                return expressions;
            }
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
