/*
 * Builds one expression that keeps a borehole when any of its logs ends shallower than, deeper
 * than or level with the borehole's BottomDepth, optionally within a band. Unlike the deviation
 * survey builder, the comparison is written into the expression over b.LogDatas rather than worked
 * out in memory. Both other interface methods throw NotSupportedException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class DigitalLogTdExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // values[0] must be a boxed int: 0 selects shallower, 1 deeper and 2 level, and any
            // other number yields no expression.
            var type = (int) values[0];
            // The null and count checks come before the end-depth formula in each expression, and
            // ValuesCount > 0 keeps ValuesCount - 1 from going negative.
            var nullCheck = "log.StartDepth != null && log.DepthSampleRate != null && log.ValuesCount > 0";
            var end = "(log.StartDepth + log.DepthSampleRate * (log.ValuesCount - 1))";
            // Without a band, an end depth within 1e-10 of BottomDepth (the deviation survey
            // builder's tolerance) counts as equal and not as shallower or deeper, as the computed
            // end depth seldom equals it exactly.
            if (values.Length <= 1)
            {
                // This is the total depth case
                switch (type)
                {
                    case 0:
                        yield return string.Format(CultureInfo.InvariantCulture, "(b.LogDatas.Any(log => {0} && {1} < (b.BottomDepth-1e-10)))", nullCheck, end);
                        break;
                    case 1:
                        yield return string.Format(CultureInfo.InvariantCulture, "(b.LogDatas.Any(log => {0} && {1} > (b.BottomDepth+1e-10)))", nullCheck, end);
                        break;
                    case 2:
                        yield return string.Format(CultureInfo.InvariantCulture, "(b.LogDatas.Any(log => {0} && {1} >= (b.BottomDepth-1e-10) && {1} <= (b.BottomDepth+1e-10)))", nullCheck, end);
                        break;
                }
                yield break;
            }

            // The band bounds are values[1] and values[2] in either order, parsed with the current
            // culture; Min and Max sort them.
            var lowValue = System.Math.Min(double.Parse(values[1].ToString()), double.Parse(values[2].ToString()));
            var highValue = System.Math.Max(double.Parse(values[1].ToString()), double.Parse(values[2].ToString()));

            switch (type)
            {
                // With BottomDepth 3000 and a band of 10 to 50, a log ending anywhere from 2950 to
                // 2990 qualifies.
                case 0:
                    yield return
                        string.Format(CultureInfo.InvariantCulture,
                            "(b.LogDatas.Any(log => {0} && {1} <= (b.BottomDepth-{2}) && {1} >= (b.BottomDepth-{3})))",
                            nullCheck,
                            end, lowValue, highValue);
                    break;
                // Mirror of case 0: the same band puts the end depth between 3010 and 3050.
                case 1:
                    yield return
                        string.Format(CultureInfo.InvariantCulture,
                            "(b.LogDatas.Any(log => {0} && {1} >= (b.BottomDepth+{2}) && {1} <= (b.BottomDepth+{3})))",
                            nullCheck,
                            end, lowValue, highValue);
                    break;
                // Either band qualifies, so a log ending at 2960 or 3040 passes but one ending at
                // 3000 does not.
                case 2:
                    yield return
                        string.Format(CultureInfo.InvariantCulture,
                            "(b.LogDatas.Any(log => {0} && ({1} >= (b.BottomDepth+{2}) && {1} <= (b.BottomDepth+{3}) || ({1} <= (b.BottomDepth-{2}) && {1} >= (b.BottomDepth-{3})))))",
                            nullCheck, end, lowValue, highValue);
                    break;
            }
        }

        /// <summary>
        /// Neither list-wide nor two-category building is offered here; both throw
        /// NotSupportedException.
        /// </summary>
        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }
    }
}
