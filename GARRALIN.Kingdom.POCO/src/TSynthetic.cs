/*
 * Holds a borehole-linked record whose data sits in the PackedData byte array, next to numeric
 * summary fields such as minimum, maximum, mean and count. Every member is a plain auto-property
 * with no logic.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TSynthetic : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TSynthetic()
        {
        }
        
        public int BoreholeId { get; set; }
        public int OwningAuthorId { get; set; }
        public int NameId { get; set; }
        public Nullable<int> ContextId { get; set; }
        public Nullable<Double> StartTime { get; set; }
        public Nullable<Double> Shift { get; set; }
        public Nullable<Double> SampleRate { get; set; }
        /// <summary>
        /// The array is stored as given: nothing here unpacks it or recomputes DataMin, DataMax,
        /// DataMean, DataStandardDeviation or DataCount, so whoever sets the array must keep those
        /// values consistent.
        /// </summary>
        public Byte[] PackedData { get; set; }
        public Nullable<Double> DataMin { get; set; }
        public Nullable<Double> DataMax { get; set; }
        public Nullable<Double> DataMean { get; set; }
        public Nullable<Double> DataStandardDeviation { get; set; }
        public Nullable<Int32> DataStorageFormat { get; set; }
        public Nullable<Int32> DataCount { get; set; }
        public String FilePath { get; set; }
        public Nullable<Int32> ModelNumber { get; set; }
        public Nullable<Int32> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<Int32> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
    }
}
