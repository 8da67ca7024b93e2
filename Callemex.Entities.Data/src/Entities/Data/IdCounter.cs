using System;

namespace Callemex.Entities.Data
{
    /// <summary>
    /// Hands out ids for one table from a reserved block.
    /// </summary>
    class IdCounter
    {
        /// <summary>
        /// TableName to manage the current id.
        /// </summary>
        public IdCounter(string tableGuid)
        {
            // Next is still 0 here, so Max becomes -1 and the range counts as used up until
            // SetNext is called.
            TableGuid = tableGuid;
            
            // Start us off without an id currently, before actually getting a new one.
            Max = Next - 1;
        }

        /// <summary>
        /// Minimum value possible for kingdom Ids
        /// </summary>
        public static int MinimumId = 1000;
        /// <summary>
        /// Default size of a reserved block; Next 1000 with 100 gives Max 1099.
        /// </summary>
        public const int ReservedRangeIncrement = 100;

        #region Properties

        public string TableGuid { get; private set; }
        /// <summary>
        /// The next id to be applied.
        /// </summary>
        public int Next { get; private set; }

        /// <summary>
        /// The maximum current id allowed for the entity type.
        /// </summary>
        public int Max { get; private set; }

        /// <summary>
        /// Value indicating whether all the reserved items have been used.
        /// </summary>
        public bool IsRangeExhausted { get { return Next > Max; } }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Set the next value for the entity.  The Max value is calculated.
        /// </summary>
        /// <param name="next">The first value to be supplied.</param>
        internal void SetNext(int next, int rangeIncrement = ReservedRangeIncrement)
        {
            // Any Kingdom entities exist once all items are removed with a value of -1
            // Do not allow this to be set unless all items are -1 in the table.
			if (next < MinimumId && next != -1)
            {
                // Only ids from 1000 up, or the -1 marker, are accepted.
                throw new ArgumentException(next.ToString(System.Globalization.CultureInfo.CurrentCulture) + Callemex.Entities.Data.Properties.Resources.IsNotValidId);
            }

            this.Next = next;
            // Max is inclusive: the block covers next to next + rangeIncrement - 1.
            this.Max = next + rangeIncrement - 1;
        }

        /// <summary>
        /// Provides the next value for the set values.  If called without first initializing with <see cref="SetNext"/> it
        /// will cross the <see cref="Max"/> boundary and possibly corrupt the value.
        /// </summary>
        /// <returns>The next value.</returns>
        internal int GetNext()
        {
            // -1 marks a table whose rows are all -1; it is returned unchanged and never
            // incremented.
            if(this.Next == -1)
            {
                return -1;
            }
            // Returns the current value, then advances; the range is not checked here, so callers
            // check IsRangeExhausted.
            return Next++;
        }

        #endregion Methods
    }
}
