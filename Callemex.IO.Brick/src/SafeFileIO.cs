/*
 * Wraps a FileStream so that each positioned read or write runs under one lock. It also gathers
 * consecutive buffers into an output buffer that goes to disk in a single write.
 * WriteBufferByIndex appends data and records the file offset of the first buffer in the run.
 * FlushOutputBuffer writes the gathered bytes at that offset and resets the run. GetBuffer
 * allocates the buffer at a default size on first use, and Close flushes before releasing the
 * stream.
 */
using System.IO;
using System.Diagnostics.CodeAnalysis;

namespace Callemex.IO.Brick
{
    public class SafeFileIO
    {
        private const int DefaultBufferSize = 2560000;

        public bool IsNew { get; set; }

        public int BufferSize
        {
            get
            {
                return _bufferSize;
            }
            set
            {
                // Growing the buffer flushes pending bytes first, because the new array starts
                // empty. Shrinking keeps the larger array and only lowers the limit that
                // WriteBufferByIndex checks.
                if (value > _bufferSize)
                {
                    FlushOutputBuffer();
                    _outputBuffer = new byte[value];
                }
                _bufferSize = value;
            }
        }

        public long Length
        {
            get
            {
                return _fileStream.Length;
            }
        }
        
        private FileStream _fileStream;
        private readonly object _lock = new object();
        private Range2D _outBufferRange = new Range2D();
        private long _offset;
        private int _currentUse;
        private int _bufferSize;
        private byte[] _outputBuffer;

        public SafeFileIO(FileStream stream)
        {
            _fileStream = stream;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static SafeFileIO Open(string path)
        {
            // Existence is checked before OpenOrCreate can create the file, so IsNew reports
            // whether this call created it.
            bool isNew = !(File.Exists(path));
            var stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            return new SafeFileIO(stream) { IsNew = isNew };
        }

        public void Close()
        {
            if (_fileStream != null)
            {
                FlushOutputBuffer();
                _fileStream.Close();
                _fileStream.Dispose();
                _fileStream = null;
            }
        }

        public int Read(long offset, SeekOrigin origin, byte[] buffer, int index, int count)
        {
            lock (_lock)
            {
                // Seek and transfer must stay paired under the lock; otherwise another thread
                // could move the shared stream position between them.
                _fileStream.Seek(offset, origin);
                return _fileStream.Read(buffer, index, count);
            }
        }

        public void Write(long offset, SeekOrigin origin, byte[] buffer, int index, int count)
        {
            lock (_lock)
            {
                _fileStream.Seek(offset, origin);
                _fileStream.Write(buffer, index, count);
            }
        }

        public void FlushOutputBuffer()
        {
            if (_outBufferRange.Length == 0)
            {
                return;
            }
            // A Monitor lock is reentrant, so calling Write, which takes the same lock, from
            // inside this block does not deadlock.
            lock (_lock)
            {
                // The whole gathered run goes to the offset of its first buffer. Clearing only the
                // used bytes leaves the array zeroed for the next run.
                Write(_offset, SeekOrigin.Begin, GetBuffer(), 0, _currentUse);
                System.Array.Clear(GetBuffer(), 0, _currentUse);
                _outBufferRange.Reset();
                _currentUse = 0;
            }
        }

        public void WriteBufferByIndex(int bufferIndex, long offset, byte[] data, int length)
        {
            lock (_lock)
            {
                // Flushes first when the new index does not directly follow the held run or when
                // the data would overflow the buffer. This keeps the buffer holding one contiguous
                // run.
                if ((_outBufferRange.IsValid && bufferIndex != _outBufferRange.Max + 1) || (BufferSize < (length + _currentUse)))
                {
                    FlushOutputBuffer();
                }

                System.Buffer.BlockCopy(data, 0, GetBuffer(), _currentUse, length);
                if (_outBufferRange.Length == 0)
                {
                    // Only the first buffer's offset is kept, and later buffers are written right
                    // after it, so consecutive indexes must map to adjacent file regions. Example:
                    // indexes 4, 5 and 6 of 1000 bytes each, starting at offset 8000, become one
                    // 3000-byte write at 8000.
                    _offset = offset;
                    _outBufferRange.Min = _outBufferRange.Max = bufferIndex;
                }
                else
                {
                    _outBufferRange += 1;
                }
                _currentUse += length;
            }
        }

        public byte[] GetBuffer()
        {
            // On first use with no size set, the buffer takes DefaultBufferSize.
            if (BufferSize == 0)
            {
                BufferSize = DefaultBufferSize;
                _outputBuffer = new byte[BufferSize];
            }
            return _outputBuffer;
        }
    }
}
