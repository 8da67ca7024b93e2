/*
 * Holds one amortization schedule for a capital expense: a required start date, optional payment
 * count, interest rate and principal, and a required key back to the owning EcoCapex.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoCapexAmortize : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoCapexAmortize()
        {
        }

        public System.DateTime StartDate { get; set; }
        /// <summary>
        /// Nullable, so a schedule can exist without a payment count; nothing here computes
        /// payments from the rate and principal.
        /// </summary>
        public Nullable<int> PaymentsCount { get; set; }
        public Nullable<double> InterestRatePercent { get; set; }
        public Nullable<double> PrincipalValue { get; set; }
        public int CapexId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual EcoCapex Capex { get; set; }
    }
}
