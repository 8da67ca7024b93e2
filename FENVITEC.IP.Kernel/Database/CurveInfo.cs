/*
 * Holds a curve header as a plain settable object and converts it to and from a byte blob for the
 * file-based database. Write takes any ICurveInfo and lays out the stored fields in a fixed order
 * with BinaryWriter; Read walks the same order with BinaryReader and builds a new CurveInfo,
 * taking the well id from its caller because the blob does not carry it. The two must change
 * together: a field added to Write must be read at the same position, and the trailing fields are
 * read only when bytes remain, so blobs that end before them still load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// A curve's header as the file-based database keeps it. The identity, name, units,
    /// description, types, sample count, depth range, attributes, columns and curve type are stored; the
    /// display settings and statistics keep their defaults. A header written before the columns has one.
    /// </summary>
    public class CurveInfo : ICurveInfo
    {
        /// <summary>
        /// Attributes starts as an empty dictionary, so a header built here and passed to Write
        /// stores a count of zero rather than meeting a null.
        /// </summary>
        public CurveInfo()
        {
            Attributes = new Dictionary<string, string>();
        }

        public int Id { get; set; }
        public int SetId { get; set; }
        public int WellId { get; set; }
        public string Name { get; set; }
        public string Units { get; set; }
        public string Description { get; set; }
        public CurveDataType CurveDataType { get; set; }
        public DataType DataType { get; set; }
        public int NumVals { get; set; }
        public double TopDep { get; set; }
        public double BottomDep { get; set; }
        /// <summary>
        /// May be set to null; Write then stores zero attributes, and Read always sets a fresh
        /// dictionary.
        /// </summary>
        public IReadOnlyDictionary<string, string> Attributes { get; set; }

        public string AliasName { get; set; }
        public bool ArrayData { get; set; }
        public double AvgVal { get; set; }
        public string Backup { get; set; }
        public string Color { get; set; }
        public string Comments { get; set; }
        public string CreateMod { get; set; }
        public string CreateUsername { get; set; }
        public string CrvType { get; set; }
        public bool CurveLocked { get; set; }
        public int CurveShift { get; set; }
        public double DateCreate { get; set; }
        public double DateUpdate { get; set; }
        public double MaxVal { get; set; }
        public double MinVal { get; set; }
        public bool FinalVersion { get; set; }
        public int HistoryModuleID { get; set; }
        public int LastGoodPoint { get; set; }
        public double LeftHistScale { get; set; }
        public double LeftScale { get; set; }
        public string LineStyle { get; set; }
        public int LineWidth { get; set; }
        public bool LogHist { get; set; }
        public bool LogScales { get; set; }
        public bool LogXplot { get; set; }
        public double MaxXplot { get; set; }
        public double MinXplot { get; set; }
        public bool StatisticsCalculated { get; set; }
        public bool MinMaxSet { get { return StatisticsCalculated; } }
        public double NetInterval { get; set; }
        public int NumNullsAtStart { get; set; }
        public int NumberOfNulls { get; set; }
        public int NumXArrayVals { get; set; }
        public int NumYArrayVals { get; set; }
        public string IxteVioCurveName { get; set; }
        public string IxteVioProj { get; set; }
        public string IxteVioUWI { get; set; }
        public string IxteVioWellBoreList { get; set; }
        public bool PackedArray { get; set; }
        public int PackedArraySze { get; set; }
        public double RightHistScale { get; set; }
        public double RightScale { get; set; }
        public double StdDeviation { get; set; }
        public float TMeasurePt { get; set; }
        public string UpdateMod { get; set; }
        public string UpdateUsr { get; set; }
        public bool ApplyCurveDefaults { get; set; }

        /// <summary>
        /// Lays out, in order: id, set id, name, units, description, curve data type and data type
        /// as ints, sample count, top and bottom depth as doubles, the attribute count and its
        /// key/value pairs, the column count and the curve type. BinaryWriter prefixes each string
        /// with its encoded length, so Read must use ReadString in the same order. Well id and the
        /// display and statistics fields are not written.
        /// </summary>
        internal static byte[] Write(ICurveInfo info)
        {
            var memory = new MemoryStream();
            var writer = new BinaryWriter(memory);
            writer.Write(info.Id);
            writer.Write(info.SetId);
            // Null text is stored as empty, so it reads back as an empty string, not null.
            writer.Write(info.Name ?? "");
            writer.Write(info.Units ?? "");
            writer.Write(info.Description ?? "");
            writer.Write((int)info.CurveDataType);
            writer.Write((int)info.DataType);
            writer.Write(info.NumVals);
            writer.Write(info.TopDep);
            writer.Write(info.BottomDep);
            var attributes = info.Attributes ?? new Dictionary<string, string>();
            writer.Write(attributes.Count);
            foreach (var attribute in attributes)
            {
                writer.Write(attribute.Key);
                // A null attribute value is stored as empty text.
                writer.Write(attribute.Value ?? "");
            }
            writer.Write(info.NumXArrayVals);
            writer.Write(info.CrvType ?? "");
            return memory.ToArray();
        }

        /// <summary>
        /// Reads the layout Write produces; a blob from anywhere else puts the reads out of step.
        /// Enum ints are cast without a range check.
        /// </summary>
        internal static CurveInfo Read(byte[] blob, int wellId)
        {
            var reader = new BinaryReader(new MemoryStream(blob));
            var info = new CurveInfo
            {
                WellId = wellId,
                Id = reader.ReadInt32(),
                SetId = reader.ReadInt32(),
                Name = reader.ReadString(),
                Units = reader.ReadString(),
                Description = reader.ReadString(),
                CurveDataType = (CurveDataType)reader.ReadInt32(),
                DataType = (DataType)reader.ReadInt32(),
                NumVals = reader.ReadInt32(),
                TopDep = reader.ReadDouble(),
                BottomDep = reader.ReadDouble()
            };
            var attributes = new Dictionary<string, string>();
            // Pairs are added with the indexer, so a repeated key keeps its last value instead of
            // throwing.
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
                attributes[reader.ReadString()] = reader.ReadString();
            info.Attributes = attributes;
            // A blob that ends after the attributes reads as one column and an empty curve type;
            // one that has the column count but ends before the curve type gets only the empty
            // curve type.
            info.NumXArrayVals = reader.BaseStream.Position < reader.BaseStream.Length ? reader.ReadInt32() : 1;
            info.CrvType = reader.BaseStream.Position < reader.BaseStream.Length ? reader.ReadString() : "";
            return info;
        }
    }
}
