/*
 * Keeps a well file's slots in memory for the length of a transaction. The stream stays open the
 * whole time, so its sharing mode keeps the file locked. depth counts nested BeginTransaction
 * calls, and only the outermost begin opens and reads the file. Any write call sets dirty, and the
 * outermost commit rewrites the file only when dirty is set. Blobs are copied in and out, so
 * callers never share arrays with the in-memory slots.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FENVITEC.IP.Database;
using FENVITEC.Utils.LargeArray;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// A well's data file: numbered slots, each holding one blob. The file is read whole when a
    /// transaction begins and, for a writing transaction, written back whole when the outermost
    /// transaction ends; aborting drops the changes. A writing transaction holds the file
    /// exclusively and a reading one lets only other readers in, so a busy file makes
    /// BeginTransaction wait, give up after a delay, or give up at once, as asked.
    /// Layout: "IPSF", version, slot count, then for each slot its id, length and bytes.
    /// </summary>
    public class SlotFile : ISimpleSlotFile
    {
        /// <summary>
        /// Load rejects any file whose header does not start with these bytes and this version.
        /// </summary>
        private static readonly byte[] Magic = { (byte)'I', (byte)'P', (byte)'S', (byte)'F' };
        private const int Version = 1;
        /// <summary>
        /// ReturnAfterDelay keeps retrying for this long, at RetryInterval steps, which is about
        /// 100 attempts.
        /// </summary>
        private static readonly TimeSpan Delay = TimeSpan.FromSeconds(5);
        private static readonly TimeSpan RetryInterval = TimeSpan.FromMilliseconds(50);

        /// <summary>
        /// Filled by Load at the outermost begin and emptied when the outermost transaction ends.
        /// </summary>
        private readonly Dictionary<int, byte[]> slots = new Dictionary<int, byte[]>();
        private FileStream stream;
        /// <summary>
        /// The access of the outermost transaction. A nested begin does not change it.
        /// </summary>
        private FileAccess access;
        private int depth;
        private bool dirty;

        public SlotFile(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public bool BeginTransaction(FileAccess access)
        {
            return BeginTransaction(access, TimeoutBehaviour.WaitForever);
        }

        public bool BeginTransaction(FileAccess access, TimeoutBehaviour behaviour)
        {
            // A nested begin only counts, and its timeout behaviour is ignored. A reading begin
            // inside a writing transaction is allowed, but a writing begin inside a reading one
            // throws.
            if (depth > 0)
            {
                if (access != FileAccess.Read && this.access == FileAccess.Read)
                    throw new InvalidOperationException("A reading transaction is active on " + FileName + ".");
                depth++;
                return true;
            }

            DateTime giveUpAt = DateTime.UtcNow + Delay;
            while (true)
            {
                try
                {
                    // Readers use FileShare.Read so that other readers can open the file alongside
                    // them. A writer shares nothing, so any other open makes it wait, and it waits
                    // for any open reader.
                    stream = access == FileAccess.Read
                        ? new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read)
                        : new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                    break;
                }
                catch (FileNotFoundException)
                {
                    // A missing file is not created, because FileMode.Open is used, and the call
                    // gives false at once.
                    return false;
                }
                catch (IOException)
                {
                    // None gives up on the first busy file, ReturnAfterDelay gives up once Delay
                    // has passed, and WaitForever keeps retrying.
                    if (behaviour == TimeoutBehaviour.None || (behaviour == TimeoutBehaviour.ReturnAfterDelay && DateTime.UtcNow >= giveUpAt))
                        return false;
                    Thread.Sleep(RetryInterval);
                }
            }

            try
            {
                Load();
            }
            catch
            {
                // If Load fails, the file is released and depth stays 0, so no transaction is left
                // half open.
                stream.Dispose();
                stream = null;
                throw;
            }
            this.access = access;
            depth = 1;
            dirty = false;
            return true;
        }

        private void Load()
        {
            slots.Clear();
            // An empty file is read as a database with no slots.
            if (stream.Length == 0)
                return;
            // The reader is not disposed, because disposing a BinaryReader closes the stream that
            // holds the lock.
            var reader = new BinaryReader(stream);
            if (!reader.ReadBytes(Magic.Length).SequenceEqual(Magic) || reader.ReadInt32() != Version)
                throw new InvalidDataException(FileName + " is not a well data file.");
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                int slotId = reader.ReadInt32();
                int length = reader.ReadInt32();
                // If an id appears twice, the later entry replaces the earlier one.
                slots[slotId] = reader.ReadBytes(length);
            }
        }

        private void Save()
        {
            // The file is truncated and written again whole. For example, one slot of 10 bytes
            // gives 4 + 4 + 4 + 4 + 4 + 10 = 30 bytes.
            stream.SetLength(0);
            var writer = new BinaryWriter(stream);
            writer.Write(Magic);
            writer.Write(Version);
            writer.Write(slots.Count);
            // Slots are written in id order, so the same contents always give the same bytes.
            foreach (var slot in slots.OrderBy(s => s.Key))
            {
                writer.Write(slot.Key);
                writer.Write(slot.Value.Length);
                writer.Write(slot.Value);
            }
            writer.Flush();
            // Flush(true) also asks the operating system to write its buffers to disk.
            stream.Flush(true);
        }

        public void EndTransaction()
        {
            if (depth == 0)
                throw new InvalidOperationException("No transaction is active on " + FileName + ".");
            // Only the outermost EndTransaction commits, and nested ones just count down.
            if (--depth == 0)
                Close(true);
        }

        public void EndAllTransactions()
        {
            if (depth > 0)
            {
                // depth is zeroed before Close, so a Save that throws still leaves no transaction
                // active.
                depth = 0;
                Close(true);
            }
        }

        public void AbortAllTransactions()
        {
            if (depth > 0)
            {
                depth = 0;
                Close(false);
            }
        }

        private void Close(bool commit)
        {
            try
            {
                // A commit without writes leaves the file untouched.
                if (commit && dirty)
                    Save();
            }
            finally
            {
                stream.Dispose();
                stream = null;
                slots.Clear();
                dirty = false;
            }
        }

        public bool IsTransactionActive()
        {
            return depth > 0;
        }

        private void CheckReadable()
        {
            if (depth == 0)
                throw new InvalidOperationException("No transaction is active on " + FileName + ".");
        }

        private void CheckWritable()
        {
            CheckReadable();
            if (access == FileAccess.Read)
                throw new InvalidOperationException("The transaction on " + FileName + " is read-only.");
            // dirty is set before the write is made, so even deleting a slot that is absent makes
            // the commit rewrite the file.
            dirty = true;
        }

        public byte[] GetBlob(int slotId)
        {
            CheckReadable();
            byte[] blob;
            // A copy is returned, so changing it does not alter the slot. An absent slot gives
            // null.
            return slots.TryGetValue(slotId, out blob) ? (byte[])blob.Clone() : null;
        }

        public Stream GetStream(int slotId)
        {
            byte[] blob = GetBlob(slotId);
            // The MemoryStream is not writable and wraps a copy of the blob.
            return blob == null ? null : new MemoryStream(blob, false);
        }

        public bool SetBlob(int slotId, byte[] buffer, long numberOfBytesToWrite)
        {
            CheckWritable();
            // Only the first numberOfBytesToWrite bytes are kept: a 100-byte buffer with 40 stores
            // 40 bytes and replaces any earlier blob in that slot.
            var blob = new byte[numberOfBytesToWrite];
            Array.Copy(buffer, blob, numberOfBytesToWrite);
            slots[slotId] = blob;
            return true;
        }

        public bool SetStream(int slotId, Stream stream, long numberOfBytesToWrite)
        {
            var buffer = new byte[numberOfBytesToWrite];
            int read = 0;
            // The loop reads exactly numberOfBytesToWrite bytes, since Read may return fewer than
            // asked. A stream that ends early throws EndOfStreamException.
            while (read < numberOfBytesToWrite)
            {
                int n = stream.Read(buffer, read, (int)(numberOfBytesToWrite - read));
                if (n == 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return SetBlob(slotId, buffer, numberOfBytesToWrite);
        }

        /// <summary>Reads numberOfSamples doubles from the slot into largeArray.</summary>
        public bool GetCurve(int slotId, ILargeArray largeArray, long numberOfSamples)
        {
            byte[] blob = GetBlob(slotId);
            // Each sample takes 8 bytes in BitConverter's byte order, so 3 samples need at least
            // 24 bytes. Extra bytes are ignored, and a missing or shorter slot gives false.
            if (blob == null || blob.Length < numberOfSamples * sizeof(double))
                return false;
            for (long i = 0; i < numberOfSamples; i++)
                largeArray[i] = BitConverter.ToDouble(blob, (int)(i * sizeof(double)));
            return true;
        }

        public bool SetCurve(int slotId, ILargeArray sourceCurve, long numberOfSamples)
        {
            // 3 samples give a 24-byte blob, with sample i at byte offset i × 8.
            var blob = new byte[numberOfSamples * sizeof(double)];
            for (long i = 0; i < numberOfSamples; i++)
                Array.Copy(BitConverter.GetBytes(sourceCurve[i]), 0, blob, i * sizeof(double), sizeof(double));
            return SetBlob(slotId, blob, blob.Length);
        }

        public bool DeleteObject(int slotId)
        {
            CheckWritable();
            // True only when the slot existed.
            return slots.Remove(slotId);
        }

        public IEnumerable<int> GetSlotsInUse(IEnumerable<ISlotRange> slotRanges)
        {
            CheckReadable();
            // The bounds are inclusive, and an id is listed once if any range holds it. The ids
            // come back sorted, and no ranges give no ids.
            return slots.Keys.Where(id => slotRanges.Any(r => id >= r.LowerBound && id <= r.UpperBound)).OrderBy(id => id).ToArray();
        }

        public ProtectionType GetProtectionType()
        {
            return ProtectionType.NotSupported;
        }

        public void Dispose()
        {
            // Disposing drops the changes of any open transaction rather than committing them.
            AbortAllTransactions();
        }
    }

    /// <summary>An inclusive range of slot ids.</summary>
    public class SlotRange : ISlotRange
    {
        /// <summary>
        /// The bounds are not checked, and with LowerBound above UpperBound GetSlotsInUse matches
        /// no id.
        /// </summary>
        public SlotRange(int lowerBound, int upperBound)
        {
            LowerBound = lowerBound;
            UpperBound = upperBound;
        }

        public int LowerBound { get; set; }

        public int UpperBound { get; set; }
    }
}
