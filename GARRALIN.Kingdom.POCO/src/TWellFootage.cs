/*
 * Holds footage offsets for a well location, with distances, direction texts and reference texts.
 * All members are plain auto-properties on a KingdomPocoEntityBase subclass.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TWellFootage : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TWellFootage()
        {
        }
        
        public Nullable<int> WellLocationId { get; set; }
        /// <summary>
        /// Distances are numbers and directions are free text. Nothing here restricts the direction
        /// strings or checks that each one is paired with its footage.
        /// </summary>
        public Nullable<Double> NorthSouthFootage { get; set; }
        public String NorthSouthDirection { get; set; }
        public Nullable<Double> EastWestFootage { get; set; }
        public String EastWestDirection { get; set; }
        public String FootageReference { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        /// <summary>
        /// The CreateBy and LastModifyBy texts sit beside CreateById and LastModifyById, and
        /// neither form is filled from the other.
        /// </summary>
        public String CreateBy { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
        public String LastModifyBy { get; set; }
        public Nullable<Int32> CreateById { get; set; }
        public Nullable<Int32> LastModifyById { get; set; }
        public Nullable<Int32> FootageType { get; set; }
        public String SectionCornerReference { get; set; }
        public String QuarterCallReference { get; set; }
        public String LineDirection { get; set; }
    }
}
