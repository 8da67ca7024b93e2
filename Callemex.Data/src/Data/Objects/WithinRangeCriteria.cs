/*
 * Matches two entities when one numeric property differs by less than Range, either in generated
 * SQL or in memory.
 */
using System;
using System.Globalization;
using System.Text;
using Callemex.Entities;

namespace Callemex.Data.Objects
{
    public class WithinRangeCriteria : MatchCriteria
    {
        private readonly string _propertyName;
        public WithinRangeCriteria(Double range, string propertyName)
        {
            _propertyName = propertyName;
            Range = range;
        }

        public Double Range { get; private set; }

        public override void FromCriteria(string tableOrViewName, string tempTable, StringBuilder commandText,
            string tableColumnName, string tempTableColumnName)
        {
            // With no builder, nothing is appended and no error is raised.
            if (commandText == null)
            {
                return;
            }
            // For table T, column Depth, temp X, column D and Range 0.5 this appends " (
            // (ABS(T.Depth - X.D) < 0.5) Or (X.D IS NULL and T.Depth IS NULL ) ) ". The invariant
            // culture keeps the decimal point a dot. A difference exactly equal to Range does not
            // match.
            commandText.Append(" ( ");
            commandText.Append(string.Format(CultureInfo.InvariantCulture,
                "(ABS({0}.{1} - {2}.{4}) < {3})", tableOrViewName, tableColumnName, tempTable, Range, tempTableColumnName));
            // ABS of a NULL operand yields NULL in SQL, so without this branch two NULL columns
            // would never match.
            commandText.Append(" Or (" + tempTable + "." + tempTableColumnName + " IS NULL and " + tableOrViewName + "." + tableColumnName + " IS NULL )");
            commandText.Append(" ) ");
        }

        public override bool AreValuesEqual(CallemexEntity entity1, CallemexEntity entity2)
        {
            if (entity1 == null || entity2 == null)
            {
                return false;
            }

            // The property is looked up on entity1's type only. A null value converts to 0, so in
            // memory null is treated as zero.
            var propertyInfo = entity1.GetType().GetProperty(_propertyName);
            var value1 = Convert.ToDouble(propertyInfo.GetValue(entity1, new object[] { }),
                CultureInfo.InvariantCulture);
            var value2 = Convert.ToDouble(propertyInfo.GetValue(entity2, new object[] { }),
                CultureInfo.InvariantCulture);

            return Math.Abs(value1 - value2) < Range;
        }
    }
}
