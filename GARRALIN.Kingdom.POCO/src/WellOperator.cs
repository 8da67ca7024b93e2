/*
 * Well operator entity: its name columns come from SharedNameBase, and it links to boreholes as
 * their current, original or previous operator, and to producing fields.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the WellOperator table.
    /// </summary>
    public partial class WellOperator : SharedNameBase
    {
        /// <summary>
        /// Each collection starts as an empty set, so a new operator can be enumerated or added to
        /// without null checks.
        /// </summary>
        public WellOperator()
        {
            this.OperatorBoreholes = new HashSet<Borehole>();
            this.OriginalOperatorBoreholes = new HashSet<Borehole>();
            this.PreviousOperatorBoreholes = new HashSet<Borehole>();
            this.ProducingFields = new HashSet<ProducingField>();
        }

        public virtual ICollection<Borehole> OperatorBoreholes { get; set; }
        public virtual ICollection<Borehole> OriginalOperatorBoreholes { get; set; }
        public virtual ICollection<Borehole> PreviousOperatorBoreholes { get; set; }
        public virtual ICollection<ProducingField> ProducingFields { get; set; }
    }
}
