/*
 * Holds one drilling log interval for a borehole: depth and date ranges, drilling parameter
 * values, point counts and a packed byte array of data.
 */
namespace GARRALIN.Kingdom.POCO
{
    using System;
    using GARRALIN.Kingdom.POCO.Interfaces;

    public class DrillLog : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DrillLog()
        {
        }
        public int BoreholeId { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<double> WeightOnBit { get; set; }
        public Nullable<double> PenetrationRate { get; set; }
        public Nullable<double> StandardPipePressure { get; set; }
        public Nullable<double> RPM { get; set; }
        /// <summary>
        /// NumberOfPoints and KickDepthNumberOfPoints are stored values; nothing here counts them
        /// from PackedData or checks them against it.
        /// </summary>
        public Nullable<int> NumberOfPoints { get; set; }
        public Nullable<int> KickDepthNumberOfPoints { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        /// <summary>
        /// The array is stored as given and may be null; this class never reads or writes its
        /// contents.
        /// </summary>
        public byte[] PackedData { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual Borehole Borehole { get; set; }
    }
}
