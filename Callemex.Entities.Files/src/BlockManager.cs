/*
 * Manages one memory-mapped file as a set of blocks. A 36-byte superblock at offset 0 records a
 * validity number, counters, the root id and the header of the block that holds the on-disk header
 * table. In memory, BlockHeaderArray lists used and free entries in address order, and MapIds maps
 * a block id to its array index. BlockHeaderCount and FreeBlockHeaderCount together give the
 * number of live entries. Allocation carves from the last, highest-address entry and grows the
 * file in 64 KiB steps. Flush writes the used headers into the table block before it rewrites the
 * superblock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace Callemex.Entities.Files
{
    /// <summary>
    /// This class kind of serves as DAL for horizon. It manages all the headers in main memory and is the only class interacting with the files. 
    /// </summary>
    internal class BlockManager : IDisposable
    {
        #region Member Variables

        private SuperBlock _superBlock;
        /// <summary>
        /// Expected value of SuperBlock.Validity; VerifyFileValidity throws for any other value
        /// read from the file.
        /// </summary>
        internal static readonly int BlockManagerValidity = 111095;
        private MemoryMappedFile _mappedHorizon;
        /// <summary>
        /// Growth unit in bytes: a new file starts at this length, and IncreaseFileSize rounds each
        /// increase up to a multiple of it.
        /// </summary>
        internal static readonly int FileGranularity = 65536;

        //Number of free blocks effectively gives, how many free block Headers
        internal int FreeBlockHeaderCount;

        /// <summary>
        /// Number of extra slots AddToBlockHeaderArray adds when an index falls past the end of the
        /// array.
        /// </summary>
        internal static readonly int GrowSize = 1024;
        /// <summary>
        /// Last known length; FileSize refreshes it from disk whenever the file exists.
        /// </summary>
        private ulong _fileSize;
        /// <summary>
        /// This contains all the blockHeaders, used and free, in the order of their addresses in the file.
        /// </summary>
        internal BlockHeader[] BlockHeaderArray;

        /// <summary>
        /// Block id to index in BlockHeaderArray, filled while the array is rebuilt and on each
        /// allocation.
        /// </summary>
        private Dictionary<int, int> _mapIds;
        private int _rootBlockId;
        #endregion

        #region Constructor

        /// <summary>
        /// A missing or empty writable file gets the base length and a superblock with one free
        /// entry covering the rest. Otherwise the superblock is read, checked, and used to rebuild
        /// the array. Setting RootBlockId here, and again when superblock values are copied in,
        /// marks the manager dirty.
        /// </summary>
        internal BlockManager(string filePath, bool readOnly)
        {
            FilePath = filePath;
            RootBlockId = -1;
            IsReadOnly = readOnly;

            if (BlockManager.IsNewFile(filePath) && !readOnly)
            {
                BlockManager.SetFileLength(filePath, BlockManager.FileGranularity);
                this.CreateNewSuperBlock();
            }
            else
            {
                //not new file or if its new file and readOnly is true.
                this.ReadSuperBlock();
                this.VerifyFileValidity(SuperBlock.Validity);
                this.ConstructBlockHeaderArray();
            }
        }

        internal BlockManager()
        {

        }
        
        #endregion

        #region Properties

        internal SuperBlock SuperBlock
        {
            get
            {
                if (_superBlock == null)
                    _superBlock = new SuperBlock();
                return _superBlock;
            }
            set
            {
                _superBlock = value;
            }
        }

        internal string FilePath { get; set; }

        /// <summary>
        /// The memory mapped view of the horizon file, created on first access if the file exists.
        /// </summary>
        internal MemoryMappedFile MappedHorizon
        {
            get
            {
                // Returns null when the file does not exist. Read-only mode opens the file with
                // FileShare.ReadWrite so other handles may keep writing it; otherwise the file is
                // mapped for reading and writing at its current length.
                if (_mappedHorizon == null && File.Exists(FilePath))
                {
                    if (IsReadOnly)
                    {
                        using (FileStream fileStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            _mappedHorizon = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateFromFile(fileStream, null, fileStream.Length, MemoryMappedFileAccess.Read, new MemoryMappedFileSecurity(), HandleInheritability.None, false);
                    }
                    else
                    {
                        _mappedHorizon = MemoryMappedFile.CreateFromFile(FilePath, FileMode.OpenOrCreate);
                    }
                }
                return _mappedHorizon;
            }
            set { _mappedHorizon = value; }
        }

        internal ulong FileSize
        {
            get
            {
                if (File.Exists(FilePath))
                {
                    var fileInfo = new FileInfo(FilePath);
                    _fileSize = (ulong)fileInfo.Length;
                }
                return _fileSize;
            }
            set { _fileSize = value; }
        }

        internal Dictionary<int, int> MapIds
        {
            get
            {
                if (_mapIds == null)
                    _mapIds = new Dictionary<int, int>();
                return _mapIds;
            }
            set { _mapIds = value; }
        }

        internal int tagFlags { get; set; }

        internal bool IsReadOnly { get; set; }

        internal bool IsDirty { get; set; }

        internal int RootBlockId
        {
            get { return _rootBlockId; }
            // Any assignment, even of the same value, marks the header table to be written on the
            // next flush.
            set { IsDirty = true; _rootBlockId = value; }
        }
        internal int BlockHeaderCount { get; set; }

        internal int NextMappingId { get; set; }

        #endregion

        #region Static Methods

        /// <summary>
        /// it uses file length 
        /// </summary>
        internal void ConstructBlockHeaderArray()
        {
            //the file cannot hold more block headers than fit in its length
            long maxHeaderCount = (long)(FileSize / (ulong)BlockHeader.BlockHeaderLength);
            // The count from disk is bounded between zero and the number of 16-byte headers the
            // file could hold before it sizes the array.
            long headerCapacity = Math.Min(Math.Max(SuperBlock.BlockHeaderCount, 0), maxHeaderCount);
            // Each used header may need a free gap entry before it, plus one trailing free entry,
            // hence twice the count with spare slots.
            BlockHeaderArray = new BlockHeader[(headerCapacity * 2) + 10];
            // File address just past the first stored header; the loop stops once this moves
            // beyond the last byte of the file.
            ulong offsetBlock = GetAddress(SuperBlock.BlockHeader) + (ulong)BlockHeader.BlockHeaderLength;

            //check what is the high and low address
            ulong addressOfNextBlock = GetAddress(SuperBlock.BlockHeader.HighOffset, (uint)Callemex.Entities.Files.SuperBlock.SuperBlockLength);

            // Loads BlockHeaderCount, which bounds the loop below, together with the root id and
            // the next mapping id.
            AssignLocalValuesFromSuperBlock();

            ulong fileLastAddress = FileSize > 0 ? FileSize - 1 : 0;
            int j = 0;
            int i = 0;
            long offset = (long)GetAddress(SuperBlock.BlockHeader);

            // The first stored header sits at the start of the table block.
            var blockHeader = ReadBlockHeaderAtOffset(offset);

            i = 0;
            // i counts stored headers and j counts the free gap entries inserted so far, so each
            // header lands at index i + j. Example: a table block at 36 of 32 bytes, block 1 at
            // 100 of 50 bytes, and a 65536-byte file give the entries used 36+32, free 68+32, used
            // 100+50 and free 150+65386, with FreeBlockHeaderCount 2.
            for (; i < BlockHeaderCount; i++)
            {
                if (offsetBlock > fileLastAddress)
                {
                    // Cuts the count short when the stored table runs past the end of the file.
                    BlockHeaderCount = i;
                    break;
                }

                // addressOfNextBlock is where the next block would start if blocks were packed; a
                // header starting elsewhere gets a free entry for the gap.
                j = CreateFreeEntryInTheMiddle(addressOfNextBlock, j, i, blockHeader);

                BlockHeaderArray[i + j] = new BlockHeader(blockHeader);
                // Headers read from disk are used blocks, so their ids are mapped to their final
                // index.
                MapIds[blockHeader.MappingId] = (i + j);

                addressOfNextBlock = GetAddress(blockHeader) + blockHeader.Length;

                offset += BlockHeader.BlockHeaderLength;
                offsetBlock += (ulong)BlockHeader.BlockHeaderLength;

                blockHeader = ReadBlockHeaderAtOffset(offset);
            }

            // Space from the end of the last block to the end of the file becomes a trailing free
            // entry.
            if (addressOfNextBlock != FileSize && addressOfNextBlock >= (ulong)Callemex.Entities.Files.SuperBlock.SuperBlockLength)
            {
                BlockHeaderArray[i + j++] = new BlockHeader(addressOfNextBlock, (uint)(FileSize - addressOfNextBlock));
            }
            FreeBlockHeaderCount = j;
        }

        internal int CreateFreeEntryInTheMiddle(ulong offsetBlock, int j, int i, BlockHeader blockHeader)
        {
            //this where the free address is, keep updating it, 
            //this entries is not used by main memory but file has it in the gap
            if (IsAddressFree(blockHeader, offsetBlock))
            {
                // The gap runs from the expected address up to the header's address; 68 to 100,
                // for example, gives a free entry of 32 bytes.
                BlockHeader blockH = new BlockHeader(offsetBlock, (uint)(GetAddress(blockHeader) - offsetBlock));
                blockH.IsAddressFree = true;
                BlockHeaderArray[i + j++] = blockH;
            }
            return j;
        }

        internal void AssignLocalValuesFromSuperBlock()
        {
            BlockHeaderCount = SuperBlock.BlockHeaderCount;
            RootBlockId = SuperBlock.RootBlockId;
            NextMappingId = SuperBlock.NextMappingId;
        }

        internal void AssignSuperBlockValuesFromLocalVariables()
        {
            SuperBlock.NextMappingId = NextMappingId;
            SuperBlock.BlockHeaderCount = BlockHeaderCount;
            SuperBlock.RootBlockId = RootBlockId;
        }

        /// <summary>
        /// True when the header does not start at the expected address and that address is not 0.
        /// </summary>
        internal static bool IsAddressFree(BlockHeader blockHeader, ulong offsetBlock)
        {
            return offsetBlock != BlockManager.GetAddress(blockHeader) && offsetBlock != 0;
        }

        internal void ReadSuperBlock()
        {
            using (var viewAccessor = MappedHorizon.CreateViewAccessor(0, Callemex.Entities.Files.SuperBlock.SuperBlockLength, MemoryMappedFileAccess.Read))
                SuperBlock.ReadSuperBlock(viewAccessor);
        }

        //if first time read and write, we assume block is always empty
        internal void CreateNewSuperBlock()
        {
            // FileSize is the fresh base length here, so the single free entry runs from just past
            // the superblock to the end: 65536 - 36 = 65500 bytes. It becomes index 0, the
            // last-address entry, and its table header keeps MappingId -1, so the first flush
            // allocates a table block.
            SuperBlock = new SuperBlock();
            var blockHeader = new BlockHeader((ulong)Callemex.Entities.Files.SuperBlock.SuperBlockLength, (uint)(FileSize - (uint)Callemex.Entities.Files.SuperBlock.SuperBlockLength));
            blockHeader.IsAddressFree = true;
            FreeBlockHeaderCount++;

            BlockHeaderArray = new BlockHeader[10];
            BlockHeaderArray[0] = blockHeader;
            RootBlockId = SuperBlock.RootBlockId;
        }

        internal BlockHeader ReadBlockHeader(BlockHeader blockHeader)
        {
            // Reads the 16-byte record stored at the address the given header points to.
            long offset = (long)BlockManager.GetAddress(blockHeader);
            return this.ReadBlockHeaderAtOffset(offset);
        }

        internal BlockHeader ReadBlockHeaderAtOffset(long offset)
        {
            BlockHeader blockHeader = null;
            using (var viewAccessor = MappedHorizon.CreateViewAccessor(offset, BlockHeader.BlockHeaderLength, MemoryMappedFileAccess.Read))
            {
                // ReadBlockHeader adds 4 before each read, so starting at -4 puts the first field
                // at byte 0 of the view.
                long position = -4;
                blockHeader = BlockHeader.ReadBlockHeader(viewAccessor, position);
            }
            return blockHeader;
        }

        internal static bool IsNewFile(string filePath)
        {
            // A missing or zero-length file counts as new.
            if (!File.Exists(filePath))
                return true;

            var fileInfo = new FileInfo(filePath);
            return fileInfo.Length == 0;
        }

        internal static void SetFileLength(string filePath, long length)
        {
            using (FileStream fileStream = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
            {
                fileStream.SetLength(length);
            }
        }

        internal void VerifyFileValidity(int validity)
        {
            if (validity != BlockManagerValidity)
            {
                // The mapping is released before the throw so the file is not left mapped.
                if (this.MappedHorizon != null)
                    this.MappedHorizon.Dispose();
                throw new IOException(Properties.Resources.HorizonFileCorrupt);
            }
        }

        internal static ulong GetAddress(uint highOffset, uint lowOffset)
        {
            // Example: high 1 and low 0x24 give 0x100000024.
            return ((ulong)highOffset << 32) | lowOffset;
        }

        internal static ulong GetAddress(BlockHeader blockHeader)
        {
            return BlockManager.GetAddress(blockHeader.HighOffset, blockHeader.LowOffset);
        }

        internal long GetOffsetFromBlockId(int blockId)
        {
            return BlockManager.GetOffsetFromBlockId(this.BlockHeaderArray, this.MapIds, blockId);
        }

        internal static long GetOffsetFromBlockId(BlockHeader[] blockHeaderArray, Dictionary<int, int> mapIds, int blockId)
        {
            int index = 0;
            // Returns -1 for an id that is not in MapIds.
            if (!mapIds.TryGetValue(blockId, out index))
                return -1;
            BlockHeader blockHeader = blockHeaderArray[index];
            return (long)GetAddress(blockHeader.HighOffset, blockHeader.LowOffset);
        }

        /// <summary>
        /// Allocates a block of the given size, enlarging the file if needed.
        /// </summary>
        /// <param name="size"></param>
        /// <returns>Returns Block Id for the block</returns>
        internal int AllocateBlock(uint size)
        {
            // A read-only manager returns -1, as does a failed file growth.
            if (IsReadOnly || SuperBlock == null)
                return -1;

            // Blocks are carved from the last entry by address; if it is used or too short, the
            // file is grown first so that this entry becomes free and large enough.
            int index = GetLastAddressEntryIndex();
            BlockHeader blockHeader = this.BlockHeaderArray[index];
            if (!this.IncreaseFileSize(size, blockHeader))
                return -1;
            else
                return this.SetNewBlockProperties(size);
        }

        internal bool IncreaseFileSize(uint size, BlockHeader blockHeader)
        {
            // Growth is the full size when the last entry is used, else the shortfall. Example: a
            // free entry of 1000 bytes and a request of 5000 grow the file by 4000 rounded up to
            // 65536, which leaves the entry 66536 bytes long.
            if (IsBadBlockHeader(blockHeader, size))
            {
                int increaseSize = GetSizeFromBlockHeader(size, blockHeader);
                return IncreaseFileSize(increaseSize, false);
            }
            //nothing to increase, everythings good
            return true;
        }

        internal int SetNewBlockProperties(uint size)
        {
            // Read again because growing the file may have appended a new last entry.
            int index = GetLastAddressEntryIndex();
            BlockHeader lastBlockHeader = BlockHeaderArray[index];
            if (IsBadBlockHeader(lastBlockHeader, size))
                return -1;

            var length = lastBlockHeader.Length;
            // The last entry is reused in place as the new block; its old length is kept so the
            // remainder can be split off.
            lastBlockHeader.Length = size;
            lastBlockHeader.IsAddressFree = false;
            // Takes the next id and advances the counter, which a flush saves into the superblock.
            lastBlockHeader.MappingId = this.NextMappingId++;
            int allocId = lastBlockHeader.MappingId;
            this.BlockHeaderCount++;
            this.FreeBlockHeaderCount--;
            this.IsDirty = true;

            MapIds[lastBlockHeader.MappingId] = index;

            // Example: a free entry at 150 of 65386 bytes and a request of 100 give a used block
            // at 150 of 100 bytes and a new free entry at 250 of 65286 bytes.
            if (length > size)
            {
                this.CreateNewFreeEntry(size, lastBlockHeader, length);
            }
            return allocId;
        }

        internal void CreateNewFreeEntry(uint size, BlockHeader blockHeader, uint length)
        {
            // Incremented before the index is computed, so the index is the slot just after the
            // entry that was split.
            FreeBlockHeaderCount++;
            int index = GetLastAddressEntryIndex();
            this.AddToBlockHeaderArray(index, new BlockHeader(BlockManager.GetAddress(blockHeader.HighOffset, blockHeader.LowOffset) + size, (length - size)));
        }

        internal void AddToBlockHeaderArray(int index, BlockHeader blockHeader)
        {
            // Grows by GrowSize slots at a time, which is enough when entries are appended one
            // past the current end.
            if (index >= BlockHeaderArray.Length)
            {
                BlockHeader[] biggerBlockHeaderArray = new BlockHeader[BlockHeaderArray.Length + GrowSize];
                BlockHeaderArray.CopyTo(biggerBlockHeaderArray, 0);
                BlockHeaderArray = biggerBlockHeaderArray;
            }
            BlockHeaderArray[index] = blockHeader;
        }

        /// <summary>
        /// The result stays positive because callers reach here only when IsBadBlockHeader holds,
        /// so a free entry is shorter than size.
        /// </summary>
        internal static int GetSizeFromBlockHeader(uint size, BlockHeader blockHeader)
        {
            //return the size being used in the header if it is being used
            if (!blockHeader.IsAddressFree)
                return (int)size;
            //otherwise only the part not covered by the free block
            return (int)(size - blockHeader.Length);
        }

        internal static bool IsBadBlockHeader(BlockHeader blockHeader, uint size)
        {
            // True when the entry cannot hold the request because it is in use or shorter than
            // size.
            return (!blockHeader.IsAddressFree) || (blockHeader.Length < size);
        }

        internal int GetLastAddressEntryIndex()
        {
            // Used and free entries fill indices 0 through this value with no holes, in address
            // order, so this is the highest-address entry; the value is -1 when there are none.
            return BlockHeaderCount + FreeBlockHeaderCount - 1;
        }

        internal void Flush()
        {
            // Nothing is written for a read-only manager or when there is no mapping.
            if (BlockManager.IsInvalidFlush(IsReadOnly, MappedHorizon, SuperBlock))
                return;
            //flushes the superBlock as well,
            if (!this.AllocateAndFlushBlockHeaders())
                return;
            // Headers are written first because that may allocate a new table block and change the
            // superblock's header; the superblock is written last so it points at the table just
            // written.
            this.AssignSuperBlockValuesFromLocalVariables();
            
            this.FlushSuperBlock();
        }

        /// <summary>
        /// The function stores the superblock and headers
        /// </summary>
        /// <returns>System returned flush success - flushed</returns>
        internal bool AllocateAndFlushBlockHeaders()
        {
            // When the manager is clean, the stored table is already current.
            if (!IsDirty)
                return true;

            // Cleared now and again at the end, because allocating a table block below marks the
            // manager dirty even though this same flush writes its header.
            IsDirty = false;
            // On flush, we store BlockHeaders
            int entriesAllocated = BlockHeaderCount;
            bool needToAllocate = true;
            int id;

            // An unmapped table block, as in a new file, adds one entry for the header of the
            // table block about to be allocated. Otherwise the existing block is checked for room,
            // and id already holds its array index.
            if (!MapIds.TryGetValue(SuperBlock.BlockHeader.MappingId, out id))
            {
                entriesAllocated++;
            }
            else
                needToAllocate = BlockManager.NeedToAllocate(SuperBlock, entriesAllocated);

            if (needToAllocate)
            {
                // The new table entry's index, or -1 if allocation failed.
                id = this.AllocateNewBlockSet(entriesAllocated);
                if (id == -1)
                {
                    //Failed
                    return false;
                }
            }

            FlushBlockHeaderArray(id);

            IsDirty = false;
            return true;
        }

        internal int AllocateNewBlockSet(int entriesAllocated)
        {
            // Example: 5 needed headers become 8, so 128 bytes are requested.
            entriesAllocated = AdjustEntriesAllocated(entriesAllocated);
            int id = this.AllocateBlock((uint)(entriesAllocated * BlockHeader.BlockHeaderLength));
            this.IsDirty = true;
            return this.ResetSuperBlock(id);
        }

        internal int ResetSuperBlock(int id)
        {
            int index = -1;
            // -1 when the allocation failed or the id is not mapped.
            if (id == -1 || !MapIds.TryGetValue(id, out index))
                return -1;
            // Frees the old table block before the superblock points at the new one; FreeBlock
            // ignores an unmapped old id such as -1. The superblock then shares the array's entry
            // object.
            FreeBlock(SuperBlock.BlockHeader.MappingId);
            SuperBlock.BlockHeader = BlockHeaderArray[index];
            return index;
        }

        internal void FlushSuperBlock()
        {
            using (var viewAccessor = MappedHorizon.CreateViewAccessor(0, Callemex.Entities.Files.SuperBlock.SuperBlockLength, MemoryMappedFileAccess.Write))
                Callemex.Entities.Files.SuperBlock.WriteSuperBlock(viewAccessor, this.SuperBlock);
        }

        /// <summary>
        /// Writes all used block headers starting at the address of the block at the given index.
        /// </summary>
        /// <param name="index"></param>
        internal void FlushBlockHeaderArray(int index)
        {
            // index is a position in BlockHeaderArray, not a block id.
            BlockHeader blockHeader = BlockHeaderArray[index];
            long offset = (long)GetAddress(blockHeader.HighOffset, blockHeader.LowOffset);
            // Used headers are packed into consecutive 16-byte slots in array order; free entries
            // are not stored and are rebuilt from address gaps on load.
            foreach (var header in BlockHeaderArray)
            {
                if (header != null && header.MappingId != -1 && !header.IsAddressFree)
                {
                    FlushBlockHeader(offset, header);
                    offset += BlockHeader.BlockHeaderLength;
                }
            }
        }

        internal void FlushBlockHeader(long offset, BlockHeader blockHeader)
        {
            using (var viewAccessor = MappedHorizon.CreateViewAccessor(offset, BlockHeader.BlockHeaderLength))
            {
                // Starts at -4 because WriteBlockHeader adds 4 before each write.
                long pos = -4;
                BlockHeader.WriteBlockHeader(viewAccessor, blockHeader, pos);
            }
        }

        /// <summary>
        /// Room is length / 16 headers; a 128-byte table, for example, holds 8, so 9 needed headers
        /// force a new block.
        /// </summary>
        internal static bool NeedToAllocate(SuperBlock superBlock, int iEntriesAllocated)
        {
            bool b;
            // A table header with no id means no table block has been allocated.
            if (superBlock.BlockHeader.MappingId == -1)
                b = true;
            else
                b = (int)(superBlock.BlockHeader.Length / (uint)BlockHeader.BlockHeaderLength) < iEntriesAllocated;
            return b;
        }
        
        internal static bool IsInvalidFlush(bool isReadOnly, MemoryMappedFile mappedHorizon, SuperBlock superBlock)
        {
            return isReadOnly || mappedHorizon == null || superBlock == null;
        }

        /// <summary>
        /// This method calculates the number of block headers to allocate.
        /// </summary>
        /// <param name="iEntriesAllocated">The number of entries needed.</param>
        /// <returns></returns>
        internal static int AdjustEntriesAllocated(int iEntriesAllocated)
        {
            //if headers are below 2, don't do any calculation
            //else add more space to all new headers added
            if (iEntriesAllocated > 1)
            {
                // Example: 5 becomes 8 and 2 stays 2; 1 and 0 are returned unchanged.
                iEntriesAllocated--;

                iEntriesAllocated *= 2;
            }

            return iEntriesAllocated;
        }

        internal bool FreeBlock(int blockId)
        {
            if (IsReadOnly)
                return false;

            int index;
            // Unknown ids return false and change nothing.
            if (!MapIds.TryGetValue(blockId, out index))
                return false;

            BlockHeader blockHeader = BlockHeaderArray[index];
            // The entry stays in place, now free, so flushes skip it.
            blockHeader.IsAddressFree = true;
            FreeBlockHeaderCount++;
            BlockHeaderCount--;

            int iLastID = GetLastAddressEntryIndex();
            BlockHeader lastBlock = BlockHeaderArray[iLastID];

            // Merges only when the freed entry sits directly before a free last entry. Example:
            // used A, used B at 150 of 100 bytes, free at 250 of 65286 bytes; freeing B makes B
            // 65386 bytes long, and B becomes the last entry.
            if (index == iLastID - 1)
            {
                if (lastBlock.IsAddressFree)
                {
                    blockHeader.Length = blockHeader.Length + lastBlock.Length;
                    FreeBlockHeaderCount--;
                }
            }

            IsDirty = true;
            return true;
        }

        /// <summary>
        /// uses mapIds
        /// </summary>
        /// <param name="blockId"></param>
        /// <returns>the size ofblockHeader of the specified id</returns>
        internal uint GetSize(int blockId)
        {
            int index;
            // Unknown ids report a size of 0.
            if (!MapIds.TryGetValue(blockId, out index))
                return 0;

            return this.BlockHeaderArray[index].Length;
        }

        /// <summary>
        /// called when the file needs to be increased by a set amount
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        internal static ulong GetSizeInGranularity(ulong size)
        {
            //get the size, rounded up to a multiple of the file granularity
            return ((size - 1) / (ulong)BlockManager.FileGranularity + 1) * (ulong)BlockManager.FileGranularity;
        }

        /// <summary>
        /// This function increases the size of the file and blockHeaderArray.
        /// if the last blockheaderarray is free at the end, it simply adds the size to it
        /// if not it adds a new free entry for the added space.
        /// </summary>
        /// <param name="delta"></param>
        /// <param name="doFlush"></param>
        /// <returns>if operation successfull.</returns>
        internal bool IncreaseFileSize(int delta, bool doFlush)
        {
            if (IsReadOnly)
                return false;
            // doFlush writes pending headers while the old mapping is still open.
            if (doFlush)
                this.Flush();
            // The mapping is released before the length changes and recreated afterwards so that
            // it covers the new length.
            MappedHorizon.Dispose();

            long filesize = (long)this.FileSize;
            // A zero delta leaves the length unchanged; a nonzero one is rounded up to the 64 KiB
            // unit.
            if (delta != 0)
            {
                delta = (int)BlockManager.GetSizeInGranularity((ulong)delta);
                filesize += delta;
            }

            BlockManager.SetFileLength(this.FilePath, filesize);
            this.MappedHorizon = MemoryMappedFile.CreateFromFile(this.FilePath, FileMode.OpenOrCreate);
            // The array grows by the rounded delta, not by the requested amount.
            return this.EnlargeBlockHeaderArray(delta);
        }

        /// <summary>
        /// also called in increasefilesize, that is responsible for increasing the size of file and horheader
        /// only called when the operation is in edit mode.
        /// </summary>
        /// <param name="delta"></param>
        /// <returns></returns>
        internal bool EnlargeBlockHeaderArray(int delta)
        {
            int id = GetLastAddressEntryIndex();
            // Thrown when the last index lies outside the array.
            if (id >= this.BlockHeaderArray.Length)
                throw new IOException(Properties.Resources.UnableToEnlargeHorizonFile);
            BlockHeader blockHeader = BlockHeaderArray[id];
            // A free last entry absorbs the new bytes; otherwise a free entry starting at the end
            // of the last block covers them.
            if (blockHeader.IsAddressFree)
                blockHeader.Length = blockHeader.Length + (uint)delta;
            else
            {
                // Post-increment: the new entry goes at the old entry count, one past the last
                // entry.
                int iTmp = this.BlockHeaderCount + this.FreeBlockHeaderCount++;
                AddToBlockHeaderArray(iTmp, new BlockHeader(BlockManager.GetAddress(blockHeader.HighOffset, blockHeader.LowOffset) + blockHeader.Length, (uint)delta));
            }
            return true;
        }

        /// <summary>
        /// Called before ending user session only.
        /// </summary>
        public void Dispose()
        {
            // After disposal the getter maps the file again on the next access if the file still
            // exists.
            if (MappedHorizon != null)
            {
                MappedHorizon.Dispose();
                MappedHorizon = null;
            }
        }

        #endregion

    }

}
