/*
 * Holds the file's 36-byte master record at offset 0: validity at byte 0, version at 4, used
 * header count at 8, next mapping id at 12, the table block's header at 16 through 31, and the
 * root block id at 32. A new instance carries the expected validity, version 1, root id -1 and a
 * table header whose MappingId is -1, meaning no table block exists yet.
 */
using System;
using System.IO.MemoryMappedFiles;

namespace Callemex.Entities.Files
{
    internal class SuperBlock
    {
        private int _validity = BlockManager.BlockManagerValidity;
        private int _version = 1;

        /// <summary>
        /// Five ints plus one 16-byte header: 20 + 16 = 36.
        /// </summary>
        internal static readonly int SuperBlockLength = 5 * sizeof(int) + Callemex.Entities.Files.BlockHeader.BlockHeaderLength
            ;

        internal int Validity
        {
            get { return _validity; }
            set { _validity = value; }
        }
        internal int Version
        {
            get { return _version; }
            set { _version = value; }
        }
        //superblock contains the blockheader of the block in which the block headers are stored.
        internal int BlockHeaderCount { get; set; }
        internal int NextMappingId { get; set; }
        internal BlockHeader BlockHeader { get; set; }

        internal int RootBlockId { get; set; }

        public SuperBlock()
        {
            RootBlockId = -1;
            Validity = BlockManager.BlockManagerValidity;
            Version = 1;
            BlockHeader = new BlockHeader();
        }

        internal void ReadSuperBlock(MemoryMappedViewAccessor viewAccessor)
        {
            long position = -4;
            Validity = viewAccessor.ReadInt32(position += 4);
            Version = viewAccessor.ReadInt32(position += 4);
            BlockHeaderCount = viewAccessor.ReadInt32(position += 4);
            NextMappingId    = viewAccessor.ReadInt32(position += 4);
            BlockHeader      = Callemex.Entities.Files.BlockHeader.ReadBlockHeader(viewAccessor, position);
            // ReadBlockHeader took position by value, so it is moved here past the 16 header
            // bytes, from 12 to 28, and the next read then takes the root id from 32.
            position += Callemex.Entities.Files.BlockHeader.BlockHeaderLength;
            RootBlockId      = viewAccessor.ReadInt32(position += 4);
        }

        internal static void WriteSuperBlock(MemoryMappedViewAccessor viewAccessor, SuperBlock header)
        {
            long position = -4;
            viewAccessor.Write(position += 4, header.Validity);
            viewAccessor.Write(position += 4, header.Version);
            viewAccessor.Write(position += 4, header.BlockHeaderCount);
            viewAccessor.Write(position += 4, header.NextMappingId);
            // WriteBlockHeader returns 28, the last header field's position, so the root id again
            // goes to 32.
            position = Callemex.Entities.Files.BlockHeader.WriteBlockHeader(viewAccessor, header.BlockHeader, position);
            viewAccessor.Write(position += 4, header.RootBlockId);
        }
    }
}
