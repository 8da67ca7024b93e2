/*
 * Holds a well location described by township, lot or section, reference coordinates and state and
 * county ids. It also has virtual links to the State and County objects, and all members are plain
 * auto-properties.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TWellNEandOhio : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TWellNEandOhio()
        {
        }
        
        public int WellLocationId { get; set; }
        public String Township { get; set; }
        public Nullable<int> InternalLotOrSectionIndicator { get; set; }
        public String LotOrSectionNumber { get; set; }
        public String QuadrangeName { get; set; }
        public Nullable<Double> ReferenceLatitude { get; set; }
        public Nullable<Double> ReferenceLongitude { get; set; }
        /// <summary>
        /// StateId and CountyId are set apart from the virtual State and County objects. Changing
        /// an id does not update the linked object here, or the other way round.
        /// </summary>
        public Nullable<int> StateId { get; set; }
        public Nullable<int> CountyId { get; set; }
        public Nullable<Int32> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<Int32> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
        public virtual County County { get; set; }
        public virtual State State { get; set; }
    }
}
