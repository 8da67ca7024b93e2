/*
 * Holds the field definitions for the SEG-Y binary header and, on request, fills them with the
 * Rev1 layout. BinaryHeader looks each field up by name through the indexer and reads it as an
 * integer, turning a missing field into 0.
 */
namespace Callemex.Segy.Template
{
    using System.Collections.Generic;
    using System.Linq;
    using Callemex.Applications.SegyDirect.SDK.Template;

    /// <summary>
    /// Where the fields of the 400-byte SEG-Y binary header are and how they are coded.
    /// </summary>
    public class BinaryHeaderTemplate
    {
        public BinaryHeaderTemplate()
        {
            // Starts empty, so the indexer returns null for every name until fields are added or
            // LoadRev1Defaults runs.
            Fields = new List<CompoundField>();
        }

        public BinaryHeaderTemplate(bool loadRev1Defaults, bool isBigEndian)
            : this()
        {
            if (loadRev1Defaults)
            {
                LoadRev1Defaults(isBigEndian);
            }
        }

        public List<CompoundField> Fields { get; set; }

        /// <summary>
        /// The field with this name, or null.
        /// </summary>
        public CompoundField this[string name]
        {
            // Matches the stored name exactly, which CompoundField takes from
            // HeaderFieldName.ToString(); with duplicate names the first wins.
            get { return Fields.FirstOrDefault(f => f.Name == name); }
        }

        public void LoadRev1Defaults(bool isBigEndian)
        {
            // Clearing first keeps a repeated call from leaving two definitions of each name.
            Fields.Clear();
            // None of these passes a scalar, so each keeps the default -1 and is read unscaled.
            Fields.Add(new CompoundField(HeaderFieldName.SampleInterval, Rev1BinaryHeaderFieldPostion.SampleInterval, Rev1BinaryHeaderDataFormat.SampleInterval, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.SamplesPerTrace, Rev1BinaryHeaderFieldPostion.SamplesPerTrace, Rev1BinaryHeaderDataFormat.SamplesPerTrace, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.SampleFormatCode, Rev1BinaryHeaderFieldPostion.SampleFormatCode, Rev1BinaryHeaderDataFormat.SampleFormatCode, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.MeasurementSystem, Rev1BinaryHeaderFieldPostion.MeasurementSystem, Rev1BinaryHeaderDataFormat.MeasurementSystem, isBigEndian));
            Fields.Add(new CompoundField(HeaderFieldName.FixedLengthTrace, Rev1BinaryHeaderFieldPostion.FixedLengthTrace, Rev1BinaryHeaderDataFormat.FixedLengthTrace, isBigEndian));
        }
    }
}
