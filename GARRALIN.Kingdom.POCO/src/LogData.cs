/*
 * Entity for one log curve run in a borehole. It carries depth start and sample rate, value
 * statistics, storage format, count and a packed byte payload. It links to its borehole, curve
 * name, source and unit. Audit data is recorded twice, as creator and modifier names and as
 * nullable ids.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public partial class LogData : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public LogData()
        {
        }
    
        public Nullable<int> LoadFormat { get; set; }
        /// <summary>
        /// StartDepth and DepthSampleRate are both nullable; the class derives no depths from them.
        /// </summary>
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> DepthSampleRate { get; set; }
        public string ApiCode { get; set; }
        public string Description { get; set; }
        public Nullable<System.DateTime> RunDate { get; set; }
        /// <summary>
        /// The min, max, mean and standard deviation are stored as given; nothing here computes
        /// them from PackedData.
        /// </summary>
        public Nullable<double> ValuesMin { get; set; }
        public Nullable<double> ValuesMax { get; set; }
        public Nullable<double> ValuesMean { get; set; }
        public Nullable<double> ValuesStdDev { get; set; }
        public Nullable<int> ValuesStorageFormat { get; set; }
        public Nullable<int> ValuesCount { get; set; }
        /// <summary>
        /// Raw bytes; the class neither reads nor checks them against ValuesCount or
        /// ValuesStorageFormat.
        /// </summary>
        public byte[] PackedData { get; set; }
        /// <summary>
        /// Non-nullable, so every record holds a borehole id even when the Borehole navigation is
        /// not loaded.
        /// </summary>
        public int BoreholeId { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<int> RunNumber { get; set; }
        public Nullable<int> OriginalDepthType { get; set; }
        public Nullable<int> SourceId { get; set; }
        public Nullable<int> UnitId { get; set; }
        public string Filepath { get; set; }
        /// <summary>
        /// Like BoreholeId, a required id; Source and Unit, by contrast, use nullable ids.
        /// </summary>
        public int LogCurveNameId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
    
        public virtual Borehole Borehole { get; set; }
        public virtual Source Source { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual LogCurveName LogCurveName { get; set; }
    }
}
