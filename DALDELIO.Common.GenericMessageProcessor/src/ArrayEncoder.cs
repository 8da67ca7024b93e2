/*
 * Converts between sequences of fixed-width values and a flat byte array, using a caller-supplied
 * pair of conversion delegates and a per-value byte width. Reading and writing both advance a
 * shared ref offset by that width for each value, so several arrays can be written or read back to
 * back in one buffer by passing the same offset through successive calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DALDELIO.Common.GenericMessageProcessor
{
    /// <summary>
    /// Convenience class for encoding dynamically sized arrays of values with fixed length
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ArrayEncoder<T>
    {
        private Func<T, byte[]> getArrayFromValue;
        private Func<byte[], int, T> getValueFromArray;

        /// <summary>
        /// Bytes consumed per value; getArrayFromValue must return at least this many bytes,
        /// because exactly this many are copied.
        /// </summary>
        private int length;

        public ArrayEncoder(Func<T, byte[]> getArrayFromValue, Func<byte[], int, T> getValueFromArray, int length)
        {
            this.getArrayFromValue = getArrayFromValue;
            this.getValueFromArray = getValueFromArray;
            this.length = length;
        }

        public void LoadFromByteArray(byte[] inputArray, int nPoints, ref int offset, T[] outputArray)
        {
            // convert from byte array to IEnumerable
            IEnumerable<T> sequence = GetValuesFromByteArray(inputArray, nPoints, ref offset);            
            CopyToArray(sequence, outputArray);
        }

        public void SaveValuesToByteArray(byte[] outputArray, ref int offset, IEnumerable<T> inputValues)
        {            
            foreach(var value in inputValues)
            {
                Array.Copy(getArrayFromValue(value), 0, outputArray, offset, length);
                offset += length;
            }
        }

        /// <summary>
        /// Example: an int width of 4 with nPoints 3 and offset 8 reads at 8, 12 and 16 and leaves
        /// offset at 20.
        /// </summary>
        public IEnumerable<T> GetValuesFromByteArray(byte[] inputArray, int nPoints, ref int offset)
        {
            List<T> converted = new List<T>();
            for (int i = 0; i < nPoints; i++)
            {
                converted.Add(getValueFromArray(inputArray, offset));
                offset += length;
            }
            return converted;
        }        

        /// <summary>
        /// toArray must have room for every element of the sequence, since copying starts at index
        /// 0.
        /// </summary>
        public void CopyToArray(IEnumerable<T> fromSequence, T[] toArray)
        {
            fromSequence.ToArray().CopyTo(toArray, 0);
        }
    }
}
