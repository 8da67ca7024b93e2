/*
 * Builds an RP66 V1 byte image in memory for the tests. The constructor writes the storage unit
 * label. Explicit and FrameData each turn a body into one logical record through record. record
 * cuts the body into segments, and each segment goes in its own visible record. Set builds an
 * explicit body: the set component, then the template attributes with their codes remembered, then
 * the objects. Each object's values are encoded by the codes at the same positions, so Attribute
 * calls must come before Object calls. The static helpers encode single values big-endian.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FENVITEC.ExternalDB.DLIS.Reader.Tests
{
    /// <summary>
    /// Writes small RP66 V1 files for the tests: a storage unit label, then visible records that
    /// hold one logical record segment each. Records longer than segmentSize are split over
    /// several segments (and visible records).
    /// </summary>
    public class DlisWriter
    {
        /// <summary>
        /// Representation code numbers: they are written as the code byte of template attributes,
        /// and Value switches on them to pick an encoding.
        /// </summary>
        public const byte FSINGL = 2, FSING1 = 3, FSING2 = 4, FDOUBL = 7, USHORT = 15, UVARI = 18, IDENT = 19, ASCII = 20, DTIME = 21, OBNAME = 23;

        private readonly MemoryStream file = new MemoryStream();
        private readonly int segmentSize;

        public DlisWriter(int segmentSize = 8000)
        {
            this.segmentSize = segmentSize;
            // The 80-byte label is four characters of sequence number, five of version, six of
            // structure, five of maximum record length, and 60 of set name (4+5+6+5+60). The
            // default segment of 8000 plus 8 header bytes and one pad byte stays under the stated
            // 8192.
            ascii("   1V1.00RECORD 8192" + "TEST STORAGE SET".PadRight(60));
        }

        private void ascii(string s)
        {
            byte[] b = Encoding.ASCII.GetBytes(s);
            file.Write(b, 0, b.Length);
        }

        /// <summary>
        /// Writes the low 16 bits, high byte first: for example, 0x1234 becomes 12 34.
        /// </summary>
        private static void unorm(Stream s, int v)
        {
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }

        /// <summary>A logical record of that type, split into segments.</summary>
        private void record(bool explicitly, byte type, byte[] body)
        {
            // A do-while loop, so an empty body still yields one zero-length segment that is both
            // first and last.
            int offset = 0;
            do
            {
                int length = Math.Min(segmentSize, body.Length - offset);
                bool first = offset == 0, last = offset + length == body.Length;
                // Segments must have even length, so an odd chunk gets one trailing pad byte. The
                // pad byte's value, 1, is the pad count.
                bool pad = length % 2 == 1;
                int segmentLength = 4 + length + (pad ? 1 : 0);
                // Bits: 0x80 explicit formatting, 0x40 has a predecessor, 0x20 has a successor,
                // 0x01 padded. Trace: a 9-byte indirect body with segmentSize 4 gives chunks of 4,
                // 4 and 1, with attributes 0x20, 0x60 and 0x41.
                byte attributes = (byte)((explicitly ? 0x80 : 0) | (first ? 0 : 0x40) | (last ? 0 : 0x20) | (pad ? 0x01 : 0));

                // Visible record header: a length that counts these 4 header bytes, then 0xFF and
                // format version 1. The segment header that follows (length, attributes, type) is
                // the 4 in segmentLength. For example, a 9-byte chunk gives segment length 14 and
                // record length 18.
                unorm(file, 4 + segmentLength);
                file.WriteByte(0xFF);
                file.WriteByte(1);
                unorm(file, segmentLength);
                file.WriteByte(attributes);
                file.WriteByte(type);
                file.Write(body, offset, length);
                if (pad)
                    file.WriteByte(1);
                offset += length;
            }
            while (offset < body.Length);
        }

        /// <summary>
        /// Everything written so far, the label included.
        /// </summary>
        public byte[] ToArray()
        {
            return file.ToArray();
        }

        /// <summary>
        /// File.WriteAllBytes replaces any file already at the path.
        /// </summary>
        public string Save(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, ToArray());
            return path;
        }

        /// <summary>The bytes of one explicitly formatted record: set, template and objects.</summary>
        public class Set
        {
            private readonly MemoryStream body = new MemoryStream();
            private readonly List<byte> codes = new List<byte>();

            public Set(string type, string name = null)
            {
                // Set component: 0xF0 is set role with a type, and 0xF8 adds the name bit.
                body.WriteByte((byte)(name == null ? 0xF0 : 0xF8));
                Ident(body, type);
                if (name != null)
                    Ident(body, name);
            }

            /// <summary>A template attribute: label and representation code, no default value.</summary>
            public Set Attribute(string label, byte code)
            {
                // 0x34 is attribute role with label and representation code bits; with no count
                // bit, the count defaults to 1, and no value is given.
                body.WriteByte(0x34);
                Ident(body, label);
                body.WriteByte(code);
                // The code is kept by position: the i-th value of every object is encoded with the
                // i-th code, and an object with more values than attributes makes the list index
                // throw.
                codes.Add(code);
                return this;
            }

            /// <summary>An object; values give its attributes in template order (null: absent, array: several values).</summary>
            public Set Object(string name, params object[] values)
            {
                // 0x70 is object role with a name.
                body.WriteByte(0x70);
                Obname(body, name);
                for (int i = 0; i < values.Length; i++)
                {
                    object v = values[i];
                    if (v == null)
                    {
                        // 0x00 is the absent-attribute descriptor, for a value left out.
                        body.WriteByte(0x00);
                        continue;
                    }
                    Array many = v as Array;
                    // A byte[] is written as a single value; any other array becomes a count
                    // followed by each element.
                    if (many != null && !(v is byte[]))
                    {
                        // 0x29 carries a count and a value; 0x21 carries only a value, so its
                        // count defaults to 1.
                        body.WriteByte(0x29);
                        Uvari(body, many.Length);
                        foreach (object o in many)
                            Value(body, codes[i], o);
                    }
                    else
                    {
                        body.WriteByte(0x21);
                        Value(body, codes[i], v);
                    }
                }
                return this;
            }

            public byte[] ToArray()
            {
                return body.ToArray();
            }
        }

        /// <summary>
        /// Every record written here has the explicit-formatting bit, and type is the logical
        /// record type byte.
        /// </summary>
        public DlisWriter Explicit(byte type, Set set)
        {
            record(true, type, set.ToArray());
            return this;
        }

        /// <summary>One row of frame data: the frame's name, the row number and the values in channel order.</summary>
        public DlisWriter FrameData(string frame, int row, params object[] codesAndValues)
        {
            // Indirect body: the frame's OBNAME, the row number as UVARI, then the values. The
            // argument array alternates a code byte and its value, so an odd-length array runs
            // past its end and throws.
            MemoryStream body = new MemoryStream();
            Obname(body, frame);
            Uvari(body, row);
            for (int i = 0; i < codesAndValues.Length; i += 2)
                Value(body, (byte)codesAndValues[i], codesAndValues[i + 1]);
            record(false, 0, body.ToArray());
            return this;
        }

        /// <summary>
        /// One length byte followed by ASCII bytes; Encoding.ASCII turns characters outside ASCII
        /// into '?'.
        /// </summary>
        public static void Ident(Stream s, string v)
        {
            byte[] b = Encoding.ASCII.GetBytes(v);
            s.WriteByte((byte)b.Length);
            s.Write(b, 0, b.Length);
        }

        /// <summary>
        /// Values below 128 take one byte. Larger values take two bytes with the top bit set: for
        /// example, 300 becomes 0x81 0x2C. Values up to 0x3FFF fit this form.
        /// </summary>
        public static void Uvari(Stream s, int v)
        {
            if (v < 128)
                s.WriteByte((byte)v);
            else
                unorm(s, 0x8000 | v);
        }

        /// <summary>
        /// Every name gets origin 1 and copy number 0.
        /// </summary>
        public static void Obname(Stream s, string name)
        {
            Uvari(s, 1);
            s.WriteByte(0);
            Ident(s, name);
        }

        /// <summary>
        /// BitConverter gives host byte order, and reversing turns little-endian host bytes into
        /// the big-endian order written to the file.
        /// </summary>
        private static void bigEndian(Stream s, byte[] b)
        {
            Array.Reverse(b);
            s.Write(b, 0, b.Length);
        }

        public static void Value(Stream s, byte code, object v)
        {
            switch (code)
            {
                case FSINGL: bigEndian(s, BitConverter.GetBytes(Convert.ToSingle(v))); break;
                case FDOUBL: bigEndian(s, BitConverter.GetBytes(Convert.ToDouble(v))); break;
                // v must be a float[], and all of it is written, so the array's length, not the
                // code, decides how many floats go out.
                case FSING1:
                case FSING2:
                    // The value and then its bounds (one for FSING1, two for FSING2).
                    foreach (float f in (float[])v)
                        bigEndian(s, BitConverter.GetBytes(f));
                    break;
                // Convert.ToByte throws OverflowException for values outside 0 to 255.
                case USHORT: s.WriteByte(Convert.ToByte(v)); break;
                case UVARI: Uvari(s, Convert.ToInt32(v)); break;
                case IDENT: Ident(s, (string)v); break;
                // A UVARI byte count, then the characters.
                case ASCII: byte[] a = Encoding.ASCII.GetBytes((string)v); Uvari(s, a.Length); s.Write(a, 0, a.Length); break;
                case OBNAME: Obname(s, (string)v); break;
                case DTIME:
                    // Eight bytes: year less 1900, month, day, hour, minute, second, then a zero
                    // milliseconds field. Months are below 16, so the time-zone nibble that shares
                    // the month byte stays 0.
                    DateTime d = (DateTime)v;
                    foreach (int b in new[] { d.Year - 1900, d.Month, d.Day, d.Hour, d.Minute, d.Second, 0, 0 })
                        s.WriteByte((byte)b);
                    break;
                // Any code not handled above throws.
                default: throw new ArgumentException("code " + code);
            }
        }
    }
}
