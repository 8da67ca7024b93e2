/*
 * Adds to SharedNameBase a collection of ProductionDispositionHistory objects, which the
 * constructor creates empty so that it is not null until a caller replaces it.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the ActivityType table.
    /// </summary>
    public partial class ActivityType : SharedNameBase
    {
        public ActivityType()
        {
            this.ProductionDispositionHistories = new HashSet<ProductionDispositionHistory>();
        }

        public virtual ICollection<ProductionDispositionHistory> ProductionDispositionHistories { get; set; }
    }
}
