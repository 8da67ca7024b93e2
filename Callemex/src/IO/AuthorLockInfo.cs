using System;
using System.Diagnostics;
using System.Text;
using Callemex.Properties;
using System.Linq;

namespace Callemex.IO
{
    /// <summary>
    /// This class is used to deal with the lock related storage. 
    /// There were two kind of structure being used: AuthorRecord and LockFileHeader.
    /// </summary>
    class AuthorLockInfo
    {
        // Author ID
        internal int AuthorId;
        /// <summary>
        /// Only ParseAuthorRecord sets this, and GetAuthorRecord never reads it: it writes the
        /// current process id instead.
        /// </summary>
        internal int ProcessId;
        internal string MachineName;
        // The UserId is split by ":"
        internal string AppNameAndUserId;

        /// <summary>
        /// Initialize the new object
        /// </summary>
        internal AuthorLockInfo()
        {
            // -1 marks an author that was never set or parsed.
            AuthorId = -1;
            MachineName = String.Empty;
            AppNameAndUserId = String.Empty;
        }

        /// <summary>
        /// Extract the App Name by splitting AppNameAndUserId by ":",
        /// and return the first item in the result array.
        /// </summary>
        internal string AppName
        {
            get
            {
                // With no ':' in the string, the whole string comes back as the app name.
                return AppNameAndUserId.Split(':')[0];
            }
        }

        /// <summary>
        /// Extract the User Id by splitting AppNameAndUserId by ":",
        /// and return the second item in the result array.
        /// </summary>
        internal string UserId
        {
            get
            {
                // Throws IndexOutOfRangeException when AppNameAndUserId has no ':', which includes
                // the empty default.
                return AppNameAndUserId.Split(':')[1];
            }
        }

        /// <summary>
        /// Get the bytes array for a author recoder for the author. All the
        /// information for the author will be saved into this structure
        /// </summary>
        /// <returns></returns>
        internal byte[] GetAuthorRecord()
        {
             AuthorRecord record = new AuthorRecord();
             record.AuthorId = AuthorId;
             record.MachineName = MachineName;
             record.AppNameAndUserId = AppNameAndUserId;
             // The id of the running process is always written, whatever the ProcessId field
             // holds.
             record.ProcessId = Process.GetCurrentProcess().Id;
             // The caller gets the record's own buffer, 1024 bytes with unused space left zero.
             return record._buffer;
        }

        /// <summary>
        /// Parse the information from a byte arrary which presents the author record.
        /// </summary>
        /// <param name="input"></param>
        internal void ParseAuthorRecord(byte[] input)
        {
            // This will check the buffer length, so we don't need to check it anymore.
            AuthorRecord record = new AuthorRecord(input);
            AuthorId = record.AuthorId;
            MachineName = record.MachineName;
            ProcessId = record.ProcessId;
            AppNameAndUserId = record.AppNameAndUserId;
        }

        /// <summary>
        /// Get the bytes array includes the head information. This is used to create
        /// a new lock file with specify author infomation.
        /// </summary>
        /// <returns></returns>
        internal byte[] GetLockFileHeader()
        {
            // The header has no process id; the user field starts at 268, not at 260 as in
            // AuthorRecord.
            LockFileHeader record = new LockFileHeader();
            record.AuthorId = AuthorId;
            record.MachineName = MachineName;
            record.AppNameAndUserId = AppNameAndUserId;
            return record._buffer;
        }

        /// <summary>
        /// Parse the information from a byte arrary which presents the lock file header.
        /// </summary>
        /// <param name="input"></param>
        internal void ParseLockFileHeader(byte[] input)
        {
            // This will check the buffer length, so we don't need to check it anymore.
            LockFileHeader record = new LockFileHeader(input);

            AuthorId = record.AuthorId;
            MachineName = record.MachineName;
            AppNameAndUserId = record.AppNameAndUserId;          
        }

        /// <summary>
        /// Fixed 1024-byte layout: id at 0, machine name at 4, app and user id at 260, process id
        /// at 516. Each string slot is 256 bytes; the id ends at 4 and the machine slot ends at
        /// 260.
        /// </summary>
        internal class AuthorRecord
        {
           // 4 + 256 * 2
            internal const int _idOffset = 0;
            internal const int _machineNameOffset = 4;
            internal const int _appNameAndUserIdOffset = 260;
            internal const int _processIdOffset = 516;
            internal const int _stringSize = 256;
            /// <summary>
            /// Both constructors and the length check depend on this size, so changing it makes
            /// records unreadable across versions.
            /// </summary>
            internal const int _recordSize = 1024;

            internal byte[] _buffer;
            /// <summary>
            /// False when the buffer came from the caller; writing a property then changes the
            /// caller's array.
            /// </summary>
            internal bool _owner;

            public AuthorRecord()
            {
                _buffer = new byte[_recordSize];
                _owner = true;
            }

            internal AuthorRecord(byte[] buffer)
            {
                // Buffer is expected to be the correct size.
                if (buffer.Count() != _recordSize)
                {
                    // The id and string parsers index the buffer directly, so a shorter buffer
                    // would throw later or read past a field.
                    throw new ArgumentException(Resources.InvalidBufferLength, "buffer");
                }

                _buffer = buffer;

               //We don't own the buffer
                _owner = false;
            }


            #region Fields

            internal int AuthorId
            {
                get
                {
                    // Little-endian: bytes 01 00 00 00 read as 1, and FF FF FF FF read as -1.
                    return (_buffer[0] & 0x000000ff) |
                    ((_buffer[1] & 0x000000ff) << 8) |
                    ((_buffer[2] & 0x000000ff) << 16) |
                    ((_buffer[3] & 0x000000ff) << 24);

                }
                set
                {
                    _buffer[0] = (byte)(value & 0x000000ff);
                    _buffer[1] = (byte)((value & 0x0000ff00) >> 8);
                    _buffer[2] = (byte)((value & 0x00ff0000) >> 16);
                    // The unchecked cast lets the high-byte mask be written as a negative int; the
                    // cast to byte keeps the low 8 bits of the shifted value, so the sign does not
                    // matter.
                    _buffer[3] = (byte)((value & unchecked((int)0xff000000)) >> 24);
                }
            }

            internal int ProcessId
            {
                get
                {
                    return (_buffer[_processIdOffset] & 0x000000ff) |
                    ((_buffer[_processIdOffset + 1] & 0x000000ff) << 8) |
                    ((_buffer[_processIdOffset + 2] & 0x000000ff) << 16) |
                    ((_buffer[_processIdOffset + 3] & 0x000000ff) << 24);

                }
                set
                {
                    _buffer[_processIdOffset] = (byte)(value & 0x000000ff);
                    _buffer[_processIdOffset + 1] = (byte)((value & 0x0000ff00) >> 8);
                    _buffer[_processIdOffset + 2] = (byte)((value & 0x00ff0000) >> 16);
                    _buffer[_processIdOffset + 3] = (byte)((value & unchecked((int)0xff000000)) >> 24);
                }
            }

            internal string MachineName
            {
                get
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    int count = 0;
                    // The bytes are read up to the first zero, or up to 256 bytes when no zero is
                    // found.
                    while (_buffer[_machineNameOffset + count] != 0 && count < _stringSize)
                    {
                        count = count + 1;
                    }
                    return (encoding.GetString(_buffer, _machineNameOffset, count));
                }
                set
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    // A 256-byte zero block is copied over the slot first, so a shorter new value
                    // leaves no bytes of the old one behind.
                    byte[] buffer = new byte[_stringSize];

                    Buffer.BlockCopy(buffer, 0, _buffer, _machineNameOffset, buffer.Count());

                    // The encoded bytes are not limited to 256, so a UTF-8 value longer than that
                    // runs into the next field. Non-ASCII characters take more than one byte each.
                    encoding.GetBytes(value, 0, value.Length, _buffer, _machineNameOffset);
                }
            }

            internal string AppNameAndUserId
            {
                get
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    int count = 0;
                    while (_buffer[_appNameAndUserIdOffset + count] != 0 && count < _stringSize)
                    {
                        count = count + 1;
                    }
                    return (encoding.GetString(_buffer, _appNameAndUserIdOffset, count));
                }
                set
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    byte[] buffer = new byte[_stringSize];

                    Buffer.BlockCopy(buffer, 0, _buffer, _appNameAndUserIdOffset, buffer.Count());

                    // A value that fills all 256 bytes leaves no zero terminator; the getter then
                    // stops at 256 bytes.
                    encoding.GetBytes(value, 0, value.Length, _buffer, _appNameAndUserIdOffset);
                }
            }

            #endregion Fields
        }

        internal class LockFileHeader
        {
            internal const int _idOffset = 0;
            internal const int _machineNameOffset = 4;
            /// <summary>
            /// 268 leaves 264 bytes for the machine name, but only 256 are cleared and read.
            /// </summary>
            internal const int _appNameAndUserIdOffset = 268;
            internal const int _stringSize = 256;
            internal const int _recordSize = 1024;

            internal bool _owner;
            /// <summary>
            /// The constructors replace this array, so its initial value is never kept.
            /// </summary>
            internal byte[] _buffer = new byte[_recordSize];



            internal LockFileHeader()
            {
                _buffer = new byte[_recordSize];
                _owner = true;
            }

            internal LockFileHeader(byte[] buffer)
            {
                // Buffer is expected to be the correct size.
                if (buffer.Count() != _recordSize)
                {
                    throw new ArgumentException(Resources.InvalidBufferLength, "buffer");
                }

                _buffer = buffer;

                //We don't own the buffer
                _owner = false;
            }

            #region Fields

            internal int AuthorId
            {
                get
                {
                    return (_buffer[0] & 0x000000ff) |
                    ((_buffer[1] & 0x000000ff) << 8) |
                    ((_buffer[2] & 0x000000ff) << 16) |
                    ((_buffer[3] & 0x000000ff) << 24);

                }
                set
                {
                    _buffer[0] = (byte)(value & 0x000000ff);
                    _buffer[1] = (byte)((value & 0x0000ff00) >> 8);
                    _buffer[2] = (byte)((value & 0x00ff0000) >> 16);
                    _buffer[3] = (byte)((value & unchecked((int)0xff000000)) >> 24);
                }
            }

            internal string MachineName
            {
                get
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    int count = 0;
                    while (_buffer[_machineNameOffset + count] != 0 && count < _stringSize)
                    {
                        count = count + 1;
                    }
                    return (encoding.GetString(_buffer, _machineNameOffset, count));
                }
                set
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    byte[] buffer = new byte[_stringSize];

                    Buffer.BlockCopy(buffer, 0, _buffer, _machineNameOffset, buffer.Count());

                    encoding.GetBytes(value, 0, value.Length, _buffer, _machineNameOffset);
                }
            }

            internal string AppNameAndUserId
            {
                get
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    int count = 0;
                    while (_buffer[_appNameAndUserIdOffset + count] != 0 && count < _stringSize)
                    {
                        count = count + 1;
                    }
                    return (encoding.GetString(_buffer, _appNameAndUserIdOffset, count));
                }
                set
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    byte[] buffer = new byte[_stringSize];

                    Buffer.BlockCopy(buffer, 0, _buffer, _appNameAndUserIdOffset, buffer.Count());

                    encoding.GetBytes(value, 0, value.Length, _buffer, _appNameAndUserIdOffset);
                }
            }

            #endregion Fields
        }
    }
}
