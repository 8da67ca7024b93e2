/*
 * Serialises a set of parallel one-dimensional numeric arrays, each holding NPoints values, into
 * one byte buffer and back. The subclass lists the arrays in order through GetEncoding, and the
 * buffer stores them one after another, each as a contiguous block. For that reason the listed
 * order must be the same when encoding and when decoding. The per-point width, which is the sum of
 * each array's element size, fixes the buffer length and, on decode, the point count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DALDELIO.Common.GenericMessageProcessor
{
    /// <summary>
    /// Base class for messages that can be encoded in 1d arrays
    /// </summary>
    public abstract class EncodeableIn1DArrays : BaseEncodeable
    {
        /// <summary>
        /// Define,in order,  all the arrays that will be encoded / decoded.
        /// </summary>
        /// <returns></returns>
        public abstract List<Array> GetEncoding();

        /// <summary>
        /// Initialize all the arrays needed by this instance for storing data. 
        /// This will be called in the constructor of EncodeableIn1DArrays, and also again
        /// when decoding from a byte array.
        /// </summary>
        protected abstract void InitializeArrays(int nPoints);

        /// <summary>
        /// InitializeArrays is virtual, so it runs here before the body of the derived class's
        /// constructor.
        /// </summary>
        protected EncodeableIn1DArrays(int nPoints)
        {
            this.NPoints = nPoints;
            this.InitializeArrays(this.NPoints);
        }

        /// <summary>
        /// Number of data points stored in the arrays
        /// </summary>
        public int NPoints
        {
            get;
            protected set;
        }

        public override byte[] EncodeInByteArray()
        {
            List<Array> encoding = this.GetEncoding();
            var size = GetSize(encoding);
            return SaveToByteArray(encoding, size);            
        }

        public override void DecodeFromByteArray(byte[] data)
        {
            // The first GetEncoding call only supplies element types for the width. The arrays are
            // reallocated next, so GetEncoding is called again to get the new arrays to fill.
            // Example: double[] and int[] give 12 bytes per point, so 125 bytes yields 10 points
            // and the last 5 bytes are ignored.
            NPoints = data.Length / GetSize(this.GetEncoding());
            InitializeArrays(this.NPoints);
            LoadFromByteArray(this.GetEncoding(), data, this.NPoints);
        }

        byte[] SaveToByteArray(List<Array> encoding, int size)
        {
            // Each array is expected to hold NPoints values. For example, NPoints 10 with double[]
            // and int[] gives 120 bytes: 80 bytes of doubles followed by 40 bytes of ints.
            var data = new byte[NPoints * size];
            int offset = 0;
            foreach(var item in encoding)
            {
                // Dispatch is by runtime type name, so only double, float and int arrays are
                // accepted.
                switch (item.GetType().Name)
                {
                    case "Double[]":
                        DoubleEncoder.SaveValuesToByteArray(data, ref offset,(double[])item);
                        break;
                    case "Single[]":
                        FloatEncoder.SaveValuesToByteArray(data, ref offset, (float[])item);
                        break;
                    case "Int32[]":
                        IntEncoder.SaveValuesToByteArray(data, ref offset, (int[])item);
                        break;
                    default:
                        throw new ApplicationException("Unrecognised array type in encoding for " + this.GetType());
                }
            }
            return data;
        }

        void LoadFromByteArray(List<Array> encoding, byte[] data, int nPoints)
        {
            int offset = 0;
            foreach (Array item in encoding)
            {
                switch (item.GetType().Name)
                {
                    case "Double[]":
                        DoubleEncoder.LoadFromByteArray(data, nPoints, ref offset, (double[])item);
                        break;
                    case "Single[]":
                        FloatEncoder.LoadFromByteArray(data, nPoints, ref offset, (float[])item);
                        break;
                    case "Int32[]":
                        IntEncoder.LoadFromByteArray(data, nPoints, ref offset, (int[])item);
                        break;
                    default:
                        throw new ApplicationException("Unrecognised array type in encoding for " + this.GetType());
                }
            }
        }

        /// <summary>
        /// Returns bytes per point, not the total buffer size.
        /// </summary>
        int GetSize(List<Array> encoding)
        {
            int size = 0;
            foreach (Array item in encoding)
            {
                switch (item.GetType().Name)
                {
                    case "Double[]":
                        size += sizeof(double);
                        break;
                    case "Single[]":
                        size += sizeof(float);
                        break;
                    case "Int32[]":
                        size += sizeof(int);
                        break;
                    default:
                        throw new ApplicationException("Unrecognised array type in encoding for " + this.GetType());
                }
            }
            return size;
        }
    }
}
