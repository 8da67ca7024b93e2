namespace Callemex.Applications.SegyDirect.SDK.Template
{
    using System;
    using System.Xml.Serialization;
    using Callemex.Segy;

    /// <summary>
    /// A field of a SEG-Y binary or trace header: its name, the zero-based byte location in the
    /// header, its data format and byte order, and the byte location of the 2-byte scalar that
    /// scales it (-1 for none).
    /// </summary>
    public class CompoundField
    {
        public CompoundField()
        {
            Scalar = -1;
            IsBigEndian = true;
        }

        public CompoundField(HeaderFieldName name, int byteLocation, SegyDataFormat dataFormat, bool isBigEndian, int scalar = -1)
        {
            Name = name.ToString();
            ByteLocation = byteLocation;
            DataFormat = dataFormat;
            IsBigEndian = isBigEndian;
            Scalar = scalar;
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int ByteLocation { get; set; }

        [XmlAttribute]
        public SegyDataFormat DataFormat { get; set; }

        [XmlAttribute]
        public int Scalar { get; set; }

        [XmlAttribute]
        public bool IsBigEndian { get; set; }

        /// <summary>
        /// The number of bytes the field takes.
        /// </summary>
        [XmlIgnore]
        public int Width
        {
            get { return SegyFileAccessor.GetSampleSize((int)DataFormat); }
        }

        /// <summary>
        /// The value of the field in a header, scaled as SEG-Y scalars do: a positive scalar
        /// multiplies, a negative one divides, zero leaves the value. A field outside the header
        /// has no value (NaN).
        /// </summary>
        internal double Read(byte[] header)
        {
            if (ByteLocation < 0 || ByteLocation + Width > header.Length)
            {
                return double.NaN;
            }

            var value = SegyFileAccessor.ReadValue(header, ByteLocation, DataFormat, IsBigEndian);
            if (Scalar >= 0 && Scalar + 2 <= header.Length)
            {
                var scalar = SegyFileAccessor.ReadValue(header, Scalar, SegyDataFormat.Integer2Byte, IsBigEndian);
                if (scalar > 0)
                {
                    value *= scalar;
                }
                else if (scalar < 0)
                {
                    value /= Math.Abs(scalar);
                }
            }

            return value;
        }
    }
}
