/*
 * Base for rules that decide whether two entities match, both as SQL text comparing a table column
 * to a temp table column and in memory.
 */
using System.Text;
using Callemex.Entities;

namespace Callemex.Data.Objects
{
    public abstract class MatchCriteria
    {
        public abstract void FromCriteria(string tableOrViewName, string tempTable, StringBuilder commandText,
           string tableColumnName, string tempTableColumnName);

        public abstract bool AreValuesEqual(CallemexEntity entity1, CallemexEntity entity2);
    }
}
