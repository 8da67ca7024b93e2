using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Callemex.Segy.SegyGatherFiles
{
    /// <summary>
    ///     Class that will generate the index file that is used to generate super files.
    /// </summary>
    public class SegyGatherService
    {
        /// <summary>
        /// Number of traces to skip while we are iterating through a segyfile
        /// </summary>
        private const int Skip = 5000;

        /// <summary>
        /// Epsilon
        /// </summary>
        private const double Epsilon = 0.0001;

        /// <summary>
        /// Gather class that will produce the gather index file after parsing a segy file.
        /// </summary>
        /// <param name="segyFile">Segy file to parse and build the INDEX for</param>
        public SegyGatherService( ISegyFile segyFile )
        {
            SegyFile = segyFile;
        }

        /// <summary>
        /// Gets the segy file.
        /// </summary>
        /// <value>
        /// The segy file.
        /// </value>
        public ISegyFile SegyFile { get; private set; }
       

        /// <summary>
        ///     Determines whether the segy file is valid [for our process].
        /// </summary>
        public bool IsValidFile()
        {
            // Segyminer is only valid for PreStack 2D files
            return SegyFile.SegyTemplate.IsPreStack && !SegyFile.SegyTemplate.Is3D;
        }

        /// <summary>
        ///     Generates the 2D index file.
        /// </summary>
        /// <param name="tolerance">Tolerance prior to creating a new GatherBin</param>
        public GatherIndexFileGeneration Generate2DIndexFile(double tolerance)
        {
            var gatherBins = new Collection<GatherBin>();
            // The byte position starts just past the fixed headers, plus any extended text
            // headers, and then moves forward by each trace's size.
            long diskOffset = GetFirstDiskOffset();

            var gatherIndexFile = new GatherIndexFile();
            var uniqueOffsets = new List<double>();
            // Success stays false on every early return, and the returned object then holds an
            // empty index.
            var indexRtn = new GatherIndexFileGeneration { GatherIndexFile = gatherIndexFile, Success = false };

            if (!IsValidFile())
            {
                return indexRtn;
            }

            double currentX;
            double currentY;

            TraceHeader firstTraceHeader = SegyFile.FirstTraceHeader;
            bool xResult = double.TryParse(firstTraceHeader.XLocation.Value.ToString(), out currentX);
            bool yResult = double.TryParse(firstTraceHeader.YLocation.Value.ToString(), out currentY);
            if (!xResult || !yResult)
            {
                return indexRtn;
            }

            var gatherBin = new GatherBin(currentX, currentY, (int)firstTraceHeader.CdpNumber, (double)firstTraceHeader.Shotpoint);

            int traceCount = SegyFile.TraceCount;
            // Headers are read in blocks of Skip traces, using 1-based trace numbers; the last
            // block asks for a range past TraceCount.
            for (int i = 1; i <= traceCount; i += Skip )
            {
                IEnumerable<TraceHeader> traceHeaders = SegyFile.GetRangeOfTraceHeaders(i, i + Skip - 1);
                foreach (TraceHeader traceHeader in traceHeaders)
                {
                    double offsetValue;
                    if (!double.TryParse(traceHeader.OffsetDistance.Value.ToString(), out offsetValue))
                    {
                        // A single header that cannot be parsed makes the whole index fail, not
                        // just that trace.
                        return indexRtn;
                    }

                    // An offset is added to the unique set only if it differs from every stored
                    // offset by at least tolerance, so the first value seen stands for its group.
                    if (!uniqueOffsets.Any(of => Math.Abs(of - offsetValue) < tolerance))
                    {
                        uniqueOffsets.Add(offsetValue);
                    }
                  
                    double x;
                    double y;
                    bool xPositionResult = double.TryParse(traceHeader.XLocation.Value.ToString(), out x);
                    bool yPositionResult = double.TryParse(traceHeader.YLocation.Value.ToString(), out y);
                    if (!xPositionResult || !yPositionResult)
                    {
                        return indexRtn;
                    }

                    // Traces stay in the current bin while they lie within tolerance of the bin's
                    // first trace; a trace farther away starts a new bin, even if an earlier bin
                    // had the same location.
                    if (Math.Abs(x - currentX) <= tolerance && Math.Abs(y - currentY) <= tolerance)
                    {
                        gatherBin.Offsets.Add(new Offset { OffsetValue = offsetValue, DiskOffset = diskOffset });
                    }
                    else
                    {
                        gatherBins.Add(gatherBin);

                        currentX = x;
                        currentY = y;

                        gatherBin = new GatherBin(x, y, (int)traceHeader.CdpNumber, (double)traceHeader.Shotpoint);
                        gatherBin.Offsets.Add(new Offset { OffsetValue = offsetValue, DiskOffset = diskOffset });
                    }
                    // The position advances for every trace, so each stored DiskOffset is the
                    // start byte of that trace's header.
                    diskOffset += GetTraceLength(traceHeader);
                }
            }

            // The first bin is created before the loop, so it is always non-empty when any trace
            // exists; this check only matters when TraceCount is 0.
            if (gatherBin.Offsets.Count > 0)
            {
                gatherBins.Add(gatherBin);
            }

            uniqueOffsets.Sort();
            gatherIndexFile.UniqueOffsets.Clear();
            gatherIndexFile.UniqueOffsets.AddRange( uniqueOffsets.ToCollection(  ) );

            indexRtn.Success = true;

            gatherIndexFile.Bins.Clear();
            // Bins are rebuilt so that every bin has one Offset slot for each sorted unique
            // offset, in the same order.
            gatherIndexFile.Bins.AddRange( PostProcessingBins(gatherBins, uniqueOffsets));
            
            return indexRtn;
        }

        /// <summary>
        /// Post processes the bins by filling in missing offsets.
        /// </summary>
        /// <param name="bins">The bins.</param>
        /// <param name="uniqueOffsets">The unique offsets.</param>
        /// <returns></returns>
        private static IEnumerable<GatherBin> PostProcessingBins(IEnumerable<GatherBin> bins, ICollection<double> uniqueOffsets)
        {
            var updatedBins = new Collection<GatherBin>();
          
            foreach (var bin in bins)
            {
                var updatedBin = new GatherBin(bin.XLocation, bin.YLocation, bin.CDP, bin.Shotpoint);
                GatherBin innerBin = bin;
                
                // A trace offset matches a unique offset when it lies within Epsilon of it or when
                // that unique offset is the nearest one, so offsets merged by a wider tolerance
                // still find their slot. The nearest unique offset depends only on the trace, so it
                // is found once per trace, not again for every unique offset. Without unique
                // offsets there is no slot to fill and nothing to find.
                var traces = uniqueOffsets.Count == 0 ? null : innerBin.Offsets.Select(o => new
                {
                    Offset = o,
                    Nearest = uniqueOffsets.Aggregate((best, u) => Math.Abs(o.OffsetValue - u) < Math.Abs(o.OffsetValue - best) ? u : best)
                }).ToList();
                IEnumerable<Offset> matchingOffsets = uniqueOffsets.Select(uniqueOffset => traces.Where(t => Math.Abs(t.Offset.OffsetValue - uniqueOffset) < Epsilon || t.Nearest.Equals(uniqueOffset)).Select(t => t.Offset).FirstOrDefault());

                foreach (var offset in matchingOffsets)
                {
                    // A gap is marked by DiskOffset -1 and OffsetValue 0; the first trace matching
                    // each unique offset is the one kept.
                    updatedBin.Offsets.Add(offset == null ? new Offset { DiskOffset = -1 } : new Offset { DiskOffset = offset.DiskOffset, OffsetValue = offset.OffsetValue });
                }

                updatedBins.Add(updatedBin);
            }
           
            return updatedBins;
        }

        /// <summary>
        /// Number of Bytes before the first trace in the file.
        /// </summary>
        /// <returns>0-based byte number</returns>
        private long GetFirstDiskOffset()
        {
            // Each extended text header is 3200 bytes; the count is read from the file using the
            // template's byte order.
            int numberOfPriorBytes = 3200 * SegyFileAccessor.GetNumberOfExtendedTextHeaders(SegyFile.SegyFilePath, this.SegyFile.SegyTemplate.IsBigEndian);
            // 3600 is the 3200-byte text header plus the 400-byte binary header.
            return 3600 + numberOfPriorBytes;
        }

        /// <summary>
        /// Returns the number of bytes in a trace.
        /// </summary>
        /// <param name="traceHeader">The trace header.</param>
        /// <returns></returns>
        private int GetTraceLength( TraceHeader traceHeader )
        {
            // The trace size depends on each trace's own sample count, so traces of different
            // lengths are placed correctly.
            return SegyFileAccessor.GetTraceSize( this.SegyFile.BinaryHeader.SampleFormatCode, ( int )traceHeader.TraceSampleCount );
        }
    }
}
