namespace GARRALIN.Kingdom.WellQuery.Models
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Callemex;
    using GARRALIN.Kingdom.WellQuery.Models.Category.Metadata;
    using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;

    /// <summary>
    /// Builds the pieces of the query expressions that the expression builder behaviours share.
    /// An expression is the text of a C# predicate over a borehole "b" (or, inside a category's
    /// collection, over the collection's lambda parameter) that the kingdom compiles and runs
    /// against the project database. Id lists go in as literal lists of at most 1000 ids each,
    /// one expression a list, in the form that WellSubsetManager reads back without a query.
    /// </summary>
    public static class ExpressionHelper
    {
        /// <summary>
        /// The most ids one expression lists.
        /// </summary>
        internal const int IdChunkSize = 1000;

        /// <summary>
        /// Stands in a formation top subcategory expression for the shallowest depth of the record
        /// that the parent category puts it on; BuildTwoCategoryExpressionStringWithDepthRangeSubcategory
        /// replaces it.
        /// </summary>
        internal const string MinDepthToken = "@minDepth";

        /// <summary>
        /// Stands for the deepest depth of the record, as MinDepthToken does for the shallowest.
        /// </summary>
        internal const string MaxDepthToken = "@maxDepth";

        #region Ids and names

        /// <summary>
        /// The operand is one of the ids: one expression each 1000 ids, "false" for no ids.
        /// </summary>
        public static IEnumerable<string> BuildExpressionByIds(string operand, IEnumerable<int> ids)
        {
            var distinctIds = ids.Distinct().ToList();
            if (!distinctIds.Any())
            {
                return new List<string> { "false" };
            }

            return distinctIds.Slice(IdChunkSize)
                              .Select(chunk => string.Format(CultureInfo.InvariantCulture, "({0}!=null&&new List<int?>(){{{1}}}.Contains({0}))", operand, string.Join(",", chunk)))
                              .ToList();
        }

        /// <summary>
        /// The category's operand is one of the ids of the names that the value matches.
        /// </summary>
        public static IEnumerable<string> BuildExpressionByIds(Category.Category category, Operator @operator, IEnumerable<NameAndAuthor> nameIdAuthors, string value)
        {
            return BuildExpressionByIds(category.Operand, GetIdsByName(@operator, nameIdAuthors, value));
        }

        /// <summary>
        /// The ids of the names that match the value under the operator, ignoring case: names that
        /// contain, start or end with it, or else names equal to it.
        /// </summary>
        public static IEnumerable<int> GetIdsByName(Operator @operator, IEnumerable<NameAndAuthor> nameIdAuthors, string value)
        {
            return nameIdAuthors.Where(n => n.Id.HasValue && n.Name != null && Matches(n.Name, @operator, value))
                                .Select(n => n.Id.Value)
                                .Distinct()
                                .ToList();
        }

        /// <summary>
        /// Each row's first value is a name; the operand is one of the ids of all the names, or,
        /// for a category whose names have no ids, the rows are built one by one.
        /// </summary>
        public static IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            var nameIdAuthors = category.NameIdAuthors == null ? new List<NameAndAuthor>() : category.NameIdAuthors.ToList();
            if (!nameIdAuthors.Any(n => n.Id.HasValue))
            {
                return valuesList.SelectMany(values => category.ExpressionBuilderBehavior.BuildExpressionString(category, @operator, values)).ToList();
            }

            var ids = valuesList.Where(values => values.Any() && values[0] != null)
                                .SelectMany(values => GetIdsByName(@operator, nameIdAuthors, values[0].ToString()));
            return BuildExpressionByIds(category.Operand, ids);
        }

        /// <summary>
        /// The rows one by one, each with the equality operator that the category offers.
        /// </summary>
        public static IEnumerable<string> SimpleIterateExpressionStringForAll(Category.Category category, List<object[]> valuesList)
        {
            var equality = category.SupportedOperators != null && category.SupportedOperators.Contains(Operator.StringIsEqualTo)
                               ? Operator.StringIsEqualTo
                               : Operator.ValueIsEqualTo;
            return valuesList.SelectMany(values => category.ExpressionBuilderBehavior.BuildExpressionString(category, equality, values)).ToList();
        }

        /// <summary>
        /// Each row's first value compared as text with the category's name expression (its
        /// operand where it has none).
        /// </summary>
        public static IEnumerable<string> BuildExpressionByNames(Category.Category category, List<object[]> valuesList)
        {
            var operand = category.CategoryMetadata.ExpressionStringByName ?? category.Operand;
            return valuesList.Where(values => values.Any() && values[0] != null)
                             .Select(values => FormatExpressionString(operand, Operator.StringIsEqualTo, values[0].ToString()))
                             .ToList();
        }

        /// <summary>
        /// The operand compared with a text value: a method of the operator (".StartsWith") is
        /// called on the operand, a comparison ("==") is put between them.
        /// </summary>
        public static string FormatExpressionString(string operand, Operator @operator, string value)
        {
            var literal = "\"" + EscapeStringLiteral(value) + "\"";
            var comparison = @operator.Operation.StartsWith(".", StringComparison.Ordinal)
                                 ? operand + @operator.Operation + "(" + literal + ")"
                                 : operand + @operator.Operation + literal;
            return "(" + operand + "!=null&&" + comparison + ")";
        }

        /// <summary>
        /// The category's second property is empty. A category that the query puts inside its
        /// collection's Any gets the condition on the item; any other gets its whole collection
        /// test, which, when boreholes without items count as empty, also takes those.
        /// </summary>
        public static string FormatExpressionStringForNull(Category.Category category, bool includeBoreholesWithoutItems)
        {
            var metadata = category.CategoryMetadata;
            var itemCondition = metadata.SecondExpressionString + "==null";
            var metadataType = metadata.GetType();
            if (metadataType.IsGenericType && metadataType.GetGenericTypeDefinition() == typeof(TwoPropertiesAcessorExpression<>))
            {
                return itemCondition;
            }

            var anyEmpty = string.Format(CultureInfo.InvariantCulture, "{0}.Any({1}=>{2})", metadata.ExpressionString, metadata.SecondExpressionParameter, itemCondition);
            return includeBoreholesWithoutItems
                       ? string.Format(CultureInfo.InvariantCulture, "(!{0}.Any()||{1})", metadata.ExpressionString, anyEmpty)
                       : "(" + anyEmpty + ")";
        }

        #endregion

        #region Merging

        /// <summary>
        /// The expressions joined by the operator, each in parentheses; "true" for none.
        /// </summary>
        public static string MergeExpressionStrings(IEnumerable<string> expressionStrings, Operator @operator)
        {
            var expressions = expressionStrings.ToList();
            if (!expressions.Any())
            {
                return "true";
            }

            return "(" + string.Join(@operator.Operation, expressions.Select(e => "(" + e + ")")) + ")";
        }

        /// <summary>
        /// The groups as one expression: the strings of a group are the parts of one condition and
        /// any of them holds; the groups are joined by the operator.
        /// </summary>
        public static IEnumerable<string> MergeExpressionGroups(IEnumerable<IEnumerable<string>> expressionGroups, Operator @operator)
        {
            var groups = expressionGroups.Where(g => g.Any()).Select(g => MergeExpressionStrings(g, Operator.Or)).ToList();
            if (!groups.Any())
            {
                return new List<string>();
            }

            return new List<string> { MergeExpressionStrings(groups, @operator) };
        }

        /// <summary>
        /// Puts the merged subcategory condition on the same record of the category's collection,
        /// whose lambda the prefix opens (for example "b.LogDatas.Any(logData=>"). A category
        /// expression that already tests that collection gets the condition inside its lambda; a
        /// negated one becomes "no record meets the condition"; any other is joined with "some
        /// record meets it". Formation top conditions of the subcategory compare against the
        /// depth its metadata names.
        /// </summary>
        public static IEnumerable<string> BuildTwoCategoryExpressionStringWithDepthRangeSubcategory(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator, string prefix)
        {
            var inner = MergeExpressionStrings(subcategoryExpressionStrings, subcategoryOperator);
            var subcategory = category.SubCategories.FirstOrDefault();
            var depth = subcategory?.CategoryMetadata.SecondExpressionString;
            if (depth != null)
            {
                inner = inner.Replace(MinDepthToken, depth).Replace(MaxDepthToken, depth);
            }

            var closing = new string(')', prefix.Count(c => c == '('));
            var expressions = categoryExpressionGroup.ToList();
            if (!expressions.Any())
            {
                return new List<string> { prefix + inner + closing };
            }

            var result = new List<string>();
            foreach (var expression in expressions)
            {
                var wrapped = expression.StartsWith("(" + prefix, StringComparison.Ordinal);
                var core = wrapped ? expression.Substring(1) : expression;
                if (core.StartsWith(prefix, StringComparison.Ordinal))
                {
                    var body = core.Substring(prefix.Length, core.Length - prefix.Length - closing.Length - (wrapped ? 1 : 0));
                    result.Add((wrapped ? "(" : string.Empty) + prefix + "(" + body + ")&&(" + inner + ")" + closing + (wrapped ? ")" : string.Empty));
                }
                else if (expression.StartsWith("!", StringComparison.Ordinal))
                {
                    result.Add("!(" + prefix + inner + closing + ")");
                }
                else
                {
                    result.Add("(" + expression + ")&&(" + prefix + inner + closing + ")");
                }
            }

            return result;
        }

        #endregion

        #region Authored names

        /// <summary>
        /// A row of an authored list (name, owner, id, author id): the item of the category's
        /// collection has that name id; for any other operator, or a row without an id, the ids
        /// of the author's names that the name matches.
        /// </summary>
        public static IEnumerable<string> BuildExpressionStringWithAuthor(Category.Category category, Operator @operator, string idPropertyName, object[] values)
        {
            var operand = category.CategoryMetadata.SecondExpressionParameter + "." + idPropertyName;
            return BuildExpressionByIds(operand, GetAuthoredIds(category, @operator, values));
        }

        /// <summary>
        /// The rows of an authored list together: the item has one of their name ids.
        /// </summary>
        public static IEnumerable<string> BuildExpressionStringForAllWithAuthors(Category.Category category, List<object[]> valuesList, string idPropertyName)
        {
            var operand = category.CategoryMetadata.SecondExpressionParameter + "." + idPropertyName;
            return BuildExpressionByIds(operand, valuesList.SelectMany(values => GetAuthoredIds(category, Operator.StringIsEqualTo, values)));
        }

        private static IEnumerable<int> GetAuthoredIds(Category.Category category, Operator @operator, object[] values)
        {
            var isEquality = @operator.Equals(Operator.StringIsEqualTo) || @operator.Equals(Operator.ValueIsEqualTo);
            if (isEquality && values.Length > 2 && values[2] is int)
            {
                return new[] { (int)values[2] };
            }

            var name = values.Length > 1 ? values[1] : values[0];
            var names = category.NameIdAuthors ?? Enumerable.Empty<NameAndAuthor>();
            if (values.Length > 3 && values[3] is int)
            {
                names = names.Where(n => n.AuthorId == (int)values[3]);
            }

            return GetIdsByName(@operator, names, name == null ? string.Empty : name.ToString());
        }

        #endregion

        #region Dates

        /// <summary>
        /// A date value as expression text, at the start of its day.
        /// </summary>
        public static string GetDateValueForExpression(object value)
        {
            var date = ToDate(value);
            return string.Format(CultureInfo.InvariantCulture, "new DateTime({0}, {1}, {2})", date.Year, date.Month, date.Day);
        }

        /// <summary>
        /// A date value as expression text, at the last second of its day.
        /// </summary>
        public static string GetDateValueForExpressionWithMaxTimeValue(object value)
        {
            var date = ToDate(value);
            return string.Format(CultureInfo.InvariantCulture, "new DateTime({0}, {1}, {2}, 23, 59, 59)", date.Year, date.Month, date.Day);
        }

        /// <summary>
        /// The operand falls on the days from the earlier to the later of two dates, both whole.
        /// </summary>
        public static string GetExpressionStringForInRangeDate(string operand, params object[] values)
        {
            if (values.Length < 2)
            {
                return "true";
            }

            var from = values[0];
            var to = values[1];
            if (ToDate(from) > ToDate(to))
            {
                Swap(ref from, ref to);
            }

            return string.Format(CultureInfo.InvariantCulture, "({0}!=null&&{0}>={1}&&{0}<={2})", operand, GetDateValueForExpression(from), GetDateValueForExpressionWithMaxTimeValue(to));
        }

        /// <summary>
        /// The category's date is not set.
        /// </summary>
        public static string GetExpressionStringFOrNullDate(Category.Category category)
        {
            return category.Operand + "==null";
        }

        #endregion

        #region Formation tops and zones

        /// <summary>
        /// The formation top name ids that stand for a top under an alias mode, in the order they
        /// are tried: the tops of that name by author priority ("AuthorPriority"), the top and its
        /// aliases ("Aliasing"), or the top alone.
        /// </summary>
        public static IEnumerable<int> GetFormationTopNameIdsBasedOnAliasMode(int topId, string topName, Category.Category category, string aliasMode)
        {
            var ids = new List<int>();
            if (string.Equals(aliasMode, "AuthorPriority", StringComparison.OrdinalIgnoreCase))
            {
                ids.AddRange(category.ItemsSource.GetAuthorPriorityFormationTopNameIdsFromName(topName));
            }
            else if (string.Equals(aliasMode, "Aliasing", StringComparison.OrdinalIgnoreCase))
            {
                ids.Add(topId);
                ids.AddRange(category.ItemsSource.GetAliasedFormationTopNameIdsFromId(topId));
            }

            if (!ids.Any())
            {
                ids.Add(topId);
            }

            return ids.Distinct().ToList();
        }

        /// <summary>
        /// A formation top condition of a depth subcategory: the record's depth against the depth
        /// of the top (values: name, id) or between the depths of two tops (values: names, ids).
        /// The record's depths are left as tokens for the parent category to fill in.
        /// </summary>
        public static string GetParameterStringForFormationTopDepthRangeSubcategory(Operator @operator, object[] values)
        {
            if (@operator.Equals(Operator.IsInFormationTopRange))
            {
                return GetExpressionStringForFormationTopRange(MinDepthToken, MaxDepthToken, values);
            }

            return @operator.Equals(Operator.IsGreaterThanOrEqualToFormationTop)
                       ? GetExpressionStringForGreaterThanFormationTop(MinDepthToken, values)
                       : GetExpressionStringForLessThanFormationTop(MaxDepthToken, values);
        }

        /// <summary>
        /// The depth lies at or below the top whose id is the second value.
        /// </summary>
        public static string GetExpressionStringForGreaterThanFormationTop(string depthExpression, params object[] values)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}>={1})", depthExpression, TopDepth(Convert.ToInt32(values[1], CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The depth lies at or above the top whose id is the second value.
        /// </summary>
        public static string GetExpressionStringForLessThanFormationTop(string depthExpression, params object[] values)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}<={1})", depthExpression, TopDepth(Convert.ToInt32(values[1], CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The depths lie between the tops whose ids are the third and fourth values, in either
        /// order.
        /// </summary>
        public static string GetExpressionStringForFormationTopRange(string minDepthExpression, string maxDepthExpression, params object[] values)
        {
            var top1 = TopDepth(Convert.ToInt32(values[2], CultureInfo.InvariantCulture));
            var top2 = TopDepth(Convert.ToInt32(values[3], CultureInfo.InvariantCulture));
            return RangeBetweenTops(minDepthExpression, maxDepthExpression, top1, top2);
        }

        public static string GetExpressionStringForGreaterThanFormationTopUsingAliases(Category.Category category, string depthExpression, int topId, string topName, string aliasMode)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}>={1})", depthExpression, AliasedTopDepth(category, topId, topName, aliasMode));
        }

        public static string GetExpressionStringForLessThanFormationTopUsingAliases(Category.Category category, string depthExpression, int topId, string topName, string aliasMode)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}<={1})", depthExpression, AliasedTopDepth(category, topId, topName, aliasMode));
        }

        public static string GetExpressionStringForFormationTopRangeUsingAliases(Category.Category category, string minDepthExpression, string maxDepthExpression,
            int topId1, string topName1, int topId2, string topName2, string aliasMode)
        {
            return RangeBetweenTops(minDepthExpression, maxDepthExpression, AliasedTopDepth(category, topId1, topName1, aliasMode), AliasedTopDepth(category, topId2, topName2, aliasMode));
        }

        /// <summary>
        /// The depths lie within the borehole's interval of the zone whose id is the second value
        /// (the first where there is one).
        /// </summary>
        public static string GetExpressionStringForZoneRange(Category.Category category, string minDepthExpression, string maxDepthExpression, params object[] values)
        {
            var zoneId = Convert.ToInt32(values.Length > 1 ? values[1] : values[0], CultureInfo.InvariantCulture);
            return string.Format(CultureInfo.InvariantCulture,
                "b.ZoneIntervals.Any(zi=>zi.ZoneId=={0}&&zi.StartDepth!=null&&zi.EndDepth!=null&&{1}>=zi.StartDepth&&{2}<=zi.EndDepth)",
                zoneId, minDepthExpression, maxDepthExpression);
        }

        /// <summary>
        /// The boreholes with a record that lies at or below the top (the first of its alias ids
        /// that the borehole has picked, at its shallowest pick).
        /// </summary>
        public static IEnumerable<int> GetBoreholeIdsForGreaterThanFormationTop(Category.Category category, ILookup<int, EntityWithBoreholeIdAndDepth> boreholeRecords,
            int topId, string topName, string aliasMode)
        {
            var ids = GetFormationTopNameIdsBasedOnAliasMode(topId, topName, category, aliasMode).ToList();
            var tops = category.ItemsSource.BoreholesWithFormationTopsByIds(ids);
            return boreholeRecords.Where(records => TopDepthInBorehole(tops, records.Key, ids) is double top
                                                    && records.Any(r => r.StartDepth.HasValue && r.StartDepth.Value >= top))
                                  .Select(records => records.Key)
                                  .ToList();
        }

        /// <summary>
        /// The boreholes with a record that lies at or above the top.
        /// </summary>
        public static IEnumerable<int> GetBoreholeIdsForLessThanFormationTop(Category.Category category, ILookup<int, EntityWithBoreholeIdAndDepth> boreholeRecords,
            int topId, string topName, string aliasMode)
        {
            var ids = GetFormationTopNameIdsBasedOnAliasMode(topId, topName, category, aliasMode).ToList();
            var tops = category.ItemsSource.BoreholesWithFormationTopsByIds(ids);
            return boreholeRecords.Where(records => TopDepthInBorehole(tops, records.Key, ids) is double top
                                                    && records.Any(r => (r.EndDepth ?? r.StartDepth).HasValue && (r.EndDepth ?? r.StartDepth).Value <= top))
                                  .Select(records => records.Key)
                                  .ToList();
        }

        /// <summary>
        /// The boreholes with a record that lies between the two tops, in either order.
        /// </summary>
        public static IEnumerable<int> GetBoreholeIdsForFormationTopRange(Category.Category category, ILookup<int, EntityWithBoreholeIdAndDepth> boreholeRecords,
            int topId1, string topName1, int topId2, string topName2, string aliasMode)
        {
            var ids1 = GetFormationTopNameIdsBasedOnAliasMode(topId1, topName1, category, aliasMode).ToList();
            var ids2 = GetFormationTopNameIdsBasedOnAliasMode(topId2, topName2, category, aliasMode).ToList();
            var tops = category.ItemsSource.BoreholesWithFormationTopsByIds(ids1.Union(ids2));
            var result = new List<int>();
            foreach (var records in boreholeRecords)
            {
                var depth1 = TopDepthInBorehole(tops, records.Key, ids1);
                var depth2 = TopDepthInBorehole(tops, records.Key, ids2);
                if (!depth1.HasValue || !depth2.HasValue)
                {
                    continue;
                }

                var shallow = Math.Min(depth1.Value, depth2.Value);
                var deep = Math.Max(depth1.Value, depth2.Value);
                if (records.Any(r => r.StartDepth.HasValue && r.StartDepth.Value >= shallow && (r.EndDepth ?? r.StartDepth).Value <= deep))
                {
                    result.Add(records.Key);
                }
            }

            return result;
        }

        #endregion

        public static void Swap<T>(ref T first, ref T second)
        {
            var kept = first;
            first = second;
            second = kept;
        }

        private static bool Matches(string name, Operator @operator, string value)
        {
            if (@operator.Equals(Operator.StringContains))
            {
                return name.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
            }

            if (@operator.Equals(Operator.StringStartsWith))
            {
                return name.StartsWith(value, StringComparison.OrdinalIgnoreCase);
            }

            if (@operator.Equals(Operator.StringEndsWith))
            {
                return name.EndsWith(value, StringComparison.OrdinalIgnoreCase);
            }

            return string.Equals(name, value, StringComparison.OrdinalIgnoreCase);
        }

        private static DateTime ToDate(object value)
        {
            return value is DateTime ? (DateTime)value : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        internal static string EscapeStringLiteral(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// The shallowest depth at which the borehole has picked the top.
        /// </summary>
        private static string TopDepth(int topId)
        {
            return string.Format(CultureInfo.InvariantCulture, "b.FormationTopPicks.Where(p=>p.FormationTopNameId=={0}&&p.Depth!=null).Min(p=>p.Depth)", topId);
        }

        /// <summary>
        /// The shallowest depth of the first of the top's alias ids that the borehole has picked.
        /// </summary>
        private static string AliasedTopDepth(Category.Category category, int topId, string topName, string aliasMode)
        {
            var ids = string.Join(",", GetFormationTopNameIdsBasedOnAliasMode(topId, topName, category, aliasMode));
            return string.Format(CultureInfo.InvariantCulture,
                "b.FormationTopPicks.Where(p=>p.Depth!=null&&p.FormationTopNameId==(new List<int>(){{{0}}}.FirstOrDefault(aliasId=>b.FormationTopPicks.Any(x=>x.FormationTopNameId==aliasId)))).Min(p=>p.Depth)",
                ids);
        }

        private static string RangeBetweenTops(string minDepthExpression, string maxDepthExpression, string top1, string top2)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "(({0}>={2}&&{1}<={3})||({0}>={3}&&{1}<={2}))", minDepthExpression, maxDepthExpression, top1, top2);
        }

        private static double? TopDepthInBorehole(ILookup<int, FormationTop> tops, int boreholeId, IEnumerable<int> ids)
        {
            if (!tops.Contains(boreholeId))
            {
                return null;
            }

            foreach (var id in ids)
            {
                var depths = tops[boreholeId].Where(t => t.NameId == id && t.Depth.HasValue).Select(t => t.Depth.Value).ToList();
                if (depths.Any())
                {
                    return depths.Min();
                }
            }

            return null;
        }
    }
}
