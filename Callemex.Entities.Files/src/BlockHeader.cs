/*
 * Holds one block descriptor: a mapping id, a 64-bit file address split into high and low 32-bit
 * halves, and a length, stored on disk as 16 bytes. IsAddressFree lives only in memory, and
 * ReadBlockHeader leaves it false. Reading and writing add 4 to the position before each field, so
 * callers pass a start four bytes before the record, usually -4. WriteBlockHeader returns the last
 * field's position so the caller can continue from there.
 */
using System.IO.MemoryMappedFiles;

namespace Callemex.Entities.Files
{
    internal class BlockHeader
    {
        internal static readonly int BlockHeaderLength = 16;

        internal uint HighOffset { get; set; }
        internal uint LowOffset { get; set; }
        internal uint Length { get; set; }
        
        /// <summary>
        /// -1 means the header has no block id yet.
        /// </summary>
        internal int MappingId = -1;

        internal bool IsAddressFree { get; set; }

        //copy constructor 
        internal BlockHeader(BlockHeader blockHeader)
        {
            this.MappingId = blockHeader.MappingId;
            this.Length = blockHeader.Length;
            this.LowOffset = blockHeader.LowOffset;
            this.HighOffset = blockHeader.HighOffset;
            this.IsAddressFree = blockHeader.IsAddressFree;
        }

        /// <summary>
        /// Example: offset 0x100000024 gives HighOffset 1 and LowOffset 0x24, while MappingId stays
        /// -1.
        /// </summary>
        internal BlockHeader(ulong offset, uint size)
        {
            IsAddressFree = true;
            Length = size;
            LowOffset = (uint)offset;
            HighOffset = (uint)(offset >> 32);
        }

        internal BlockHeader()
        {
            MappingId = -1;
        }

        internal static BlockHeader ReadBlockHeader(MemoryMappedViewAccessor viewAccessor, long position)
        {
            return new BlockHeader
            {
                MappingId   = viewAccessor.ReadInt32(position += 4),
                HighOffset  = viewAccessor.ReadUInt32(position += 4),
                LowOffset   = viewAccessor.ReadUInt32(position += 4),
                Length      = viewAccessor.ReadUInt32(position += 4)
            };
        }

        internal static long WriteBlockHeader(MemoryMappedViewAccessor viewAccessor, BlockHeader blockHeader, long position)
        {
            viewAccessor.Write(position += 4, blockHeader.MappingId);
            viewAccessor.Write(position += 4, blockHeader.HighOffset);
            viewAccessor.Write(position += 4, blockHeader.LowOffset); 
            viewAccessor.Write(position += 4, blockHeader.Length);
            return position;
        }
    }


}
