using System;
using FENVITEC.IP.API;

namespace PRIRORA.IP.Kingdom.DataLink.Curves
{
    /// <summary>
    /// A plain data holder with every value optional, so a missing entity value maps to null.
    /// </summary>
    public class LogHeader
    {
        public int Id { get; set; }
        public int BoreholeId { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public DateTime? CreateDate { get; set; }
        public string CreateBy { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public double? StartDepth { get; set; }
        public double? DepthSampleRate { get; set; }
        public double? ValuesMax { get; set; }
        public double? ValuesMin { get; set; }
        public double? ValuesMean { get; set; }
        public double? ValuesStdDev { get; set; }
        public int? ValuesCount { get; set; }

        /// <summary>
        /// For now an unparameterized ctor is sufficient since this class is never deserialized. This type of LogHeader
        /// is just used as a serialization target, and hence is considered a POCO.
        /// </summary>
        public LogHeader()
        {
        }
    }
}
