/*
 * Holds the trace header field definitions that TraceHeader reads through its indexer each time a
 * value is asked for, so replacing a field here changes the values every header gives.
 * LoadRev1Defaults fills the standard layout, and AddFieldDefinition swaps in one definition by
 * name. Lookups go by the string name that CompoundField's constructor takes from
 * HeaderFieldName.ToString(), so a field stored under another name is never found by TraceHeader.
 */
namespace Callemex.Segy.Template
{
    using System.Collections.Generic;
    using System.Linq;
    using Callemex.Applications.SegyDirect.SDK.Template;

    /// <summary>
    /// Where the fields of a SEG-Y trace header are and how they are coded.
    /// </summary>
    public class TraceHeaderTemplate
    {
        public TraceHeaderTemplate()
        {
            // Starts empty, and TraceHeader reads every field as NaN until fields are loaded or
            // added.
            Fields = new List<CompoundField>();
        }

        public TraceHeaderTemplate(bool loadRev1Defaults, bool isBigEndian)
            : this()
        {
            if (loadRev1Defaults)
            {
                // When loadRev1Defaults is false, the list stays empty and isBigEndian is not
                // used.
                LoadRev1Defaults(isBigEndian);
            }
        }

        public List<CompoundField> Fields { get; set; }

        /// <summary>
        /// The field with this name, or null.
        /// </summary>
        public CompoundField this[string name]
        {
            // Returns the first field whose name matches exactly (case-sensitive), or null if none
            // does.
            get { return Fields.FirstOrDefault(f => f.Name == name); }
        }

        /// <summary>
        /// Sets the fields to the SEG-Y Rev1 layout: coordinates scaled by the coordinate scalar,
        /// the shot point by the shot point scalar.
        /// </summary>
        public void LoadRev1Defaults(bool isBigEndian)
        {
            // Clearing drops any field put in earlier through AddFieldDefinition, so a reload
            // brings back the Rev1 layout for every name.
            Fields.Clear();
            Fields.Add(new CompoundField(HeaderFieldName.TraceNumber, Rev1TraceHeaderFieldPostion.TraceNumber, Rev1TraceHeaderDataFormat.TraceNumber, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.CdpNumber, Rev1TraceHeaderFieldPostion.CdpNumber, Rev1TraceHeaderDataFormat.CdpNumber, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.OffsetTraceNumber, Rev1TraceHeaderFieldPostion.OffsetTraceNumber, Rev1TraceHeaderDataFormat.OffsetTraceNumber, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.OffsetDistance, Rev1TraceHeaderFieldPostion.OffsetDistance, Rev1TraceHeaderDataFormat.OffsetDistance, isBigEndian));
            // The coordinate scalar is a field of its own so it can be read, and its position is
            // also passed to XLocation and YLocation below as their scalar.
            Fields.Add(new CompoundField(HeaderFieldName.CoordinateScalar, Rev1TraceHeaderFieldPostion.CoordinateScalar, Rev1TraceHeaderDataFormat.CoordinateScalar, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.CoordinateUnitType, Rev1TraceHeaderFieldPostion.CoordinateUnitType, Rev1TraceHeaderDataFormat.CoordinateUnitType, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.StartZ, Rev1TraceHeaderFieldPostion.StartZ, Rev1TraceHeaderDataFormat.StartZ, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.AdditionalStartZ, Rev1TraceHeaderFieldPostion.AdditionalStartZ, Rev1TraceHeaderDataFormat.AdditionalStartZ, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.TraceSampleCount, Rev1TraceHeaderFieldPostion.TraceSampleCount, Rev1TraceHeaderDataFormat.TraceSampleCount, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.TraceSampleInterval, Rev1TraceHeaderFieldPostion.TraceSampleInterval, Rev1TraceHeaderDataFormat.TraceSampleInterval, isBigEndian));
            // Read applies the 2-byte value at the coordinate scalar's location. For a raw X of
            // 123456, a scalar of -100 gives 1234.56, a scalar of 10 gives 1234560, and a scalar
            // of 0 leaves 123456.
            Fields.Add(new CompoundField(HeaderFieldName.XLocation, Rev1TraceHeaderFieldPostion.XLocation, Rev1TraceHeaderDataFormat.XLocation, isBigEndian, Rev1TraceHeaderFieldPostion.CoordinateScalar));
            Fields.Add(new CompoundField(HeaderFieldName.YLocation, Rev1TraceHeaderFieldPostion.YLocation, Rev1TraceHeaderDataFormat.YLocation, isBigEndian, Rev1TraceHeaderFieldPostion.CoordinateScalar));
            Fields.Add(new CompoundField(HeaderFieldName.Inline, Rev1TraceHeaderFieldPostion.Inline, Rev1TraceHeaderDataFormat.Inline, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.Crossline, Rev1TraceHeaderFieldPostion.Crossline, Rev1TraceHeaderDataFormat.Crossline, isBigEndian));
            // Shotpoint is scaled the same way by the value at the shot point scalar's location.
            // Every other field passes no scalar and stays unscaled.
            Fields.Add(new CompoundField(HeaderFieldName.Shotpoint, Rev1TraceHeaderFieldPostion.Shotpoint, Rev1TraceHeaderDataFormat.Shotpoint, isBigEndian, Rev1TraceHeaderFieldPostion.ShotpointScalar));
            Fields.Add(new CompoundField(HeaderFieldName.ShotpointScalar, Rev1TraceHeaderFieldPostion.ShotpointScalar, Rev1TraceHeaderDataFormat.ShotpointScalar, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.Azimuth, Rev1TraceHeaderFieldPostion.Azimuth, Rev1TraceHeaderDataFormat.Azimuth, isBigEndian));
        }

        /// <summary>
        /// Puts the field in place of the field of the same name.
        /// </summary>
        public void AddFieldDefinition(CompoundField fieldDefinition)
        {
            // Removing every same-named field first leaves exactly one definition of that name,
            // placed at the end of the list.
            Fields.RemoveAll(f => f.Name == fieldDefinition.Name);
            Fields.Add(fieldDefinition);
        }
    }
}
