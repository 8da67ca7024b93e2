/*
 * Converts between raw byte buffers and typed or text forms, and implements an 8-bit compression
 * scheme for float data. Floats are quantized to bytes against a min/max pair, stored as two
 * 4-byte floats ahead of the bytes they describe: either once for the whole buffer, once per line
 * of values, or once per slice. The Float* methods encode and the *ToFloatArray methods decode,
 * returning float data as raw byte arrays of 4 bytes per value. FloatGetMinMax supplies the
 * per-line and per-slice ranges to the encoders. A min and max that are both 0 mark a block whose
 * values are all zero.
 */
namespace Callemex.IO.Brick
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;

    using Brick.Properties;

    public static class BrickConverter
    {
        /// <summary>
        /// ASCII encoding gives one byte per char; chars outside 7-bit ASCII become the encoder's
        /// replacement byte.
        /// </summary>
        public static byte[] ToByteArray(this string input)
        {
            var encoding = new ASCIIEncoding();
            return encoding.GetBytes(input);
        }

        /// <summary>
        /// UnicodeEncoding with default settings writes UTF-16 little-endian, two bytes per UTF-16
        /// code unit, with no byte order mark.
        /// </summary>
        public static byte[] UnicodeToByteArray(this string input)
        {
            var encoding = new UnicodeEncoding();
            return encoding.GetBytes(input);
        }

        /// <summary>
        /// Decodes only the window of length bytes starting at index.
        /// </summary>
        public static string ToAsciiString(this byte[] byteArray, int index, int length)
        {
            var encoding = new ASCIIEncoding();
            return encoding.GetString(byteArray, index, length);
        }

        public static string ToUnicodeString(this byte[] byteArray, int index, int length)
        {
            var encoding = new UnicodeEncoding();
            return encoding.GetString(byteArray, index, length);
        }

        /// <summary>
        /// Reinterprets the bytes as 64-bit integers in machine byte order. The result length
        /// rounds up, so 12 bytes give 2 longs, and the missing bytes of the last long stay zero.
        /// Null input returns null.
        /// </summary>
        public static Int64[] ToInt64Array(this byte[] byteArray)
        {
            if (byteArray == null)
            {
                return null;
            }

            long[] int64Array = new Int64[byteArray.Length / 8
                + (byteArray.Length % 8 > 0 ? 1 : 0)];
            Buffer.BlockCopy(byteArray, 0, int64Array, 0, byteArray.Length);
            return int64Array;
        }

        /// <summary>
        /// Inverse of ToInt64Array at 8 bytes per element. Padding added by ToInt64Array survives a
        /// round trip, so 12 bytes come back as 16.
        /// </summary>
        public static byte[] ToByteArray(this Int64[] int64Array)
        {
            if (int64Array == null)
            {
                return null;
            }

            int size = int64Array.Length * 8;
            byte[] byteArray = new byte[size];
            Buffer.BlockCopy(int64Array, 0, byteArray, 0, size);
            return byteArray;
        }

        /// <summary>
        /// Returns true at the first non-zero byte. Null, empty and all-zero arrays give false.
        /// </summary>
        public static bool HasData(this byte[] byteArray)
        {
            if (byteArray == null)
            {
                return false;
            }

            for (int i = 0; i < byteArray.Length; i++)
            {
                if (byteArray[i] != 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same rounding-up reinterpretation as ToInt64Array but with 4-byte floats, so 6 bytes
        /// give 2 floats with the second half-filled from zeros.
        /// </summary>
        public static float[] ToFloatArray(this byte[] byteArray)
        {
            if (byteArray == null)
            {
                return null;
            }
            float[] floatArray = new float[byteArray.Length / 4 + (byteArray.Length % 4 > 0 ? 1 : 0)];
            Buffer.BlockCopy(byteArray, 0, floatArray, 0, byteArray.Length);

            return floatArray;
        }

        /// <summary>
        /// Bytes per sample for a format, with each scaled format counted at its stored width. Any
        /// format not listed yields 0, which makes buffer sizes computed from it zero.
        /// </summary>
        public static int GetSize(this DataFormat format)
        {
            switch (format)
            {
                case DataFormat.Data8Bit:
                case DataFormat.DataScale8Bit:
                    return 1;
                case DataFormat.Data16Bit:
                case DataFormat.DataScale16Bit:
                    return 2;
                case DataFormat.Data32Bit:
                    return 4;
                default:
                    return 0;
            }
        }

        // - visible for testing
        public static byte[] LineScale8BitToFloatArray(this byte[] data, int dimX)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Each of the dimX lines holds an 8-byte min/max header plus dimY bytes, so
            // data.Length = dimX * (dimY + 8). For example, 2 lines in 28 bytes give 14 - 8 = 6
            // values per line. Decoding is then done as a single z slice.
            int dimY = data.Length / dimX - 8;
            return LineScale8BitToFloatArray(data, dimX, dimY, 1);
        }

        // - visible for testing
        public static byte[] SliceScale8BitToFloatArray(this byte[] data, int dimZ)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            int scaleFactorSize = 8;
            // Each of the dimZ slices is 8 bytes of min/max followed by dimX bytes. For example, 2
            // slices in 36 bytes give (36 - 16) / 2 = 10 values each.
            int dimX = (data.Length - dimZ * scaleFactorSize) / dimZ;

            // Four bytes per decoded float. The array starts zeroed, so skipped slices decode as
            // 0.0.
            byte[] ffloat = new byte[dimX * dimZ * 4];
            for (int k = 0; k < dimZ; k++)
            {
                int offset = k * (dimX + scaleFactorSize);
                float min = BitConverter.ToSingle(data, offset);
                float max = BitConverter.ToSingle(data, offset + 4);
                offset += scaleFactorSize;
                // A min and max of 0 is what the encoders write for an all-zero block, so the
                // slice is left as zeros.
                if (min == 0 && max == 0)
                {
                    continue;
                }
                // A byte b decodes to min + b * (max - min) / 255, so 0 maps to min and 255 to
                // max. For example, min 0, max 51 and byte 5 give 1.0.
                float ratio = (max - min) / 255;
                int outOffset = k * dimX;
                for (int i = 0; i < dimX; i++)
                {
                    // BitConverter writes the float in machine byte order.
                    Buffer.BlockCopy(BitConverter.GetBytes(min + data[offset] * ratio), 0, ffloat,
                                     outOffset * 4, 4);
                    offset++;
                    outOffset++;
                }
            }

            return ffloat;
        }

        // - visible for testing
        public static byte[] LineScale8BitToFloatArray(this byte[] data, int dimX, int dimY, int dimZ)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            int scaleFactorSize = 8;
            // Output holds dimX * dimY * dimZ floats. Input lines are grouped slice by slice, each
            // line being 8 header bytes plus dimY bytes.
            byte[] ffloat = new byte[dimX * dimY * dimZ * 4];

            for (int k = 0; k < dimZ; k++)
            {
                for (int i = 0; i < dimX; i++)
                {
                    int offset = k * dimX * (dimY + scaleFactorSize) + i * (dimY + scaleFactorSize);
                    float min_dz = BitConverter.ToSingle(data, offset);
                    float max_dz = BitConverter.ToSingle(data, offset + 4);
                    if (min_dz == 0 && max_dz == 0)
                    {
                        continue;
                    }

                    float ratio_dz = (max_dz - min_dz) / 255;
                    int outOffset = k * dimX * dimY + i * dimY;

                    for (int j = 0; j < dimY; j++)
                    {
                        // The + 8 skips the line's min/max header to reach sample j.
                        Buffer.BlockCopy(BitConverter.GetBytes(min_dz + data[offset + j + 8] * ratio_dz),
                                         0, ffloat, (outOffset + j) * 4, 4);
                    }
                }
            }

            return ffloat;
        }

        // - visible for testing
        public static byte[] Scale8BitToFloatArray(this byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // One 8-byte min/max header covers the whole buffer, so every remaining byte is a
            // value, and data must hold at least that header.
            int byteSize = data.Length - 8;
            byte[] ffloat = new byte[byteSize * 4];
            float dataMin = BitConverter.ToSingle(data, 0);
            float dataMax = BitConverter.ToSingle(data, 4);
            if (dataMin == 0 && dataMax == 0)
            {
                return ffloat;
            }
            float ratio = (dataMax - dataMin) / 255;
            for (int i = 0; i < byteSize; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes(dataMin + data[i + 8] * ratio), 0, ffloat, i * 4, 4);
            }
            return ffloat;
        }

        // - visible for testing
        public static byte[] Scale8BitToFloatArray(this byte[] data, float min, float max)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Same decoding, but min and max come from the caller, so every byte is a value and
            // there is no header.
            int byteSize = data.Length;
            byte[] ffloat = new byte[byteSize * 4];

            if (min == 0 && max == 0)
            {
                return ffloat;
            }
            float ratio = (max - min) / 255;
            for (int i = 0; i < byteSize; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes(min + data[i] * ratio), 0, ffloat, i * 4, 4);
            }
            return ffloat;
        }

        // - visible for testing
        public static byte[] FloatToScale8Bit(this byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // The search starts at opposite extremes so the first float replaces both. Reads step
            // 4 bytes, so a length that is not a multiple of 4 makes the last BitConverter read
            // throw.
            float max = float.MinValue;
            float min = float.MaxValue;
            float fData;

            for (int i = 0; i < data.Length; i += 4)
            {
                fData = BitConverter.ToSingle(data, i);
                if (min > fData)
                {
                    min = fData;
                }
                if (max < fData)
                {
                    max = fData;
                }
            }

            // One byte per float plus the 8-byte header. An all-zero input returns everything
            // zero, which the decoders read back as zeros.
            byte[] bytefile = new byte[data.Length / 4 + 8];
            if (min == 0 && max == 0)
            {
                return bytefile;
            }

            Buffer.BlockCopy(BitConverter.GetBytes(min), 0, bytefile, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(max), 0, bytefile, 4, 4);

            // Each value becomes round((value - min) / ratio). For example, min 0 and max 51 give
            // ratio 0.2, so 1.0 becomes 5; min maps to 0 and max to 255.
            float ratio = (max - min) / 255;
            int offset = 0;
            for (int i = 0; i < data.Length; i += 4)
            {
                fData = BitConverter.ToSingle(data, i);
                bytefile[8 + offset++] = (byte)(Math.Round((fData - min) / ratio));
            }
            return bytefile;
        }

        // - visible for testing
        public static byte[] FloatToLineScale8Bit(this byte[] data, int dimX)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Output is dimX lines of 8 header bytes plus dimYZ bytes each, the layout
            // LineScale8BitToFloatArray reads with one slice. For example, 48 bytes of data with
            // dimX 2 give 6 floats per line and 2 * 14 = 28 bytes.
            byte[] file = new byte[(data.Length / (4 * dimX) + 8) * dimX];

            float max, min, value, ratio;
            int offset, outOffset;

            int dimYZ = data.Length / (dimX * 4);
            for (int i = 0; i < dimX; i++)
            {
                // offset starts as a float index, the unit FloatGetMinMax expects, and is turned
                // into a byte offset before the values are read.
                offset = i * dimYZ;
                FloatGetMinMax(data, offset, dimYZ, out min, out max);
                // Each output line begins with its own min and max, so each line is scaled to its
                // own range.
                outOffset = i * (dimYZ + 8);
                Buffer.BlockCopy(BitConverter.GetBytes(min), 0, file, outOffset, 4);
                Buffer.BlockCopy(BitConverter.GetBytes(max), 0, file, outOffset + 4, 4);
                outOffset += 8;
                ratio = (max - min) / 255;
                // Converts to a byte offset for BitConverter.ToSingle.
                offset *= 4;
                for (int j = 0; j < dimYZ; j++)
                {
                    value = BitConverter.ToSingle(data, offset + j * 4);
                    file[outOffset + j] = (byte)Math.Round((value - min) / ratio);
                }
            }
            return file;
        }

        public static byte[] FloatToSliceScale8Bit(this byte[] data, int dimZ)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            int scaleFactorSize = 8;
            // The output holds dimZ slices, each 8 header bytes plus dimXY bytes, which is the
            // layout SliceScale8BitToFloatArray decodes.
            byte[] file = new byte[data.Length / 4 + dimZ * scaleFactorSize];

            float max, min, value, ratio;
            int offset, outOffset;

            // Floats per slice. For example, 80 bytes with dimZ 2 give 10.
            int dimXY = data.Length / (dimZ * 4);
            for (int k = 0; k < dimZ; k++)
            {
                offset = k * dimXY;
                FloatGetMinMax(data, offset, dimXY, out min, out max);
                outOffset = k * (dimXY + scaleFactorSize);
                Buffer.BlockCopy(BitConverter.GetBytes(min), 0, file, outOffset, 4);
                Buffer.BlockCopy(BitConverter.GetBytes(max), 0, file, outOffset + 4, 4);
                outOffset += 8;
                ratio = (max - min) / 255;
                offset *= 4;
                for (int i = 0; i < dimXY; i++)
                {
                    value = BitConverter.ToSingle(data, offset + i * 4);
                    file[outOffset + i] = (byte)Math.Round((value - min) / ratio);
                }
            }
            return file;
        }

        // - Visible for testing
        public static byte[] FloatToScale8Bit(this byte[] data, float min, float max)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // No header is written, because min and max are supplied by the caller; this matches
            // the header-less Scale8BitToFloatArray overload.
            byte[] result = new byte[data.Length / 4];
            if (min == 0 && max == 0)
            {
                return result;
            }

            float fData;
            float ratio = (max - min) / 255;
            int offset = 0;
            for (int i = 0; i < data.Length; i += 4)
            {
                fData = BitConverter.ToSingle(data, i);
                // Values outside [min, max] are clamped, so the scaled result stays within 0..255
                // before the byte cast.
                if (fData < min)
                {
                    fData = min;
                }
                else if (fData > max)
                {
                    fData = max;
                }
                result[offset++] = (byte)Math.Round((fData - min) / ratio);
            }

            return result;
        }

        /// <summary>
        /// Scans count floats starting at float index startIndex, which is byte offset startIndex *
        /// 4, and returns their smallest and largest values. With count 0 the outputs keep their
        /// starting values, float.MaxValue for min and float.MinValue for max.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "4#")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
        public static void FloatGetMinMax(this byte[] data, int startIndex, int count, out float min, out float max)
        {
            // Min start at max value, Max start at min value
            min = float.MaxValue;
            max = float.MinValue;

            if (data == null)
            {
                throw new ArgumentNullException(Resources.NullMessage);
            }

            // startIndex =  start position in terms of float index
            // count = number of floats
            if (startIndex < 0 || startIndex >= data.Length)
            {
                throw new ArgumentOutOfRangeException(Resources.OutOfRangeIndexMessage);
            }

            // Converts the float index to a byte position for BitConverter reads.
            int byteIndex = startIndex * 4;

            for (int i = 0; i < count; i++)
            {
                float value = BitConverter.ToSingle(data, byteIndex + i * 4);
                if (value < min)
                {
                    min = value;
                }
                if (value > max) {
                    max = value;
                }
            }
        }
    }
}
