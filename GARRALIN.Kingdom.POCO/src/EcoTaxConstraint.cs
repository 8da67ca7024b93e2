/*
 * Holds one time-bounded constraint on a tax: a priority, two required dates, a required
 * percentage and a required key back to the owning EcoTax.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoTaxConstraint : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoTaxConstraint()
        {
        }

        /// <summary>
        /// Priority is a plain int; nothing here sorts constraints or stops two from sharing a
        /// priority or overlapping in dates.
        /// </summary>
        public int Priority { get; set; }
        public System.DateTime StartDate { get; set; }
        public System.DateTime EndDate { get; set; }
        public double ValuePercent { get; set; }
        public int TaxId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual EcoTax Tax { get; set; }
    }
}
