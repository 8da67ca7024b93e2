/*
 * Round-trips audit data between text and a compact text form. CompressData encodes the string as
 * UTF-8, gzips it into memory and returns the bytes as Base64; UncompressData reverses those steps
 * in the opposite order. For example, "abc" becomes three UTF-8 bytes, then a gzip stream, then a
 * Base64 string, and decoding that string yields "abc" again.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace FENVITEC.IP.Database.FileBased.Auditing
{
    internal static class AuditLogCompression
    {
        public static string CompressData(string data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream writer = new GZipStream(ms, CompressionMode.Compress))
                {
                    var dataInBytes = Encoding.UTF8.GetBytes(data);
                    writer.Write(dataInBytes, 0, dataInBytes.Length);
                    // close to ensure everything flush to memory stream
                    writer.Close();

                    // The gzip writer is closed just above, so the buffer holds the complete
                    // stream with its trailer; MemoryStream.ToArray still works after the stream
                    // is closed.
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string UncompressData(string compressedContent)
        {
            // Input that is not valid Base64 throws FormatException here, before any decompression
            // is attempted.
            var bytes = Convert.FromBase64String(compressedContent);
            using (var stream = new MemoryStream(bytes))
                using (var gz = new GZipStream(stream, CompressionMode.Decompress))
                {
                    // only read in limited data at a time to stop out of memory errors
                    byte[] unZippedText = new byte[1024];
                    // result will get stored here
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        int NumberOfBytes = 0;
                        // One byte is read ahead of the loop, so the loop's first Read starts at
                        // the second decompressed byte.
                        int firstByte = gz.ReadByte();
                        while ((NumberOfBytes = gz.Read(unZippedText, 0, unZippedText.Length)) > 0)
                        {
                            // The byte read ahead is written before the first chunk and then reset
                            // to -1, so output keeps the original order and later chunks are
                            // appended directly.
                            if (firstByte > -1)
                            {
                                memoryStream.WriteByte((byte)firstByte);
                                memoryStream.Write(unZippedText, 0, NumberOfBytes);
                                firstByte = -1;
                            }
                            else
                            {
                                memoryStream.Write(unZippedText, 0, NumberOfBytes);
                            }
                        }

                        // convert back to string
                        return Encoding.UTF8.GetString(memoryStream.ToArray());
                    }
                }
        }
    }
}
