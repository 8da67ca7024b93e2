/*
 * Decodes the big-endian binary value types of a DLIS file from a seekable stream. Short reads
 * become fixed fill values such as -999, -999.25, 65535 or 4294967295, and out-of-range floats
 * also become -999.25. All scalar readers share one BinaryReader and one stream position, so each
 * call consumes bytes in file order and callers must invoke them in the order the record lays them
 * out. Composite readers (OBNAME, ATTREF, OBJREF, TIDENT) chain the scalar ones, and ReadValue and
 * ReadValues dispatch by representation code. Two scanning methods find the storage unit label and
 * the next visible record header, and put the position back when nothing is found.
 */
using System;
using System.Text;
using System.IO;

using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    public class DlisStreamReader : IDisposable
    {
        /// <summary>
        /// Underlying stream wrapped by reader. Methods mix direct stream calls (Position,
        /// ReadByte, Read) with BinaryReader calls on this same stream, so they all advance one
        /// shared position.
        /// </summary>
        private Stream stream;
        private BinaryReader reader;

        /// <summary>
        /// Numbers bits from the left: index 1 tests 0x80 and index 8 tests 0x01, the order
        /// getMantissaFrom and ReadVSINGL walk in. Any other index returns false.
        /// </summary>
        private bool bit(int index, byte aByte)
        {
            switch (index)
            {
                case 1: return (0x80 & aByte) > 0;
                case 2: return (0x40 & aByte) > 0;
                case 3: return (0x20 & aByte) > 0;
                case 4: return (0x10 & aByte) > 0;
                case 5: return (0x8 & aByte) > 0;
                case 6: return (0x4 & aByte) > 0;
                case 7: return (0x2 & aByte) > 0;
                case 8: return (0x1 & aByte) > 0;
                default: return false;
            }
        }

        /// <summary>
        /// Sums 2^-p for each set bit, walking left to right from the 1-based bit position startBit
        /// across buf while p runs from startPower to endPower inclusive. Bits 1–8 lie in buf[0],
        /// 9–16 in buf[1], and so on. Example: ReadVSINGL passes startBit 10 with powers 2..24, so
        /// bit 2 of buf[1] is worth 0.25 and bit 3 is worth 0.125. That covers 23 bits: 7 in buf[1]
        /// and 8 each in buf[2] and buf[3].
        /// </summary>
        private float getMantissaFrom(byte[] buf, int startBit, int startPower, int endPower)
        {
            float result = 0.0f;

            int index;
            int ibit = startBit;

            // Converts the absolute bit position into a byte index and a 1..8 bit within that
            // byte, e.g. startBit 10 gives index 1, ibit 2.
            if (startBit <= 8)
            {
                index = 0;
            }
            else if (startBit <= 16)
            {
                index = 1;
                ibit = ibit - 8;
            }
            else if (startBit <= 24)
            {
                index = 2;
                ibit = ibit - 16;
            }
            else
            {
                index = 3;
                ibit = ibit - 24;
            }

            byte theByte = buf[index];

            while (true)
            {
                if (bit(ibit, theByte))
                    result = result + (float)Math.Pow(2, -startPower);

                ibit++;
                startPower++;

                // The power is checked after it is incremented, so the bit for endPower is still
                // counted before the loop stops.
                if (startPower > endPower) 
                      break;

                // After bit 8 the walk moves on to bit 1 of the next byte. It stops early if buf
                // has no next byte, leaving the lower powers as zero.
                if (ibit > 8)
                {
                    ibit = 1;
                    index++;

                    if (index > buf.Length - 1)
                       break;

                    theByte = buf[index];
                }
            }

            return result;
        }
 
        /// <summary>
        /// Caps a requested byte count to what lies between the current position and the stream
        /// end, and also to int.MaxValue, because BinaryReader.ReadBytes takes an int. The bulk
        /// readers then learn how many whole values were present from the length of the returned
        /// array. Example: asking for 12 bytes with 7 left returns 7.
        /// </summary>
        private int availableLength(ulong length)
        {
            long remaining = stream.Length - stream.Position;
            if (remaining < 0)
                remaining = 0;
            if (remaining > int.MaxValue)
                remaining = int.MaxValue;

            return (int)Math.Min(length, (ulong)remaining);
        }

        /// <summary>
        /// Replaces NaN, and any double at or beyond the single-precision maximum magnitude (about
        /// 3.4e38), with the fill value -999.25. Infinities fall in that range too. Example: 1e39
        /// becomes -999.25, while 1e38 passes unchanged.
        /// </summary>
        private double rangeCheck(double value)
        {
            if (((value >= 3.4028234663852886E38) ||
              (value <= -3.4028234663852886E38) ||
              double.IsNaN(value)))
                return -999.25;

            return value;
        }

        /// <summary>
        /// The float overload maps only infinities and NaN to -999.25; every finite float passes
        /// unchanged.
        /// </summary>
        private float rangeCheck(float value)
        {
            if ((float.IsInfinity(value) ||
              float.IsNaN(value)))
                return -999.25f;

            return value;
        }

        #region Constructors
        /// <summary>
        /// Uses an empty MemoryStream: Length is 0, so capped bulk reads return empty arrays and
        /// single-byte reads hit end of stream.
        /// </summary>
        public DlisStreamReader()
        {
            stream = new MemoryStream();
            reader = new BinaryReader(stream);
        }

        /// <summary>
        /// A bufferSize of 0 opens the file with FileStream defaults. Any other value uses that
        /// buffer size, FileShare.None (no other handle may open the file meanwhile) and the
        /// sequential-scan hint.
        /// </summary>
        public DlisStreamReader(string fileName, int bufferSize)
        {
            if (bufferSize == 0)
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            else
               stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None, bufferSize, FileOptions.SequentialScan);
            reader = new BinaryReader(stream);
        }


        /// <summary>
        /// Rewinds the given stream to 0, so it must support seeking. Dispose later disposes this
        /// stream as well.
        /// </summary>
        public DlisStreamReader(Stream stream)
        {
            this.stream = stream;
            this.stream.Position = 0;
            reader = new BinaryReader(stream);
        }
        #endregion
        

        #region Overrides of IDisposable
        /// <summary>
        /// Disposes the stream, closes the reader and clears the reader reference. Reader-based
        /// calls made after this throw.
        /// </summary>
        public void Dispose()
        {
            stream.Dispose();
            reader.Close();
            reader = null;
        }
        #endregion

        #region Scaler Types
        /// <summary>
        /// Throws EndOfStreamException at end of stream, unlike the ReadBytes-based readers, which
        /// return fewer bytes.
        /// </summary>
        public byte ReadByte()
        {
            return reader.ReadByte();
        }

        /// <summary>
        /// Returns up to length bytes; the array is shorter, and empty at the very end, when the
        /// stream runs out first.
        /// </summary>
        public byte[] ReadBytes(uint length)
        {
            return reader.ReadBytes(availableLength(length));
        }

        /// <summary>
        /// Decodes the bytes as UTF-8; a truncated read yields a shorter string rather than an
        /// error.
        /// </summary>
        public string ReadString(uint length)
        {
            byte[] bytes = reader.ReadBytes(availableLength(length));
            return UTF8Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// USHORT values take one byte each, so the capped raw byte array is the result. Unlike the
        /// other bulk readers it is not padded and may be shorter than count.
        /// </summary>
        public byte[] ReadUSHORTMultiple(uint count)
        {
            return reader.ReadBytes(availableLength(count));
        }
   
        public byte ReadUSHORT()
        {
            return reader.ReadByte();
        }


        /// <summary>
        /// Pattern shared by the Multiple readers: one capped read of count*size bytes, computed in
        /// ulong so the product cannot wrap. It decodes j whole values and fills the remaining
        /// count - j slots with a fill value, 65535 here. Example: count 3 with 5 bytes left gives
        /// j = 2 and values[2] = 65535; the odd fifth byte is consumed but unused.
        /// </summary>
        public UInt16[] ReadUNORMMultiple(uint count)
        {
            UInt16[] values = new UInt16[count];
            uint sz = DLIS.Reader.DLISUtils.SizeFromRepCode(RepresentationCode.UNORM);
            byte[] bytes = reader.ReadBytes(availableLength((ulong)count * sz));

            int j = (int)(bytes.Length / sz);
            int i = 0;
            for (; i < j; i++)
            {
                int srcIdx = i * 2;
                // High byte first, e.g. 0x01 0x02 gives 258.
                values[i] = (ushort)(((bytes[srcIdx]) << 8) |
                  ((bytes[srcIdx + 1])));
            }

            for (; i < count; i++)
            {
                values[i] = 65535;
            }

            return values;
        }

        /// <summary>
        /// Needs two bytes; with fewer left, ReadBytes returns a shorter array and indexing it
        /// throws.
        /// </summary>
        public UInt16 ReadUNORM()
        {
            UInt16 val = 0;
            byte[] dest = reader.ReadBytes(2);
            val = (UInt16)(((dest[0]) << 8) | ((dest[1])));
            return val;
        }

        /// <summary>
        /// Same capped-read pattern with 4-byte values; missing values become 4294967295
        /// (uint.MaxValue).
        /// </summary>
        public UInt32[] ReadULONGMultiple(uint count)
        {
            UInt32[] values = new UInt32[count];
            uint sz = DLIS.Reader.DLISUtils.SizeFromRepCode(RepresentationCode.ULONG);
            byte[] bytes = reader.ReadBytes(availableLength((ulong)count * sz));

            int j = (int)(bytes.Length / sz);
            int i = 0;
            for (; i < j; i++)
            {
                int srcIdx = (int)(i * sz);
                // The shifts and OR run in int, and the cast to uint keeps the bit pattern. So
                // 0x00 0x00 0x01 0x00 gives 256 and 0xFF 0xFF 0xFF 0xFF gives 4294967295.
                values[i] =
                    (uint)(((bytes[srcIdx]) << 24) |
                    ((bytes[srcIdx + 1]) << 16) |
                    ((bytes[srcIdx + 2]) << 8) |
                    ((bytes[srcIdx + 3])));
            }

            for (; i < count; i++)
            {
                values[i] = 4294967295;
            }

            return values;
        }

        /// <summary>
        /// Needs four bytes; fewer remaining makes the indexing throw.
        /// </summary>
        public UInt32 ReadULONG()
        {
            UInt32 val = 0;
            byte[] dest = reader.ReadBytes(4);
            val = (UInt32)(((dest[0]) << 24) |
              ((dest[1]) << 16) |
              ((dest[2]) << 8) |
              ((dest[3])));
            return val;
        }

        /// <summary>
        /// Reads the first byte and steps the position back one, so the chosen branch rereads it as
        /// part of the value. Its top two bits pick the width. 0x: 1 byte, value in its low 7 bits.
        /// 10: 2 bytes, low 6 bits then the next byte. 11: 4 bytes, low 6 bits then three more.
        /// Examples: 0x05 gives 5; 0x81 0x00 gives 256; 0xC0 0x01 0x00 0x00 gives 65536.
        /// </summary>
        public UInt32 ReadUVARI()
        {
            byte val = reader.ReadByte();
            stream.Position--;

            if ((val & 0x80) == 0)
            {
                uint result = (uint)ReadByte();
                return (uint)(result & 0x7F);
            }
            else if ((val & 0x40) == 0)
            {
                byte[] v = reader.ReadBytes(2);
                uint result = v[0] & 0x3Fu;

                // If the stream ends inside the value, only the masked first byte is returned.
                if (v.Length == 2)
                    result = (result << 8) + v[1];

                return result;
            }

            byte[] b = reader.ReadBytes(4);
            uint result2 = b[0] & 0x3Fu;

            if (b.Length == 4)
                result2 = (result2 << 24) + (((uint)b[1]) << 16) + (((uint)b[2]) << 8) + b[3];

            return result2;
        }

        /// <summary>
        /// Reads a big-endian signed 16-bit word. The low 4 bits are the exponent, offset by 15,
        /// and the word with those bits cleared (t1 &amp; -16) is the mantissa, scaled by
        /// 2^exponent. Example: 0x00 0x1F gives t1 = 31, exponent 15 - 15 = 0 and mantissa 16, so
        /// the result is 16.
        /// </summary>
        public float ReadFSHORT()
        {
            var d = ReadBytes(2);
            var t1 = (short)((d[0] << 8 | d[1]));
            int exponent = (t1 & 0x0f);
            exponent = exponent - 15;
            float man = (t1 & -16);
            return (float)rangeCheck(man * Math.Pow(2, exponent));
        }

        /// <summary>
        /// Each 4-byte big-endian group is rebuilt as an int and written back least significant
        /// byte first. BitConverter.ToSingle on a little-endian machine then reads it as an IEEE
        /// single, and inf or NaN becomes -999.25. Slots past the data become -999.
        /// </summary>
        public float[] ReadFSINGLMultiple(uint count)
        {
            float[] values = new float[count];
            uint sz = DLIS.Reader.DLISUtils.SizeFromRepCode(RepresentationCode.FSINGL);
            byte[] bytes = reader.ReadBytes(availableLength((ulong)count * sz));

            int j = (int)(bytes.Length / sz);
            int i = 0;
            for (; i < j; i++)
            {
                long sidx = i * sz;
                int nRepValue = ((bytes[sidx] << 24) |
                   (bytes[sidx + 1] << 16) |
                   (bytes[sidx + 2] << 8) |
                   (bytes[sidx + 3]));

                // Example: 3F 80 00 00 gives nRepValue 0x3F800000, stored back as 00 00 80 3F,
                // which ToSingle reads as 1.0.
                bytes[sidx] = (byte)(nRepValue & 0xFF);       // First byte.
                bytes[sidx + 1] = (byte)((nRepValue >> 8) & 0xFF);    // Second byte.
                bytes[sidx + 2] = (byte)((nRepValue >> 16) & 0xFF); // Third byte.
                bytes[sidx + 3] = (byte)((nRepValue >> 24) & 0xFF); // Fourth byte.

                values[i] = rangeCheck(BitConverter.ToSingle(bytes, (int)sidx));
            }

            for (; i < count; i++)
            {
                values[i] = -999;
            }


            return values;
        }

        /// <summary>
        /// Nested generic delegate named Func; inside this class it is the type TryRead takes, not
        /// System.Func.
        /// </summary>
        public delegate T Func<T>();

        /// <summary>
        /// Runs the decoding lambda and turns any exception into -999, such as end of stream or a
        /// short array indexed past its end. Bytes consumed before the failure stay consumed.
        /// </summary>
        private int TryRead(Func<int> action)
        {
            try
            {
                return action();
            }
            catch (Exception)
            {
                return -999;
            }
        }

        /// <summary>
        /// Reversing the big-endian bytes lets BitConverter read them on a little-endian machine;
        /// ToSingle needs all four bytes.
        /// </summary>
        public float ReadFSINGL()
        {
            byte[] bytes = ReadBytes(4);
            Array.Reverse(bytes);

            return rangeCheck(BitConverter.ToSingle(bytes, 0));
        }

        /// <summary>
        /// Decodes the leading single, then reads and discards the next 4 bytes so the position
        /// lands past the whole value; only the first float is returned.
        /// </summary>
        public float ReadFSING1()
        {
            float t = ReadFSINGL();
            ReadBytes(4);

            return rangeCheck(t);
        }

        /// <summary>
        /// As ReadFSING1, but 8 trailing bytes are skipped.
        /// </summary>
        public float ReadFSING2()
        {
            float t = ReadFSINGL();
            ReadBytes(8);

            return rangeCheck(t);
        }

        /// <summary>
        /// Swaps the bytes within each 16-bit half (order 1,0,3,2), so t[0] holds the sign and high
        /// exponent bits. The exponent is the other 7 bits of t[0] shifted left, plus bit 1 of
        /// t[1]. The mantissa is the 23 bits from bit 10 on, and the value is
        /// sign*(0.5+mantissa)*2^(exp-128). Example: stored 80 40 00 00 becomes t = 40 80 00 00,
        /// giving sign +1, expbyte 128, exp 129, mantissa 0 and a result of 1.0.
        /// </summary>
        public float ReadVSINGL()
        {
            byte[] t1 = ReadBytes(4);
            byte[] t = { t1[1], t1[0], t1[3], t1[2] };
            int sign = 0;

            if (bit(1, t[0]))
                sign = -1;
            else
                sign = +1;

            byte expbyte = (byte)(t[0]);
            if (sign == -1)
                expbyte = (byte)(expbyte & 0x7F); // Strip off the sign bit.
            expbyte = (byte)(expbyte << 1);

            int exp = 0;
            if (bit(1, t[1]))
                exp = expbyte + 1;       // If most significant mantissa bit is set, increment exp.
            else
                exp = (expbyte);

            float mantissa = getMantissaFrom(t, 10, 2, 24);

            float f = 0;
            // A zero exponent gives 0 when the sign is positive and the fill -999.25 when it is
            // negative.
            if (exp > 0)
                f = (float)(sign * (0.5 + mantissa) * (float)Math.Pow(2, exp - 128));
            else if (exp == 0 && sign == 1)
                f = 0;
            else if (exp == 0 && sign == -1)
                f = rangeCheck(-999.25f); // -999.25 or INVALID

            return rangeCheck(f);
        }

        /// <summary>
        /// Assembles each 8-byte big-endian group into a ulong and reinterprets it with
        /// Int64BitsToDouble, which does not depend on machine byte order. For example, 3F F0 00 00
        /// 00 00 00 00 gives 1.0. No rangeCheck is applied here; slots past the data become -999.
        /// </summary>
        public double[] ReadFDOUBLMultiple(uint count)
        {
            double[] values = new double[count];
            uint sz = DLIS.Reader.DLISUtils.SizeFromRepCode(RepresentationCode.FDOUBL);
            byte[] bytes = reader.ReadBytes(availableLength((ulong)count * sz));

            int j = (int)(bytes.Length / sz);
            int i = 0;
            for (; i < j; i++)
            {
                int src_idx = i * 8;
                ulong val = ((ulong)bytes[src_idx] << 56) |
                  ((ulong)bytes[src_idx + 1] << 48) |
                  ((ulong)bytes[src_idx + 2] << 40) |
                  ((ulong)bytes[src_idx + 3] << 32) |
                  ((ulong)bytes[src_idx + 4] << 24) |
                  ((ulong)bytes[src_idx + 5] << 16) |
                  ((ulong)bytes[src_idx + 6] << 8) |
                  (bytes[src_idx + 7]);
                values[i] = BitConverter.Int64BitsToDouble((long)val);
            }

            for (; i < count; i++)
            {
                values[i] = -999;
            }

            return values;
        }

        /// <summary>
        /// Same decoding for one value, also without rangeCheck; ReadFDOUB1 and ReadFDOUB2 apply it
        /// afterwards.
        /// </summary>
        public double ReadFDOUBL()
        {
            byte[] dest = ReadBytes(8);
            UInt64 val = ((ulong)dest[0] << 56) |
              ((ulong)dest[1] << 48) |
              ((ulong)dest[2] << 40) |
              ((ulong)dest[3] << 32) |
              ((ulong)dest[4] << 24) |
              ((ulong)dest[5] << 16) |
              ((ulong)dest[6] << 8) |
              (dest[7]);

            return BitConverter.Int64BitsToDouble((long)val);
        }

        /// <summary>
        /// Decodes the leading double, then skips the 8 bytes that follow. rangeCheck turns any
        /// value at or beyond float range into -999.25.
        /// </summary>
        public double ReadFDOUB1()
        {
            double t = ReadFDOUBL();
            ReadBytes(8);

            return rangeCheck(t);
        }

        /// <summary>
        /// As ReadFDOUB1, but 16 trailing bytes are skipped.
        /// </summary>
        public double ReadFDOUB2()
        {
            double t = ReadFDOUBL();
            ReadBytes(16);

            return rangeCheck(t);
        }

        /// <summary>
        /// ReadISINGL, ReadCSINGL and ReadCDOUBL only consume 4, 8 and 16 bytes, so later reads
        /// stay aligned, and return 0 without decoding.
        /// </summary>
        public float ReadISINGL()
        {
            ReadBytes(4);

            return 0;
        }

        public float ReadCSINGL()
        {
            ReadBytes(8);

            return 0;
        }

        public double ReadCDOUBL()
        {
            ReadBytes(16);

            return 0;
        }

        /// <summary>
        /// Every byte read is one value, sign-extended through sbyte, e.g. 0xFF gives -1 and 0x7F
        /// gives 127. Slots past the data become -999.
        /// </summary>
        public int[] ReadSSHORTMultiple(uint count)
        {
            int[] values = new int[count];
            uint sz = DLIS.Reader.DLISUtils.SizeFromRepCode(RepresentationCode.SSHORT);
            byte[] bytes = reader.ReadBytes(availableLength((ulong)count * sz));

            int j = bytes.Length;
            int i = 0;
            for (; i < j; i++)
            {
                var t = bytes[i];
                values[i] = (sbyte)t;
            }

            for (; i < count; i++)
            {
                values[i] = -999;
            }

            return values;
        }

        /// <summary>
        /// Through TryRead, end of stream yields -999 instead of the exception ReadByte would
        /// throw.
        /// </summary>
        public int ReadSSHORT()
        {
            return TryRead(() =>
            {
                var b = ReadByte();
                return (sbyte)b;
            });
        }

        /// <summary>
        /// Big-endian 16-bit values; the cast to short gives two's complement, e.g. 0xFF 0xFE gives
        /// -2. Slots past the data become -999.
        /// </summary>
        public short[] ReadSNORMMultiple(uint count)
        {
            short[] values = new short[count];
            uint sz = DLIS.Reader.DLISUtils.SizeFromRepCode(RepresentationCode.SNORM);
            byte[] bytes = reader.ReadBytes(availableLength((ulong)count * sz));

            int j = (int)(bytes.Length / sz);
            int i = 0;
            for (; i < j; i++)
            {

                int src_idx = 2 * i;
                values[i] = (short)((bytes[src_idx] << 8) |
                  (bytes[src_idx + 1]));
            }
            for (; i < count; i++)
            {
                values[i] = -999;
            }
            return values;
        }

        /// <summary>
        /// Fewer than two bytes makes b[1] throw, and TryRead turns that into -999.
        /// </summary>
        public short ReadSNORM()
        {
            return (short)TryRead(() =>
            {
                var b = ReadBytes(2);
                return (short)((b[0] << 8) | (b[1]));
            });
        }

        /// <summary>
        /// Big-endian 32-bit values; the int OR already yields two's complement, e.g. FF FF FF FF
        /// gives -1. Slots past the data become -999.
        /// </summary>
        public int[] ReadSLONGMultiple(uint count)
        {
            int[] values = new int[count];
            uint sz = DLIS.Reader.DLISUtils.SizeFromRepCode(RepresentationCode.SLONG);
            byte[] bytes = reader.ReadBytes(availableLength((ulong)count * sz));

            int j = (int)(bytes.Length / sz);
            int i = 0;
            for (; i < j; i++)
            {
                int src_idx = (int)(i * sz);
                values[i] = ((bytes[src_idx] << 24) |
                    (bytes[src_idx + 1] << 16) |
                    (bytes[src_idx + 2] << 8) |
                    (bytes[src_idx + 3]));
            }
            for (; i < count; i++)
            {
                values[i] = -999;
            }
            return values;
        }

        /// <summary>
        /// Fewer than four bytes remaining gives -999 through TryRead.
        /// </summary>
        public int ReadSLONG()
        {
            return TryRead(() =>
            {
                byte[] b = ReadBytes(4);
                return ((b[0] << 24) |
                  (b[1] << 16) |
                  (b[2] << 8) |
                  (b[3]));
            });
        }

        /// <summary>
        /// Reads eight one-byte fields: the year as an offset from 1900 (0x64 gives 2000), a byte
        /// whose low nibble is the month, then day, hour, minute and second, followed by two bytes
        /// that are read and discarded. If DateTime rejects the fields, the catch block adjusts
        /// them and builds the date a second time. That second construction is not guarded.
        /// </summary>
        public System.DateTime ReadDTIME()
        {
            int year = ReadUSHORT() + 1900;
            int tz_mon = ReadUSHORT();
            // Only the low nibble is used, so the high nibble of this byte does not affect the
            // month.
            int month = (tz_mon & 0x0f);
            int day = ReadUSHORT();
            int hour = ReadUSHORT();
            int minute = ReadUSHORT();
            int second = ReadUSHORT();
            ReadUSHORT(); // centisecond
            ReadUSHORT(); // spare

            try
            {
                return new System.DateTime(year, month, day, hour, minute, second);
            }
            catch
            {
                // Handles invalid stored dates such as DTIME = 0,32 or 0,0

                if (month < 1)
                    month = 1;
                else if (month > 12)
                    month = 12;

                // A day of 0 is raised to 1; in that case hour, minute and second are kept as
                // read.
                if (day < 1)
                    day = 1;
                else
                {
                    switch (month)
                    {
                        case 1:
                        case 3:
                        case 5:
                        case 7:
                        case 8:
                        case 10:
                        case 12:
                            if (day > 31)
                                day = 31;
                            break;
                        case 4:
                        case 6:
                        case 9:
                        case 11:
                            if (day > 30)
                                day = 30;
                            break;
                        // February is capped at 28 whatever the year, e.g. 2000-02-30 becomes
                        // 2000-02-28.
                        case 2:
                            if (day > 28)
                                day = 28;
                            break;
                    }

                    if (hour < 0)
                        hour = 0;
                    else if (hour > 23)
                        hour = 23;

                    if (minute < 0)
                        minute = 0;
                    else if (minute > 59)
                        minute = 59;

                    if (second < 0)
                        second = 0;
                    else if (second > 59)
                        second = 59;
                }


                return new System.DateTime(year, month, day, hour, minute, second);
            }
        }

        /// <summary>
        /// ORIGIN uses the UVARI encoding.
        /// </summary>
        public uint ReadORIGIN()
        {
            return ReadUVARI();
        }

        /// <summary>
        /// C# evaluates object initializers in the order written, so origin (UVARI), copy (one
        /// byte) and name (IDENT) are read in stream order.
        /// </summary>
        public OBNAME ReadOBNAME()
        {
            return new OBNAME
            {
                Origin = ReadUVARI(),
                Copy = ReadUSHORT(),
                Name = ReadIDENT()
            };
        }

        /// <summary>
        /// Reads an IDENT, an OBNAME, then a label IDENT, in that order.
        /// </summary>
        public ATTREF ReadATTREF()
        {
            return new ATTREF
            {
                Ident = ReadIDENT(),
                OBName = ReadOBNAME(),
                AttLabel = ReadIDENT()
            };
        }

        /// <summary>
        /// Reads an IDENT followed by an OBNAME.
        /// </summary>
        public OBJREF ReadOBJREF()
        {
            return new OBJREF
            {
                Ident = ReadIDENT(),
                OBName = ReadOBNAME()
            };
        }

        /// <summary>
        /// One byte; any nonzero value is true.
        /// </summary>
        public bool ReadSTATUS()
        {
            return ReadUSHORT() != 0;
        }

        /// <summary>
        /// Reads an ORIGIN followed by an IDENT.
        /// </summary>
        public TIDENT ReadTIDENT()
        {
            return new TIDENT
            {
                Origin = ReadORIGIN(),
                Ident = ReadIDENT()
            };
        }

        /// <summary>
        /// A one-byte length prefix (0–255) followed by that many bytes, capped at what remains;
        /// the length byte itself throws at end of stream.
        /// </summary>
        public string ReadIDENT()
        {
            byte length = reader.ReadByte();
            return ReadString(length);
        }

        /// <summary>
        /// The length prefix is a UVARI, so these strings can exceed 255 bytes.
        /// </summary>
        public string ReadASCII()
        {
            uint size = ReadUVARI();
            return ReadString(size);
        }

        /// <summary>
        /// Same layout as IDENT: one length byte, then the text.
        /// </summary>
        public string ReadUNITS()
        {
            byte length = reader.ReadByte();
            return ReadString(length);
        }

        #endregion

        #region Logic Records

        /// <summary>
        /// Accepted visible record lengths: at least 20 bytes, and at most 16384 for version 1 or
        /// uint.MaxValue for higher versions.
        /// </summary>
        uint dlisMinimumVisibleRecordSize = 20;
        uint dlisMaximumVisibleRecordSize = 16384;
        uint dlis2MaximumVisibleRecordSize = 4294967295;
        /// <summary>
        /// Example: 8192 is valid for version 1; 20000 is rejected for version 1 but accepted for
        /// version 2; 10 is rejected for both.
        /// </summary>
        bool validRecordSize(uint length, int dlisVersion)
        {
            if (length > (dlisVersion > 1 ? dlis2MaximumVisibleRecordSize : dlisMaximumVisibleRecordSize))
                return false;
            if (length < dlisMinimumVisibleRecordSize)
                return false;

            return true;
        }

        /// <summary>
        /// Reverses the big-endian size bytes in place (changing the caller's array), then reads
        /// them as UInt32 when there are 4 and as UInt16 otherwise. Example: {0x20, 0x00} gives
        /// 8192. A single byte or none returns false.
        /// </summary>
        bool validRecordSize(byte[] size, int dlisVersion)
        {
            if (size.Length > 1)
            {
                Array.Reverse(size);
                uint val = size.Length == 4 ? BitConverter.ToUInt32(size, 0) : BitConverter.ToUInt16(size, 0);
                return validRecordSize(val, dlisVersion);
            }

            return false;
        }

        /// <summary>
        /// Scans forward for the 0xFF byte followed by the version byte, keeping a sliding window
        /// of the readSize bytes just before it. readSize is 4 for version 2 and 2 otherwise. If
        /// the window decodes to a size validRecordSize accepts, the position is moved back to the
        /// start of those size bytes and true is returned. At end of stream the finally block
        /// restores the starting position and false is returned.
        /// </summary>
        public bool MoveToNextVisibleRecord(byte dlisVersion, int maxRecordLength)
        {
            long pos = stream.Position;
            bool foundMoveable = false;

            try
            {
                byte[] seq = { 0xFF, dlisVersion };
                int readSize = dlisVersion == 2 ? 4 : 2;
                byte[] seqSize = new byte[readSize];
                // Fills the window with the first readSize bytes; a stream too short to hold them
                // returns false, and finally restores the position.
                int cnt = stream.Read(seqSize, 0, readSize);
                if (cnt < readSize)
                    return foundMoveable;

                while (!(foundMoveable))
                {
                    int next = stream.ReadByte();
                    if (next == -1)
                        break;
                    else if (next == seq[0])
                    {
                        int off = stream.ReadByte();
                        if (off == -1)
                            break;
                        else if (off == seq[1])
                        {
                            foundMoveable = validRecordSize(seqSize, dlisVersion);
                            if (foundMoveable)
                            {
                                // Steps back over the size bytes, 0xFF and the version byte, e.g.
                                // 2 + 2 = 4 bytes for version 1, so the next read starts at the
                                // record length.
                                this.stream.Position -= (readSize + 2);
                                break;
                            }
                        }

                        // 0xFF was followed by some other byte and both were consumed, so the
                        // window shifts by two and takes them as its newest bytes. With readSize 2
                        // the loop does not run and the window becomes {0xFF, off}.
                        for (int i = 0; i < readSize - 2; i++)
                            seqSize[i] = seqSize[i + 2];

                        seqSize[readSize - 2] = (byte)next;
                        seqSize[readSize - 1] = (byte)off;
                    }
                    else
                    {
                        // Any other byte shifts the window by one and becomes its newest entry.
                        for (int i = 0; i < readSize - 1; i++)
                            seqSize[i] = seqSize[i + 1];

                        seqSize[readSize - 1] = (byte)next;
                    }
                }

                return foundMoveable;
            }
            finally
            {
                if (!foundMoveable)
                    stream.Position = pos;
            }
        }

        /// <summary>
        /// Reads blocks (32 KiB first, then 64 KiB) and searches each for byte 86 with 46 two bytes
        /// later and 49 or 50 between them, returning 1 or 2 respectively. On a match the position
        /// is set 4 bytes before the matched byte. An empty read, or a short block with no match,
        /// restores the starting position and returns 0.
        /// </summary>
        public byte MoveToStorageUnitLabel()
        {
            byte signatureType = 0;
            byte[] dlisSignature = { 86, 46 };  // hdr.VersionType
            byte[] dlis1 = { 49 };              // hdr.Version
            byte[] dlis2 = { 50 };              // hdr.Version
            int maxRecordLength = 32 * 1024;
            long pos = stream.Position;
            while (signatureType == 0)
            {
                long newPos = stream.Position;
                byte[] sigArray = reader.ReadBytes(maxRecordLength);

                if (sigArray.Length > 0)
                {
                    int i = Array.IndexOf(sigArray, dlisSignature[0]);
                    while (i > -1)
                    {
                        // A candidate too near the block end to check its third byte is skipped
                        // here. The 4-byte step back below makes the next block start just before
                        // it, so it is found there.
                        if (i < sigArray.Length - 2 && (sigArray[i + 2] == dlisSignature[1]))
                        {
                            if ((sigArray[i + 1] == dlis1[0]) || (sigArray[i + 1] == dlis2[0]))
                            {
                                if (sigArray[i + 1] == dlis1[0])
                                    signatureType = 1;

                                if (sigArray[i + 1] == dlis2[0])
                                {
                                    signatureType = 2;
                                    break;
                                }
                                else break;
                            }
                        }

                        i = Array.IndexOf(sigArray, dlisSignature[0], i + 1);
                    }

                    // newPos + i - 4 turns the match's index within the block back into a stream
                    // position.
                    if (signatureType != 0)
                        stream.Position = newPos + i - 4;
                    else
                    {
                        // A block shorter than requested means the stream ended without a match.
                        if (sigArray.Length < maxRecordLength)
                        {
                            stream.Position = pos;
                            break;
                        }

                        // Overlaps the next block by 4 bytes so a pattern split across the
                        // boundary is not missed.
                        stream.Position -= 4;
                    }
                }
                else
                {
                    stream.Position = pos;
                    break;
                }

                maxRecordLength = 64 * 1024;
            }

            return signatureType;
        }

        #endregion

        #region Object Attribute values

        /// <summary>
        /// A null count means one value. Counts above 1 are capped to the bytes remaining, since
        /// every reader here consumes at least one byte per value. A count of 1 goes through
        /// ReadValue. FSINGL, USHORT, UNORM, FDOUBL, SSHORT, SNORM, SLONG and ULONG use the bulk
        /// readers with their one read and padding; other codes are read one by one. A count of 0
        /// returns an empty list.
        /// </summary>
        public IP.ExternalDB.DLIS.Reader.ValueList ReadValues(uint? ncount, RepresentationCode code)
        {
            uint count = ncount == null ? 1 : ncount.Value;

            if (count > 1)
            {
                long remaining = stream.Length - stream.Position;
                if (remaining < 0)
                    remaining = 0;
                if (count > remaining)
                    count = (uint)remaining;
            }

            // The capped count becomes the list's initial capacity.
            var values = new IP.ExternalDB.DLIS.Reader.ValueList((int)count);

            if (count == 1)
            {
                values.Add(ReadValue(code));
                return values;
            }

            switch (code)
            {
                case RepresentationCode.ASCII:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadASCII());
                    }
                    break;
                case RepresentationCode.FSINGL:
                    var ar_val1 = ReadFSINGLMultiple(count);
                    for (int i = 0; i < ar_val1.Length; i++)
                    {
                        values.Add(ar_val1[i]);
                    }
                    break;
                case RepresentationCode.USHORT:
                    var ar_val2 = ReadUSHORTMultiple(count);
                    for (int i = 0; i < ar_val2.Length; i++)
                    {
                        values.Add(ar_val2[i]);
                    }
                    break;
                case RepresentationCode.UNORM:
                    var ar_val3 = ReadUNORMMultiple(count);
                    for (int i = 0; i < ar_val3.Length; i++)
                    {
                        values.Add(ar_val3[i]);
                    }
                    break;
                case RepresentationCode.UVARI:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadUVARI());
                    }
                    break;
                case RepresentationCode.IDENT:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadIDENT());
                    }
                    break;
                case RepresentationCode.DTIME:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadDTIME());
                    }
                    break;
                case RepresentationCode.ORIGIN:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadORIGIN());
                    }
                    break;
                case RepresentationCode.OBNAME:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadOBNAME());
                    }
                    break;
                case RepresentationCode.OBJREF:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadOBJREF());
                    }
                    break;
                case RepresentationCode.UNITS:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadUNITS());
                    }
                    break;
                case RepresentationCode.FSHORT:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadFSHORT());
                    }
                    break;
                case RepresentationCode.FSING1:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadFSING1());
                    }
                    break;
                case RepresentationCode.FSING2:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadFSING2());
                    }
                    break;
                case RepresentationCode.VSINGL:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadVSINGL());
                    }
                    break;
                case RepresentationCode.ISINGL:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadISINGL());
                    }
                    break;
                case RepresentationCode.FDOUBL:
                    var ar_val4 = ReadFDOUBLMultiple(count);
                    for (int i = 0; i < ar_val4.Length; i++)
                    {
                        values.Add(ar_val4[i]);
                    }
                    break;
                case RepresentationCode.FDOUB1:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadFDOUB1());
                    }
                    break;
                case RepresentationCode.FDOUB2:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadFDOUB2());
                    }
                    break;
                case RepresentationCode.CSINGL:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadCSINGL());
                    }
                    break;
                case RepresentationCode.CDOUBL:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadCDOUBL());
                    }
                    break;
                case RepresentationCode.SSHORT:
                    var ar_val5 = ReadSSHORTMultiple(count);
                    for (int i = 0; i < ar_val5.Length; i++)
                    {
                        values.Add(ar_val5[i]);
                    }
                    break;
                case RepresentationCode.SNORM:
                    var ar_val6 = ReadSNORMMultiple(count);
                    for (int i = 0; i < ar_val6.Length; i++)
                    {
                        values.Add(ar_val6[i]);
                    }
                    break;
                case RepresentationCode.SLONG:
                    var ar_val7 = ReadSLONGMultiple(count);
                    for (int i = 0; i < ar_val7.Length; i++)
                    {
                        values.Add(ar_val7[i]);
                    }
                    break;
                case RepresentationCode.ULONG:
                    var ar_val8 = ReadULONGMultiple(count);
                    for (int i = 0; i < ar_val8.Length; i++)
                    {
                        values.Add(ar_val8[i]);
                    }
                    break;
                case RepresentationCode.ATTREF:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadATTREF());
                    }
                    break;
                case RepresentationCode.STATUS:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadSTATUS());
                    }
                    break;
                // Codes not listed are read as IDENT.
                default:
                    for (uint i = 0; i < count; i++)
                    {
                        values.Add(ReadIDENT());
                    }
                    break;
            }

            return values;
        }

        /// <summary>
        /// Reads one value and returns it boxed. Short-read behaviour follows the single readers:
        /// the signed integer readers return -999, while others throw or return partial values.
        /// Codes not listed are read as IDENT.
        /// </summary>
        public object ReadValue(RepresentationCode code)
        {
            object value = null;

            switch (code)
            {
                case RepresentationCode.ASCII:
                    value = ReadASCII();
                    break;
                case RepresentationCode.FSINGL:
                    value = ReadFSINGL();
                    break;
                case RepresentationCode.USHORT:
                    value = ReadUSHORT();
                    break;
                case RepresentationCode.UNORM:
                    value = ReadUNORM();
                    break;
                case RepresentationCode.UVARI:
                    value = ReadUVARI();
                    break;
                case RepresentationCode.IDENT:
                    value = ReadIDENT();
                    break;
                case RepresentationCode.DTIME:
                    value = ReadDTIME();
                    break;
                case RepresentationCode.ORIGIN:
                    value = ReadORIGIN();
                    break;
                case RepresentationCode.OBNAME:
                    value = ReadOBNAME();
                    break;
                case RepresentationCode.OBJREF:
                    value = ReadOBJREF();
                    break;
                case RepresentationCode.UNITS:
                    value = ReadUNITS();
                    break;
                case RepresentationCode.FSHORT:
                    value = ReadFSHORT();
                    break;
                case RepresentationCode.FSING1:
                    value = ReadFSING1();
                    break;
                case RepresentationCode.FSING2:
                    value = ReadFSING2();
                    break;
                case RepresentationCode.VSINGL:
                    value = ReadVSINGL();
                    break;
                case RepresentationCode.ISINGL:
                    value = ReadISINGL();
                    break;
                case RepresentationCode.FDOUBL:
                    value = ReadFDOUBL();
                    break;
                case RepresentationCode.FDOUB1:
                    value = ReadFDOUB1();
                    break;
                case RepresentationCode.FDOUB2:
                    value = ReadFDOUB2();
                    break;
                case RepresentationCode.CSINGL:
                    value = ReadCSINGL();
                    break;
                case RepresentationCode.CDOUBL:
                    value = ReadCDOUBL();
                    break;
                case RepresentationCode.SSHORT:
                    value = ReadSSHORT();
                    break;
                case RepresentationCode.SNORM:
                    value = ReadSNORM();
                    break;
                case RepresentationCode.SLONG:
                    value = ReadSLONG();
                    break;
                case RepresentationCode.ULONG:
                    value = ReadULONG();
                    break;
                case RepresentationCode.ATTREF:
                    value = ReadATTREF();
                    break;
                case RepresentationCode.STATUS:
                    value = ReadSTATUS();
                    break;
                default:
                    value = ReadIDENT();
                    break;
            }
            return value;
        }
        #endregion

        /// <summary>
        /// Exposes the shared stream position; setting it moves where both direct stream reads and
        /// BinaryReader reads continue.
        /// </summary>
        public long Position
        {
            get { return this.stream.Position; }
            set { this.stream.Position = value; }
        }

        /// <summary>
        /// Length of the underlying stream, which availableLength and ReadValues use to work out
        /// the bytes remaining.
        /// </summary>
        public long Length
        {
            get { return this.stream.Length; }
        }
    }
}
