/*
 * Holds a block of samples as a raw byte array, together with its bounding box, sample format and
 * memory layout, and copies or reorders samples between such blocks. Two layouts recur. In Inline,
 * x is outermost and z varies fastest, ((x·H + y)·D + z). In SliceCrossline, z is outermost and x
 * varies fastest, ((z·H + y)·W + x). CopySubVolume picks one of four copy routines from the pair
 * of layouts; each shifts both boxes by Lod, finds their overlap and writes only that region into
 * this volume's existing array. Other methods scan for min and max, widen samples to floats, or
 * build a rescaled 8-bit copy in another layout.
 */
using System;
using System.IO;

namespace Callemex.IO.Brick
{
    public class Volume
    {
        public Volume()
        {
            BoundingBox = new Range3D();
            _data = null;
            DataType = DataFormat.Data8Bit;
            DataOrientation = DataOrientation.Inline;
        }

        /// <summary>
        /// Allocate new data memory according to Range3D box and data format.
        /// </summary>
        /// <param name="box">New volume found bounding box.</param>
        /// <param name="dataFormat">New volume's data format.</param>
        /// <param name="orientation">New volume's data orientation.</param>
        public Volume(Range3D box, DataFormat dataFormat, DataOrientation orientation)
        {
            // The byte count is the sample count times BrickConverter.GetSize for the format. A
            // null box leaves _data null and BoundingBox at the default 0..0 box.
            if (box != null)
            {
                _data = new byte[box.Volume * BrickConverter.GetSize(dataFormat)];
            }
            BoundingBox = new Range3D(box);
            DataType = dataFormat;
            DataOrientation = orientation;
        }

        /// <summary>
        /// Create new volume with specified data memory.
        /// </summary>
        /// <param name="box">New volume's found bounding box.</param>
        /// <param name="buffer">New volume's data memory.</param>
        /// <param name="dataFormat">New volume's data foramt.</param>
        /// <param name="orientation">New volume's data orientation.</param>
        
        public Volume(Range3D box, byte[] buffer, DataFormat dataFormat, DataOrientation orientation)
        {
            // The box is copied, but the buffer is kept by reference, so later writes to that
            // array show up in this volume.
            BoundingBox = new Range3D(box);
            _data = buffer;
            DataType = dataFormat;
            DataOrientation = orientation;
        }

        /// <summary>
        /// Default is Range3d (in sample number).
        /// </summary>
        public Range3D BoundingBox { get; set; }

        /// <summary>
        /// Default is Data8Bit.
        /// </summary>
        public DataFormat DataType { get; set; }

        /// <summary>
        /// Default is Data orientation (in cdp/line/time).
        /// </summary>
        public DataOrientation DataOrientation { get; set; }

        /// <summary>
        /// Min value.
        /// </summary>
        public float Min { get; set; }

        /// <summary>
        /// Max value.
        /// </summary>
        public float Max { get; set; }

        /// <summary>
        /// No method of this class assigns ScaleFactor; RotateInlineToSlice8Bit reads it together
        /// with Min.
        /// </summary>
        public float ScaleFactor { get; set; }

        /// <summary>
        /// This is the level of detail at which _data is indexed. The copy routines shift both
        /// their own and the source bounding box right by this volume's Lod, so boxes stay at full
        /// resolution while offsets use the reduced ones.
        /// </summary>
        internal int Lod
        {
            get
            {
                return _lod;
            }
            set
            {
                _lod = value;
            }
        }

        /// <summary>
        /// Export data of this Volume object.
        /// </summary>
        /// <returns>The data in this object</returns>
        public byte[] GetData()
        {
            // Returns the internal array itself, so a caller writing to it changes this volume.
            return _data;
        }

        /// <summary>
        /// Replace the content of _data in this object.
        /// </summary>
        /// <param name="data"> Data to replace.</param>
        public void SetData(byte[] data)
        {
            _data = data;
        }

        internal float[] ToFloatArray()
        {
            if (_data == null)
            {
                return null;
            }

            // 32-bit data converts through BrickConverter and 8-bit data is widened value by value
            // (0–255); any other format returns null.
            if (DataType == DataFormat.Data32Bit)
            {
                return BrickConverter.ToFloatArray(_data);
            }

            if (DataType == DataFormat.Data8Bit)
            {
                float[] data = new float[_data.Length];
                for (int i = 0; i < _data.Length; ++i)
                {
                    data[i] = _data[i];
                }
                return data;
            }

            return null;
        }

        internal bool IsEmpty()
        {
            if (_data == null)
            {
                return true;
            }
            // An all-zero buffer counts as empty, the same as null; a zero-length array is empty
            // too.
            for (int i = 0; i < _data.Length; ++i)
            {
                if (_data[i] != 0)
                {
                    return false;
                }
            }

            return true;
        }

        internal void CopySubVolume(Volume srcVolume)
        {
            // Dispatches on the (this, source) pair of orientations; any other pair, such as one
            // involving TimeSlice, throws InvalidDataException.
            if (DataOrientation == DataOrientation.Inline && srcVolume.DataOrientation == DataOrientation.Inline)
            {
                CopySubVolumeInline(srcVolume);
                return;
            }
            if (DataOrientation == DataOrientation.SliceCrossline && srcVolume.DataOrientation == DataOrientation.Inline)
            {
                CopySubVolumeInlineToSliceCrossline(srcVolume);
                return;
            }
            if (DataOrientation == DataOrientation.Inline && srcVolume.DataOrientation == DataOrientation.SliceCrossline)
            {
                CopySubVolumeSliceCrosslineToInline(srcVolume);
                return;
            }
            if (DataOrientation == DataOrientation.SliceCrossline && srcVolume.DataOrientation == DataOrientation.SliceCrossline)
            {
                CopySubVolumeSliceCrossline(srcVolume);
                return;
            }
            throw new InvalidDataException();
        }
        
        //NB : not very efficient because in slice, data is stored for a given line, trace varying. This copy is in that case performed
        //line by line. Reading should be trace by trace.
        internal void CopySubVolumeSliceCrossline(Volume srcVolume)
        {
            // This tests the unshifted boxes. Right shifts keep any overlap, so FindIntersection
            // below cannot return null once this check passes.
            if (!BoundingBox.Intersect(srcVolume.BoundingBox))
            {
                return;
            }


            Range3D ownBox = BoundingBox >> Lod;
            Range3D srcBox = srcVolume.BoundingBox >> Lod;

            Range3D intersection = ownBox.FindIntersection(srcBox);
            int offSrcData = 0;
            int offData = 0;
            int sizeFormatSrcVol = BrickConverter.GetSize(srcVolume.DataType);
            // These are byte strides of the SliceCrossline layout: a line is Width samples and a
            // slice is Width×Height. For a source 8×4 box at 4 bytes per sample, a line is 32
            // bytes and a slice is 128.
            int strideSrcLines = srcBox.Width * sizeFormatSrcVol;
            int strideLines = ownBox.Width * BrickConverter.GetSize(DataType);
            int strideSrcSlices = srcBox.Width * srcBox.Height * sizeFormatSrcVol;
            int strideSlices = ownBox.Width * ownBox.Height * BrickConverter.GetSize(DataType);
            int widthData = intersection.Width;
            
            byte[] srcData = srcVolume.GetData();
            for (int k = intersection.MinZ; k <= intersection.MaxZ; ++k)
            {
                // Gives the byte offset of the intersection's first row in slice k. With the
                // strides above, a z offset of 1, y offset of 2 and x offset of 3 give 128 + 64 +
                // 12 = 204.
                offSrcData = (k - srcBox.MinZ) * strideSrcSlices
                    + (intersection.MinY - srcBox.MinY) * strideSrcLines
                    + (intersection.MinX - srcBox.MinX) * BrickConverter.GetSize(srcVolume.DataType);

                offData = (k - ownBox.MinZ) * strideSlices
                    + (intersection.MinY - ownBox.MinY) * strideLines
                    + (intersection.MinX - ownBox.MinX) * BrickConverter.GetSize(DataType);

                for (int j = intersection.MinY; j <= intersection.MaxY; ++j)
                {
                    // Each row copies intersection.Width samples sized by the source format, while
                    // destination strides use this volume's size, so offsets line up only when
                    // both volumes share a format.
                    System.Buffer.BlockCopy(srcData, offSrcData, _data, offData, widthData * sizeFormatSrcVol);
                    offSrcData += strideSrcLines;
                    offData += strideLines;
                }
            }
        }

        internal void CopyLineScale8BitTo32BitSubVolumeSliceCrossline(Volume srcVolume)
        {
            if (!BoundingBox.Intersect(srcVolume.BoundingBox))
            {
                return;
            }


            Range3D ownBox = BoundingBox >> Lod;
            Range3D srcBox = srcVolume.BoundingBox >> Lod;

            Range3D intersection = ownBox.FindIntersection(srcBox);
            int offSrcData = 0;
            int offData = 0;
            int lineHeaderSize = 8; //first 8 bytes are min and max of the slice
            int strideSrcLines = srcBox.Width;
            int strideLines = ownBox.Width * BrickConverter.GetSize(DataType);
            // Each source slice is an 8-byte header followed by Width×Height one-byte samples, so
            // the slice stride adds 8. For example, 8×4 slices start 40 bytes apart.
            int strideSrcSlices = srcBox.Width * srcBox.Height + lineHeaderSize;
            int strideSlices = ownBox.Width * ownBox.Height * BrickConverter.GetSize(DataType);
            int widthData = intersection.Width;
            byte[] srcData = srcVolume.GetData();
            for (int k = intersection.MinZ; k <= intersection.MaxZ; ++k)
            {
                int curOfset = (k - srcBox.MinZ) * strideSrcSlices;
                offSrcData = (k - srcBox.MinZ) * strideSrcSlices + lineHeaderSize
                    + (intersection.MinY - srcBox.MinY) * strideSrcLines
                    + (intersection.MinX - srcBox.MinX);

                offData = (k - ownBox.MinZ) * strideSlices
                    + (intersection.MinY - ownBox.MinY) * strideLines
                    + (intersection.MinX - ownBox.MinX) * BrickConverter.GetSize(DataType);

                // Reads the slice header's float min and max. A 0,0 header leaves this volume's
                // rows for that slice untouched.
                float min = BitConverter.ToSingle(srcData, curOfset);
                float max = BitConverter.ToSingle(srcData, curOfset + 4);
                if (min == 0.0 && max == 0.0)
                {//sealevel, do nothing
                }
                else
                {
                    // Maps byte b to min + b·(max−min)/255. With min −1 and max 1, byte 0 gives −1
                    // and byte 255 gives 1.
                    float factor = (max - min) / 255;
                    for (int j = intersection.MinY; j <= intersection.MaxY; ++j)
                    {
                        for (int i = 0; i < widthData; ++i)
                        {
                            // Each result is written as 4 float bytes at offData + 4i, so this
                            // volume is filled as 32-bit data.
                            System.Buffer.BlockCopy(BitConverter.GetBytes((srcData[offSrcData + i] * factor + min)), 0, _data, offData + i * 4, 4);
                        }
                        offSrcData += strideSrcLines;
                        offData += strideLines;
                    }
                }
            }
        }

        internal void CopyBrickScale8BitTo32BitSubVolumeSliceCrossline(Volume srcVolume)
        {
            if (!BoundingBox.Intersect(srcVolume.BoundingBox))
            {
                return;
            }

            Range3D ownBox = BoundingBox >> Lod;
            Range3D srcBox = srcVolume.BoundingBox >> Lod;

            Range3D intersection = ownBox.FindIntersection(srcBox);
            float min, max;
            byte[] srcData = srcVolume.GetData();
            // A single 8-byte header at the start of the whole brick scales every slice; a 0,0
            // header returns without touching this volume.
            min = BitConverter.ToSingle(srcData, 0);
            max = BitConverter.ToSingle(srcData, 4);
            if (min == 0.0 && max == 0.0)
            {//sealevel, do nothing
                return;
            }
            float factor = (max - min) / 255;
            int offSrcData = 0;
            int offData = 0;
            int strideSrcLines = srcBox.Width;
            int strideLines = ownBox.Width * BrickConverter.GetSize(DataType);
            // Unlike the line variant, slices here carry no header of their own, and the 8 header
            // bytes are added once to each offset below.
            int strideSrcSlices = srcBox.Width * srcBox.Height;
            int strideSlices = ownBox.Width * ownBox.Height * BrickConverter.GetSize(DataType);
            int widthData = intersection.Width;

            for (int k = intersection.MinZ; k <= intersection.MaxZ; ++k)
            {
                offSrcData = (k - srcBox.MinZ) * strideSrcSlices
                    + (intersection.MinY - srcBox.MinY) * strideSrcLines
                    + (intersection.MinX - srcBox.MinX) + 8;//first 8 bytes are min and max from brick

                offData = (k - ownBox.MinZ) * strideSlices
                    + (intersection.MinY - ownBox.MinY) * strideLines
                    + (intersection.MinX - ownBox.MinX) * BrickConverter.GetSize(DataType);

                for (int j = intersection.MinY; j <= intersection.MaxY; ++j)
                {
                    for (int i = 0; i < widthData; ++i)
                    {
                        System.Buffer.BlockCopy(BitConverter.GetBytes((srcData[offSrcData + i] * factor + min)), 0, _data, offData + i * 4, 4);
                    }
                    offSrcData += strideSrcLines;
                    offData += strideLines;
                }
            }
        }
        
        internal void CopySubVolumeSliceCrosslineToInline(Volume srcVolume)
        {
            // There is no prior Intersect test here; a null intersection is what ends the copy
            // early.
            Range3D ownBox = BoundingBox >> Lod;
            Range3D srcBox = srcVolume.BoundingBox >> Lod;

            Range3D intersection = ownBox.FindIntersection(srcBox);
            if (intersection == null)
            {
                return;
            }

            int sizeData = BrickConverter.GetSize(DataType);
            int dimDataSampleByTrace = srcBox.Width * srcBox.Height;
            int dimDataSampleByLine = srcBox.Width;
            int spdata = ownBox.Height * ownBox.Depth;
            int sldata = ownBox.Depth;
            byte[] src = srcVolume.GetData();
            for (int x = intersection.MinX; x <= intersection.MaxX; ++x)
            {
                int Vx = x - srcBox.MinX;
                int my_Vx = x - ownBox.MinX;
                for (int y = intersection.MinY; y <= intersection.MaxY; ++y)
                {
                    int Vy = y - srcBox.MinY;
                    int my_Vy = y - ownBox.MinY;
                    for (int z = intersection.MinZ; z <= intersection.MaxZ; ++z)
                    {
                        int Vz = z - srcBox.MinZ;
                        int my_Vz = z - ownBox.MinZ;
                        // iSrc follows SliceCrossline for the source box and i follows Inline for
                        // this box. Both multiply by this volume's sample size, so the two volumes
                        // must share a format. Example: in a 4×3 source at 1 byte per sample,
                        // (Vx,Vy,Vz) = (1,2,1) gives 12 + 8 + 1 = 21.
                        int iSrc = (Vz * dimDataSampleByTrace + Vy * dimDataSampleByLine + Vx) * sizeData;
                        int i = (my_Vx * spdata + my_Vy * sldata + my_Vz) * sizeData;
                        for (int sizeDataCounter = 0; sizeDataCounter < sizeData; ++sizeDataCounter)
                        {
                            _data[i + sizeDataCounter] = src[iSrc + sizeDataCounter];
                        }
                    }
                }
            }
        }
        
        internal void CopySubVolumeInline(Volume srcVolume)
        {
            // As in the SliceCrossline copy, overlap survives the shift, so the intersection below
            // is never null.
            if (!BoundingBox.Intersect(srcVolume.BoundingBox))
            {
                return;
            }


            Range3D ownBox = BoundingBox >> Lod;
            Range3D srcBox = srcVolume.BoundingBox >> Lod;

            Range3D intersection = ownBox.FindIntersection(srcBox);
            int offSrcData = 0;
            int offData = 0;
            int sizeFormatSrcVol = BrickConverter.GetSize(srcVolume.DataType);
            // Inline strides: a line is Depth samples and a plane (one x) is Height×Depth, so each
            // BlockCopy moves one contiguous run of intersection.Depth samples along z.
            int strideSrcLines = srcBox.Depth * sizeFormatSrcVol;
            int strideLines = ownBox.Depth * BrickConverter.GetSize(DataType);
            int strideSrcPlanes = srcBox.Height * srcBox.Depth * sizeFormatSrcVol;
            int stridePlanes = ownBox.Height * ownBox.Depth * BrickConverter.GetSize(DataType);
            int widthData = intersection.Depth;
            
            byte[] srcData = srcVolume.GetData();
            for (int i = intersection.MinX; i <= intersection.MaxX; ++i)
            {
                offSrcData = (i - srcBox.MinX) * strideSrcPlanes
                    + (intersection.MinY - srcBox.MinY) * strideSrcLines
                    + (intersection.MinZ - srcBox.MinZ) * BrickConverter.GetSize(srcVolume.DataType);

                offData = (i - ownBox.MinX) * stridePlanes
                    + (intersection.MinY - ownBox.MinY) * strideLines
                    + (intersection.MinZ - ownBox.MinZ) * BrickConverter.GetSize(DataType);

                for (int j = intersection.MinY; j <= intersection.MaxY; ++j)
                {
                    System.Buffer.BlockCopy(srcData, offSrcData, _data, offData, widthData * sizeFormatSrcVol);
                    offSrcData += strideSrcLines;
                    offData += strideLines;
                }
            }
        }

        internal void CopySubVolumeInlineToSliceCrossline(Volume srcVolume)
        {
            Range3D ownBox = BoundingBox >> Lod;
            Range3D srcBox = srcVolume.BoundingBox >> Lod;

            Range3D intersection = ownBox.FindIntersection(srcBox);
            if (intersection == null)
            {
                return;
            }

            int sizeSrcData = BrickConverter.GetSize(srcVolume.DataType);
            int sizeData = BrickConverter.GetSize(DataType);
            // Only the first sizeCopy bytes of each sample are copied, with no value conversion.
            // When copying from 4-byte into 1-byte samples, one byte of each is taken.
            int sizeCopy = Math.Min(sizeSrcData, sizeData);

            int dimDataSampleByLine = srcBox.Height * srcBox.Depth;
            int dimDataSampleByTrace = srcBox.Depth;
            int dimDataSampleByLinesArray = ownBox.Width * ownBox.Height;
            int dimDataSampleByLineArray = ownBox.Width;

            byte[] src = srcVolume.GetData();
            for (int x = intersection.MinX; x <= intersection.MaxX; ++x)
            {
                int Vx = x - srcBox.MinX;
                int my_Vx = x - ownBox.MinX;
                for (int y = intersection.MinY; y <= intersection.MaxY; ++y)
                {
                    int Vy = y - srcBox.MinY;
                    int my_Vy = y - ownBox.MinY;
                    for (int z = intersection.MinZ; z <= intersection.MaxZ; ++z)
                    {
                        int Vz = z - srcBox.MinZ;
                        int my_Vz = z - ownBox.MinZ;
                        // iSrc indexes the source in Inline layout, and i indexes this volume in
                        // SliceCrossline layout.
                        int iSrc = (Vx * dimDataSampleByLine + Vy * dimDataSampleByTrace + Vz) * sizeSrcData;
                        int i = (my_Vz * dimDataSampleByLinesArray + my_Vy * dimDataSampleByLineArray + my_Vx) * sizeData;
                        for (int sizeDataCounter = 0; sizeDataCounter < sizeCopy; ++sizeDataCounter)
                        {
                            _data[i + sizeDataCounter] = src[iSrc + sizeDataCounter];
                        }                                              
                    }
                }
            }
        }

        internal void GetDataMinMax(ref float min, ref float max)
        {
            if (_data == null)
            {
                return;
            }
            // A null buffer leaves the caller's values unchanged; otherwise they are reset. An
            // empty array of a known format therefore returns float.MaxValue and float.MinValue.
            min = float.MaxValue;
            max = float.MinValue;

            DataFormat dataFormat = DataType;
            switch (dataFormat)
            {
                case DataFormat.Data8Bit:
                    for (int i = 0; i < _data.Length; ++i)
                    {
                        if (min > _data[i])
                        {
                            min = _data[i];
                        }
                        if (max < _data[i])
                        {
                            max = _data[i];
                        }
                    }
                    break;
                case DataFormat.Data16Bit:
                    // 16-bit samples are read as signed Int16 two bytes at a time; 32-bit samples
                    // are read as floats four bytes at a time.
                    const int stepSize16Bit = 2;
                    int current16Bit;
                    for (int i = 0; i < _data.Length; i += stepSize16Bit)
                    {
                        current16Bit = BitConverter.ToInt16(_data, i);
                        if (min > current16Bit)
                        {
                            min = current16Bit;
                        }
                        if (max < current16Bit)
                        {
                            max = current16Bit;
                        }
                    }
                    break;
                case DataFormat.Data32Bit:
                    const int stepSize32Bit = 4;
                    float current32Bit;
                    for (int i = 0; i < _data.Length; i += stepSize32Bit)
                    {
                        current32Bit = BitConverter.ToSingle(_data, i);
                        if (min > current32Bit)
                        {
                            min = current32Bit;
                        }
                        if (max < current32Bit)
                        {
                            max = current32Bit;
                        }
                    }
                    break;
                default:
                    // Formats without a case report 0 for both min and max.
                    min = max = 0;
                    return;
            }
            
        }

        internal Volume ConvertInlineToSlice()
        {
            // The output is 8-bit scaled data over the same box in TimeSlice layout: z outermost,
            // then x, with y varying fastest.
            Volume sliceVol = new Volume(BoundingBox, DataFormat.DataScale8Bit, DataOrientation.TimeSlice); // it's easier to use already allocated arrays in volume object..
            int sizeData = BrickConverter.GetSize(DataType);
            int dimDataSampleByLine = BoundingBox.Height * BoundingBox.Depth;
            int dimDataSampleByTrace = BoundingBox.Depth;
            int dimDataSampleByPlane = BoundingBox.Width * BoundingBox.Height;
            int dimDataSampleByLine2 = BoundingBox.Height;
            byte[] data = _data;
            byte[] slice = sliceVol.GetData();
            int vx = BoundingBox.Width;
            int vy = BoundingBox.Height;
            int vz = BoundingBox.Depth;
            float min = float.MaxValue;
            float max = float.MinValue;
            float[] data32bit = null;
            float factor = 0;
            // 16- and 32-bit samples are widened to floats while the data range is tracked; that
            // range is stored in the slice's Min and Max.
            if (DataType == DataFormat.Data32Bit || DataType == DataFormat.Data16Bit)
            {
                data32bit = new float[BoundingBox.Volume];
                for (int k = 0; k < data32bit.Length; k++)
                {
                    float tmp;
                    if (DataType == DataFormat.Data32Bit)
                    {
                        tmp = BitConverter.ToSingle(data, k * sizeData);
                    }
                    else
                    {
                        tmp = BitConverter.ToInt16(data, k * sizeData);
                    }
                    if (tmp < min)
                    {
                        min = tmp;
                    }
                    if (tmp > max)
                    {
                        max = tmp;
                    }
                    data32bit[k] = tmp;
                }
                sliceVol.Min = min;
                sliceVol.Max = max;
                // A constant volume returns early with every slice byte still zero, since a new
                // array starts zeroed.
                if (min == max)          // this prevents divide by zero errors
                {
                    return sliceVol;
                }
                // Example: with min 0 and max 10 the factor is 25.5, so value 5 maps to 127.5 +
                // 0.5, which truncates to 128. The clamp keeps float rounding from going past 255.
                factor = 255.0f / (max - min);
            }

            for (int x = 0; x < vx; ++x)
            {
                for (int y = 0; y < vy; ++y)
                {
                    for (int z = 0; z < vz; ++z)
                    {
                        int i = (x * dimDataSampleByLine + y * dimDataSampleByTrace + z);
                        // Example: with Width 2 and Height 3, sample (x 1, y 2, z 1) lands at 6 +
                        // 3 + 2 = 11.
                        int si = (z * dimDataSampleByPlane + x * dimDataSampleByLine2 + y);
                        if (DataType == DataFormat.Data32Bit || DataType == DataFormat.Data16Bit)
                        {
                            float realvalue = (data32bit[i] - min) * factor + 0.5f;
                            if (realvalue > 255)
                            {
                                realvalue = 255;
                            }
                            slice[si] = (byte)realvalue;
                        }
                        else
                        {
                            // Other formats copy the byte at sample index i unchanged.
                            slice[si] = data[i];
                        }
                    }
                }
            }

            return sliceVol;
        }

        internal Volume RotateInlineToSlice8Bit()
        {
            // The new box swaps the X and Z extents and keeps Y. The data is stored in the Inline
            // layout of that box, so the new x is the old z and the new z is the old x.
            Volume sliceVol = new Volume(Range3D.GetRange3D(BoundingBox.MinZ, BoundingBox.MinY, BoundingBox.MinX, BoundingBox.Depth, BoundingBox.Height, BoundingBox.Width),
                DataFormat.DataScale8Bit, DataOrientation.Inline);
            int dimDataSampleByLine = BoundingBox.Height * BoundingBox.Depth;
            int dimDataSampleByTrace = BoundingBox.Depth;
            int dimDataSampleByPlane = BoundingBox.Width * BoundingBox.Height;
            int dimDataSampleByLine2 = BoundingBox.Width;
            byte[] data = _data;
            byte[] slice = sliceVol.GetData();
            int vx = BoundingBox.Width;
            int vy = BoundingBox.Height;
            int vz = BoundingBox.Depth;
            float[] data32bit = null;
            if (DataType == DataFormat.Data32Bit)
            {
                data32bit = ToFloatArray();
            }

            for (int x = 0; x < vx; ++x)
            {
                for (int y = 0; y < vy; ++y)
                {
                    for (int z = 0; z < vz; ++z)
                    {
                        int i = (x * dimDataSampleByLine + y * dimDataSampleByTrace + z);
                        // si = z·W·H + y·W + x, which equals the Inline index of the swapped box,
                        // (z·H + y)·W + x.
                        int si = (z * dimDataSampleByPlane + y * dimDataSampleByLine2 + x);
                        if (DataType == DataFormat.Data32Bit)
                        {
                            // Uses this volume's Min and ScaleFactor as set by the caller, not
                            // values computed from the data. The +0.5 rounds, and results above
                            // 255 are clamped.
                            float realvalue = (data32bit[i] - Min) * ScaleFactor + 0.5f;
                            if (realvalue > 255)
                            {
                                realvalue = 255;
                            }
                            slice[si] = (byte)realvalue;
                        }
                        else
                        {
                            slice[si] = data[i];
                        }
                    }
                }
            }

            return sliceVol;
        }

        internal void SwapInlineAndXline()
        {
            // Swaps the X and Z extents of the box, as RotateInlineToSlice8Bit does.
            Range3D crossBoundingBox = Range3D.GetRange3D(BoundingBox.MinZ, BoundingBox.MinY, BoundingBox.MinX, BoundingBox.Depth, BoundingBox.Height, BoundingBox.Width);
            int dimDataSampleByLine = BoundingBox.Depth; //before switching                
            int dimDataSampleByTrace = BoundingBox.Height; //before switching
            byte[] dataCross = new byte[_data.Length];
            int vx = BoundingBox.Height; //before switching
            int vz = BoundingBox.Depth;
            for (int y = 0; y < vx; ++y)
            {
                for (int z = 0; z < vz; ++z)
                {
                    // Transposes a Height×Depth plane of bytes: the element at y·Depth + z moves
                    // to z·Height + y. With Height 2 and Depth 3, (y 1, z 0) moves from 3 to 1.
                    int i = (y * dimDataSampleByLine + z);
                    int iswitch = (z * dimDataSampleByTrace + y);
                    dataCross[iswitch] = _data[i];
                }
            }
            BoundingBox = crossBoundingBox;
            _data = dataCross;
        }

        private byte[] _data;
        private int _lod;
    }
}
