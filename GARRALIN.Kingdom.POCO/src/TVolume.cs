/*
 * Records settings for a volume computation: an iteration count, the result and grid types as
 * text, and two conversion factors. All members are plain auto-properties on a
 * KingdomPocoEntityBase subclass.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TVolume : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TVolume()
        {
        }
        
        public int UncertaintyIterations { get; set; }
        public String ComputeResultTypeText { get; set; }
        public String GridTypeText { get; set; }
        /// <summary>
        /// Both factors are plain doubles, so they start at 0 on a new instance, and anything
        /// multiplied by them gives 0 until they are set.
        /// </summary>
        public Double STBConversionFactor { get; set; }
        public Double SCFConversionFactor { get; set; }
        public int OwningAuthorId { get; set; }
        public int AuthoredNameId { get; set; }
        public Nullable<Int32> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<Int32> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
    }
}
