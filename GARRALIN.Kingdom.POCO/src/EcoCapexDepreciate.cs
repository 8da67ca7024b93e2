/*
 * Holds one depreciation schedule for a capital expense: a required start date, a life and its
 * unit, an optional salvage value, and a required key back to the owning EcoCapex.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoCapexDepreciate : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoCapexDepreciate()
        {
        }

        public System.DateTime StartDate { get; set; }
        /// <summary>
        /// LifeValue is only a count; its meaning depends on the unit text in LifeUnitText, which
        /// nothing here checks.
        /// </summary>
        public Nullable<int> LifeValue { get; set; }
        public string LifeUnitText { get; set; }
        public Nullable<double> SalvageValue { get; set; }
        public int CapexId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual EcoCapex Capex { get; set; }
    }
}
