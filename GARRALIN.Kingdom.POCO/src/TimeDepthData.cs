/*
 * Holds a named time-depth table: its type and load format, summary statistics for the unprojected
 * time and depth arrays, and the array data in PackedData. The statistics sit beside the bytes as
 * separate properties, and the class does not recompute them from PackedData.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TimeDepthData : KingdomPocoEntityBase, IKingdomPocoEntity
    {

        public string Name { get; set; }
        public Nullable<int> TimeDepthType { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        /// <summary>
        /// Min, max, mean, standard deviation, storage format and count are kept per array, six
        /// values each for time and depth.
        /// </summary>
        public Nullable<double> UnProjectedTimeArrayMin { get; set; }
        public Nullable<double> UnProjectedTimeArrayMax { get; set; }
        public Nullable<double> UnProjectedTimeArrayMean { get; set; }
        public Nullable<double> UnProjectedTimeArrayStdDev { get; set; }
        public Nullable<int> UnProjectedTimeArrayStorageFormat { get; set; }
        public Nullable<int> UnProjectedTimeArrayCount { get; set; }
        public Nullable<double> UnProjectedDepthArrayMin { get; set; }
        public Nullable<double> UnProjectedDepthArrayMax { get; set; }
        public Nullable<double> UnProjectedDepthArrayMean { get; set; }
        public Nullable<double> UnProjectedDepthArrayStdDev { get; set; }
        public Nullable<int> UnProjectedDepthArrayStorageFormat { get; set; }
        public Nullable<int> UnProjectedDepthArrayCount { get; set; }
        public byte[] PackedData { get; set; }
        /// <summary>
        /// BoreholeId is nullable here, unlike in the test records, so a table can be stored
        /// without a borehole.
        /// </summary>
        public Nullable<int> BoreholeId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual Borehole Borehole { get; set; }

    }
}
