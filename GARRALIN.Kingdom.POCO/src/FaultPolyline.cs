/*
 * Holds one fault polyline: a required name key, fault settings, point data packed into a byte
 * array, stored point statistics and a required subset key. Its line and symbol setting sets are
 * created empty by the constructor. The name and subset are reached through virtual navigation
 * properties that sit beside their ids.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class FaultPolyline : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public FaultPolyline()
        {
            // Both sets start empty and non-null, so callers can add settings at once; a HashSet
            // keeps only one of any elements its equality treats as equal.
            this.LineSettings = new HashSet<LineSetting>();
            this.SymbolSettings = new HashSet<SymbolSetting>();
        }

        public int FaultPolylineNameId { get; set; }
        public Nullable<int> FaultType { get; set; }
        public string Direction { get; set; }
        public Nullable<double> Strength { get; set; }
        public Nullable<int> ThrowOptions { get; set; }
        /// <summary>
        /// LoadFormat is a required int that reads as 0 if unset, while FaultType and ThrowOptions
        /// are nullable.
        /// </summary>
        public int LoadFormat { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public string CreateBy { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        /// <summary>
        /// The minimum, maximum, mean and spread values are stored fields, not computed, so nothing
        /// here updates them when PackedData changes.
        /// </summary>
        public Nullable<double> Point_MinX { get; set; }
        public Nullable<double> Point_MinY { get; set; }
        public Nullable<double> Point_MinZ { get; set; }
        public Nullable<double> Point_MaxX { get; set; }
        public Nullable<double> Point_MaxY { get; set; }
        public Nullable<double> Point_MaxZ { get; set; }
        public Nullable<double> Point_MeanX { get; set; }
        public Nullable<double> Point_MeanY { get; set; }
        public Nullable<double> Point_MeanZ { get; set; }
        public Nullable<double> Point_StdDevX { get; set; }
        public Nullable<double> Point_StdDevY { get; set; }
        public Nullable<double> Point_StdDevZ { get; set; }
        public Nullable<int> Point_STG_FMT { get; set; }
        public Nullable<int> Point_NUM_PTS { get; set; }
        /// <summary>
        /// Raw bytes with no decoding here; the class neither reads nor checks them.
        /// </summary>
        public byte[] PackedData { get; set; }
        /// <summary>
        /// A required key to the owning subset, set separately from the FaultPolylineSubSet
        /// navigation property.
        /// </summary>
        public int SubSetId { get; set; }
    
        public virtual FaultPolylineName FaultPolylineName { get; set; }
        public virtual ICollection<LineSetting> LineSettings { get; set; }
        public virtual ICollection<SymbolSetting> SymbolSettings { get; set; }
        public virtual FaultPolylineSubSet FaultPolylineSubSet { get; set; }
    }
}
