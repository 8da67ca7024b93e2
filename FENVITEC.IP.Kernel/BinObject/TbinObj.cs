using System;
using System.IO;
using System.Text;

namespace BinObject
{
    /// <summary>
    /// A binary object read or written field by field: integers as 4 bytes, little-endian, and
    /// strings as their UTF-8 byte count followed by the bytes.
    /// </summary>
    public class TbinObj
    {
        private MemoryStream memory = new MemoryStream();

        /// <summary>Takes the first size bytes of obj as the object's contents and reads from the start.</summary>
        public void SetObj(byte[] obj, int size)
        {
            memory = new MemoryStream();
            memory.Write(obj, 0, size);
            memory.Position = 0;
        }

        /// <summary>The object's contents.</summary>
        public byte[] GetObj()
        {
            return memory.ToArray();
        }

        public int Size
        {
            get { return (int)memory.Length; }
        }

        public int ReadInteger()
        {
            var bytes = new byte[4];
            if (memory.Read(bytes, 0, 4) != 4)
                throw new EndOfStreamException("The binary object ends before the integer.");
            return BitConverter.ToInt32(bytes, 0);
        }

        public string ReadString()
        {
            int length = ReadInteger();
            if (length < 0 || length > memory.Length - memory.Position)
                throw new InvalidDataException("The binary object holds no string of " + length + " bytes here.");
            var bytes = new byte[length];
            memory.Read(bytes, 0, length);
            return Encoding.UTF8.GetString(bytes);
        }

        public void WriteInteger(int value)
        {
            memory.Write(BitConverter.GetBytes(value), 0, 4);
        }

        public void WriteString(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? "");
            WriteInteger(bytes.Length);
            memory.Write(bytes, 0, bytes.Length);
        }

        // Put and Get write and read items that carry their kind: a tag byte, then the value as
        // above. Any item reads back as a string, so a reader that takes an item as text stays in
        // step with what was written.
        private const byte IntegerItem = 1;
        private const byte StringItem = 2;
        private const byte BooleanItem = 3;
        private const byte DoubleItem = 4;

        public void Put(int value)
        {
            memory.WriteByte(IntegerItem);
            WriteInteger(value);
        }

        public void Put(string value)
        {
            memory.WriteByte(StringItem);
            WriteString(value);
        }

        public void Put(bool value)
        {
            memory.WriteByte(BooleanItem);
            memory.WriteByte(value ? (byte)1 : (byte)0);
        }

        public void Put(double value)
        {
            memory.WriteByte(DoubleItem);
            memory.Write(BitConverter.GetBytes(value), 0, 8);
        }

        private object GetItem()
        {
            int tag = memory.ReadByte();
            switch (tag)
            {
                case IntegerItem:
                    return ReadInteger();
                case StringItem:
                    return ReadString();
                case BooleanItem:
                    return memory.ReadByte() == 1;
                case DoubleItem:
                    var bytes = new byte[8];
                    if (memory.Read(bytes, 0, 8) != 8)
                        throw new EndOfStreamException("The binary object ends before the number.");
                    return BitConverter.ToDouble(bytes, 0);
                default:
                    throw new InvalidDataException("The binary object holds no item here.");
            }
        }

        public void Get(ref int value)
        {
            value = Convert.ToInt32(GetItem());
        }

        public void Get(ref string value)
        {
            value = Convert.ToString(GetItem(), System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Get(ref bool value)
        {
            value = Convert.ToBoolean(GetItem());
        }

        public void Get(ref double value)
        {
            value = Convert.ToDouble(GetItem());
        }

        /// <summary>The number of bytes written so far.</summary>
        public int GetPos()
        {
            return (int)memory.Position;
        }

        /// <summary>Copies the object's contents into obj and gives their size.</summary>
        public void GetObj(ref int size, ref byte[] obj)
        {
            obj = memory.ToArray();
            size = obj.Length;
        }

        public void Free()
        {
            memory = new MemoryStream();
        }
    }
}
