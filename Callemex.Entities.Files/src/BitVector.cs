namespace Callemex.Entities.Files
{
    using System;
    using System.IO;
    using System.IO.MemoryMappedFiles;

    /// <summary>
    /// Bit Vector utility class for interacting with segments of Memory Mapped Files.
    /// </summary>
    internal class BitVector : IDisposable
    {
        /// <summary>
        /// Bits per entry; the masks and shifts assume an entry never straddles a byte, which holds
        /// for 1, 2, 4 or 8 bits.
        /// </summary>
        private int _numberOfBits;
        private ulong _sizeOfVector;

        /// <summary>
        /// Initializes a new instance of the <see cref="BitVector"/> class.
        /// </summary>
        /// <param name="offset">Offset into the parent file (where).</param>
        /// <param name="vectorSize">Number of traces and number of lines in the Bit Vector.</param>
        /// <param name="numberOfBits">Number of bits models.</param>
        /// <param name="mappedHorizon">Parent File.</param>
        internal BitVector(long offset, ulong vectorSize, int numberOfBits, MemoryMappedFile mappedHorizon)
        {
            this._numberOfBits = numberOfBits;
            this._sizeOfVector = vectorSize;
            if (mappedHorizon != null)
            {
                // Without a mapped file no accessor is created, and every read then returns 0
                // while writes are dropped.
                this.ViewAccessor = mappedHorizon.CreateViewAccessor(offset, this.GetPhysicalSizeOfVector());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BitVector"/> class.
        /// </summary>
        /// <param name="offset">Offset into the parent file (where).</param>
        /// <param name="vectorSize">Number of traces and number of lines in the Bit Vector.</param>
        /// <param name="numberOfBits">Number of bits models.</param>
        /// <param name="mappedHorizon">Parent File.</param>
        /// <param name="isReadOnly">Model Read only access.</param>
        internal BitVector(long offset, ulong vectorSize, int numberOfBits, MemoryMappedFile mappedHorizon, bool isReadOnly)
        {
            this._numberOfBits = numberOfBits;
            this._sizeOfVector = vectorSize;
            if (mappedHorizon != null)
            {
                if (isReadOnly)
                {
                    // A read-only view lets the file be opened with read access only; calling
                    // SetBit on it fails in the accessor.
                    this.ViewAccessor = mappedHorizon.CreateViewAccessor(offset, this.GetPhysicalSizeOfVector(), MemoryMappedFileAccess.Read);
                }
                else
                {
                    this.ViewAccessor = mappedHorizon.CreateViewAccessor(offset, this.GetPhysicalSizeOfVector());
                }
            }
        }

        internal MemoryMappedViewAccessor ViewAccessor { get; set; }

        /// <summary>
        /// Gets the size of the vector times the number of bits.
        /// </summary>
        /// <returns>The size of the Bit Vector in bytes.</returns>
        internal int GetPhysicalSizeOfVector()
        {
            // The cast binds to _sizeOfVector before the multiply. The trailing +1 adds one byte
            // of slack: 10 entries of 2 bits give 20 / 8 + 1 = 3 bytes.
            return (int)this._sizeOfVector * this._numberOfBits / 8 + 1;  // forced integer cast
        }

        /// <summary>
        /// Gets the provided bits value at given offset.
        /// </summary>
        /// <param name="ulLocation">Overall index into file.</param>
        /// <returns>value of given bits.</returns>
        internal int TestBit(ulong ulLocation)
        {
            // Uses greater-than, so a location equal to the vector size still reaches the read and
            // relies on the extra byte from GetPhysicalSizeOfVector.
            if (ulLocation > this._sizeOfVector) // don't query past end of the vector so the result won't walk off the end.
            {
                // Out-of-range reads return 0, the same as an unset entry, so callers cannot tell
                // the two apart.
                return 0;
            }
            int byteIndex = BitVector.GetByteIndex(ulLocation, this._numberOfBits);
            int bitShift = BitVector.GetBitShift(ulLocation, this._numberOfBits);
            byte bitMask = BitVector.GetBitMask(this._numberOfBits, bitShift);
            byte byteAtOffset = this.ReadByteFromMappedFile(byteIndex);
            return BitVector.GetBitReadValue(bitShift, bitMask, byteAtOffset);
        }

        /// <summary>
        /// Read a single byte from the Provided Index.  This wraps the Memory Mapped View accessor code.
        /// </summary>
        /// <param name="byteIndex">Index into Memory mapped file.</param>
        /// <returns>The value at the given byte.  Returns 0 (zero) if the ViewAccessor has not been set.</returns>
        internal byte ReadByteFromMappedFile(int byteIndex)
        {
            if (this.ViewAccessor == null)
            {
                return 0;
            }

            return this.ViewAccessor.ReadByte(byteIndex);
        }

        /// <summary>
        /// Writes a given value at a provided Byte index.
        /// </summary>
        /// <param name="byteIndex">Index into Memory mapped file.</param>
        /// <param name="writeVal">The write value.</param>
        internal void WriteByteIntoMappedFile(int byteIndex, byte writeVal)
        {
            if (this.ViewAccessor == null)
            {
                return;
            }

            this.ViewAccessor.Write(byteIndex, writeVal);
        }

        /// <summary>
        /// Convenience Method to convert a byte value with a given bit shift to a value at a Mask.
        /// </summary>
        /// <param name="bitShift">The number of bits from the beginning of the byte to the section to be read.</param>
        /// <param name="bitMask">A mask that represents the number of bits to use with the value.</param>
        /// <param name="byteAtOffset">The byte value from the Memory Mapped file.</param>
        /// <returns>The value of the specified values from the byte method.</returns>
        internal static int GetBitReadValue(int bitShift, byte bitMask, byte byteAtOffset)
        {
            return (byteAtOffset & bitMask) >> bitShift;
        }

        /// <summary>
        /// Builds the byte that will be written to the MemoryMapped File with given parameters
        /// </summary>
        /// <param name="bitValue">The new Value of the bits that will be written.</param>
        /// <param name="bitMask">A mask that represents the number of bits to use with the value.</param>
        /// <param name="byteAtOffset">The offset from the beginning of the file of this byte.</param>
        /// <returns>a byte to write into the file.</returns>
        internal static byte GetBitWriteValue(byte bitValue, byte bitMask, byte byteAtOffset)
        {
            // Clears the masked bits of the existing byte and ORs in the new value, leaving
            // neighbouring entries in the same byte intact; bitValue must already be shifted and
            // within the mask.
            return (byte)((byteAtOffset & ~bitMask) | bitValue);
        }

        /// <summary>
        /// Convert the Byte offset from the beginning of the Bit Vector.
        /// </summary>
        /// <param name="ulLocation">Index into File, in bits.</param>
        /// <param name="numberOfBits">Number of Bits per index.</param>
        /// <returns>Byte index into the given file.</returns>
        internal static int GetByteIndex(ulong ulLocation, int numberOfBits)
        {
            // With 2 bits per entry, location 13 gives 26 / 8 = byte 3; GetBitShift then gives 26
            // % 8 = 2.
            return Math.Abs((int)ulLocation * numberOfBits / 8);
        }

        /// <summary>
        /// Processes the total bit offset to relative byte at an offset
        /// </summary>
        /// <param name="ulLocation">Index into bit vector.</param>
        /// <param name="numberOfBits">Number of bits at given index.</param>
        /// <returns>The number of bits in byte.</returns>
        internal static int GetBitShift(ulong ulLocation, int numberOfBits)
        {
            return (int)ulLocation * numberOfBits % 8;
        }

        /// <summary>
        /// Get the bitmask to isolate the value.
        /// </summary>
        /// <param name="numberOfBits">The number of bits to test from the byte.</param>
        /// <param name="bitShift">Position of the bit in the byte.</param>
        /// <returns>Bit Mask.</returns>
        internal static byte GetBitMask(int numberOfBits, int bitShift)
        {
            // For 2 bits at shift 2: (1 << 2) - 1 = 3, shifted to 0b00001100.
            return (byte)(((byte)((1 << numberOfBits) - 1)) << bitShift);
        }

        /// <summary>
        /// Set a given index to a specified number of bit values.
        /// </summary>
        /// <param name="ulLocation">The index to set.</param>
        /// <param name="value">Number that represents the set of bits in the index.</param>
        internal void SetBit(ulong ulLocation, int value)
        {
            int byteIndex = BitVector.GetByteIndex(ulLocation, this._numberOfBits);
            int bitShift = BitVector.GetBitShift(ulLocation, this._numberOfBits);
            byte bitMask = (byte)((1 << this._numberOfBits) - 1);
            // Masking before the shift drops any high bits of value, so an oversized value cannot
            // spill into neighbouring entries.
            byte newBitValue = (byte)(value & bitMask);
            bitMask <<= bitShift;
            byte bitValue = (byte)(newBitValue << bitShift);
            // Read-modify-write of one byte: two writers setting entries that share a byte at the
            // same time can lose one update.
            byte byteAtOffset = this.ReadByteFromMappedFile(byteIndex);
            byte valueToWrite = BitVector.GetBitWriteValue(bitValue, bitMask, byteAtOffset);
            this.WriteByteIntoMappedFile(byteIndex, valueToWrite);
        }

        /// <summary>
        /// Assures all allocated accessors are disposed of.
        /// </summary>
        public void Dispose()
        {
            if (this.ViewAccessor != null)
            {
                this.ViewAccessor.Dispose();
                // Nulling the accessor makes a second Dispose a no-op and turns later reads into 0
                // instead of a disposed-object error.
                this.ViewAccessor = null;
            }
        }
    }
}
