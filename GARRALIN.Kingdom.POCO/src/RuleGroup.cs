/*
 * Pairs an authored name id with an interval attribute id, both required ints that read 0 until
 * set, and keeps nullable audit ids and dates; it has no navigation properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RuleGroup : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RuleGroup() { }


        public int AuthoredNameId { get; set; }
        public int IntervalAttributeId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    }

    #endregion Properties & Navigation
}
