namespace Callemex.Segy
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Byte-level access to SEG-Y files: the 3200-byte text header, the 400-byte binary header,
    /// the 3200-byte extended text headers, and traces of a 240-byte header and its samples.
    /// </summary>
    public static class SegyFileAccessor
    {
        internal const int TextHeaderSize = 3200;
        internal const int BinaryHeaderSize = 400;
        internal const int TraceHeaderSize = 240;
        private const int ExtendedHeaderCountPosition = 304;

        /// <summary>
        /// The bytes of one sample (or header field) of a SEG-Y data format code: 2 for 2-byte
        /// integers, 1 for 1-byte integers (code 8), 4 for the others.
        /// </summary>
        internal static int GetSampleSize(int sampleFormatCode)
        {
            switch (sampleFormatCode)
            {
                case (int)SegyDataFormat.Integer2Byte:
                    return 2;
                case 8:
                    return 1;
                default:
                    return 4;
            }
        }

        /// <summary>
        /// The bytes of a trace: its header and its samples.
        /// </summary>
        public static int GetTraceSize(int sampleFormatCode, int sampleCount)
        {
            return TraceHeaderSize + (sampleCount * GetSampleSize(sampleFormatCode));
        }

        /// <summary>
        /// The number of extended text headers that the binary header of the file announces.
        /// </summary>
        public static int GetNumberOfExtendedTextHeaders(string filePath, bool isBigEndian)
        {
            using (var stream = File.OpenRead(filePath))
            {
                var binaryHeader = ReadBytes(stream, TextHeaderSize, BinaryHeaderSize);
                var count = (int)ReadValue(binaryHeader, ExtendedHeaderCountPosition, SegyDataFormat.Integer2Byte, isBigEndian);
                return Math.Max(count, 0);
            }
        }

        /// <summary>
        /// About count trace numbers spread evenly from first to last, both included.
        /// </summary>
        public static IList<int> GetDecimatedTraceNumbers(int first, int last, int count)
        {
            var result = new List<int>();
            var total = last - first + 1;
            if (total <= 0 || count <= 0)
            {
                return result;
            }

            if (count >= total || count == 1)
            {
                for (var trace = first; trace <= last && result.Count < Math.Max(count, 1); trace++)
                {
                    result.Add(trace);
                }

                return result;
            }

            var step = (double)(total - 1) / (count - 1);
            for (var i = 0; i < count; i++)
            {
                var trace = first + (int)Math.Round(i * step);
                if (result.Count == 0 || result[result.Count - 1] != trace)
                {
                    result.Add(trace);
                }
            }

            return result;
        }

        internal static byte[] ReadBytes(Stream stream, long position, int count)
        {
            var buffer = new byte[count];
            stream.Position = position;
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }

                read += n;
            }

            return buffer;
        }

        /// <summary>
        /// A value at a byte offset of a buffer in a SEG-Y data format and byte order.
        /// </summary>
        internal static double ReadValue(byte[] buffer, int offset, SegyDataFormat format, bool isBigEndian)
        {
            var size = GetSampleSize((int)format);
            var bytes = new byte[size];
            Array.Copy(buffer, offset, bytes, 0, size);
            if (isBigEndian == BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            switch (format)
            {
                case SegyDataFormat.Integer2Byte:
                    return BitConverter.ToInt16(bytes, 0);
                case SegyDataFormat.Integer4Byte:
                    return BitConverter.ToInt32(bytes, 0);
                case SegyDataFormat.IeeeFloat:
                    return BitConverter.ToSingle(bytes, 0);
                case SegyDataFormat.IbmFloat:
                    return IbmToDouble(BitConverter.ToUInt32(bytes, 0));
                default:
                    return (sbyte)bytes[0];
            }
        }

        /// <summary>
        /// An IBM System/360 single precision float: sign bit, 7-bit base-16 exponent biased by
        /// 64, 24-bit fraction.
        /// </summary>
        internal static double IbmToDouble(uint ibm)
        {
            var fraction = ibm & 0x00ffffff;
            if (fraction == 0)
            {
                return 0;
            }

            var exponent = (int)((ibm >> 24) & 0x7f) - 64;
            var value = fraction / 16777216.0 * Math.Pow(16, exponent);
            return (ibm & 0x80000000) != 0 ? -value : value;
        }

        /// <summary>
        /// The samples of a trace, read from the bytes after its header.
        /// </summary>
        internal static float[] ReadSamples(byte[] data, int sampleCount, int sampleFormatCode, bool isBigEndian)
        {
            var size = GetSampleSize(sampleFormatCode);
            var samples = new float[sampleCount];
            for (var i = 0; i < sampleCount; i++)
            {
                samples[i] = (float)ReadValue(data, i * size, (SegyDataFormat)sampleFormatCode, isBigEndian);
            }

            return samples;
        }
    }
}
