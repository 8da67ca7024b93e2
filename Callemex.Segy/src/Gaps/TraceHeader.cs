namespace Callemex.Segy
{
    using System.Collections.ObjectModel;
    using System.Globalization;
    using Callemex.Segy.Template;

    /// <summary>
    /// A 240-byte trace header of a SEG-Y file. Its fields are read through the trace header
    /// template of the file's SEG-Y template when asked for, so a change of the template changes
    /// the values.
    /// </summary>
    public class TraceHeader
    {
        internal TraceHeader(byte[] bytes, SegyTemplate segyTemplate)
        {
            Bytes = bytes;
            SegyTemplate = segyTemplate;
        }

        public SegyTemplate SegyTemplate { get; private set; }

        internal byte[] Bytes { get; private set; }

        public HeaderValue CdpNumber => this[HeaderFieldName.CdpNumber];

        public HeaderValue Shotpoint => this[HeaderFieldName.Shotpoint];

        public HeaderValue XLocation => this[HeaderFieldName.XLocation];

        public HeaderValue YLocation => this[HeaderFieldName.YLocation];

        public HeaderValue OffsetDistance => this[HeaderFieldName.OffsetDistance];

        public HeaderValue TraceSampleCount => this[HeaderFieldName.TraceSampleCount];

        /// <summary>
        /// The value of a field, NaN when the template does not place it.
        /// </summary>
        public HeaderValue this[HeaderFieldName name]
        {
            get
            {
                var field = SegyTemplate.TraceHeaderTemplate[name.ToString()];
                return new HeaderValue(field == null ? double.NaN : field.Read(Bytes));
            }
        }
    }

    /// <summary>
    /// The value of a header field.
    /// </summary>
    public struct HeaderValue
    {
        public HeaderValue(double value)
        {
            Value = value;
        }

        public double Value { get; private set; }

        public static implicit operator double(HeaderValue value)
        {
            return value.Value;
        }

        public override string ToString()
        {
            return Value.ToString(CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// The binary header of a SEG-Y file, read through the binary header template.
    /// </summary>
    public class BinaryHeader
    {
        internal BinaryHeader(byte[] bytes, BinaryHeaderTemplate template)
        {
            int Read(HeaderFieldName name)
            {
                var field = template[name.ToString()];
                var value = field == null ? double.NaN : field.Read(bytes);
                return double.IsNaN(value) ? 0 : (int)value;
            }

            SampleInterval = Read(HeaderFieldName.SampleInterval);
            SamplesPerTrace = Read(HeaderFieldName.SamplesPerTrace);
            SampleFormatCode = Read(HeaderFieldName.SampleFormatCode);
            MeasurementSystem = Read(HeaderFieldName.MeasurementSystem);
            FixedLengthTrace = Read(HeaderFieldName.FixedLengthTrace);
        }

        /// <summary>
        /// The sample interval in microseconds (or millimeters / micro-feet in depth).
        /// </summary>
        public int SampleInterval { get; private set; }

        public int SamplesPerTrace { get; private set; }

        public int SampleFormatCode { get; private set; }

        public int MeasurementSystem { get; private set; }

        public int FixedLengthTrace { get; private set; }
    }

    /// <summary>
    /// An inline of a 3D SEG-Y file: its number and the headers of its first and last trace.
    /// </summary>
    public class Inline
    {
        public int Number { get; internal set; }

        public Collection<TraceHeader> TraceHeaders { get; } = new Collection<TraceHeader>();
    }
}
