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
    }
}
