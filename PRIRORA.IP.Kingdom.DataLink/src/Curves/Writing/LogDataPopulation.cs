using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Curves.Queries;

namespace PRIRORA.IP.Kingdom.DataLink.Curves.Writing
{
    public static class LogDataPopulation
    {
        public static LogData CreateLogData(int kingdomCurveId, CRUDOption crudOption)
        {
            var logData = new LogData(crudOption);
            logData.SetId(kingdomCurveId);
            return logData;
        }

        public static void SetLogDataValues(LogData logData, ILogReadings logReadings, double curveSetStep)
        {
            logData.DepthSampleRate = curveSetStep;

            // Each run of non-null samples is written as one chunk. Only the first chunk sets
            // StartDepth and replaces the data; later chunks append.
            var isFirstChunk = true;

            var depths = new List<float>();
            var values = new List<float>();

            // Kingdom doesn't support gaps in depths the way IP does with its -999 special nulls, so don't read them.
            // It also won't handle starting at a depth that isn't the first null-value depth, so keep it in memory and only
            // set when there is a valid depth inserted after it.
            var firstDepth = double.MinValue;

            while (logReadings.MoveNext())
            {
                // Uses double.MinValue to mean no depth read yet; firstDepth keeps the very first
                // reading, null or not.
                if (firstDepth == double.MinValue)
                {
                    firstDepth = logReadings.Depth;
                }

                // A value of exactly -999 is treated as null and ends the current chunk. For
                // example, values 1, -999, 2 give the chunks [1] and [2].
                if (logReadings.Value != -999)
                {
                    depths.Add((float)logReadings.Depth);
                    values.Add((float)logReadings.Value);
                }
                else if (depths.Any())
                {
                    // Discard null epoch
                    SetLogDataValuesChunk(logData, depths, values, isFirstChunk);
                    depths.Clear();
                    values.Clear();
                    isFirstChunk = false;
                }
            }

            // Flushes the trailing run. When nothing non-null was read, isFirstChunk is still true
            // and the empty path runs instead.
            if (depths.Any())
            {
                SetLogDataValuesChunk(logData, depths, values, isFirstChunk);
            }
            else
            {
                // The deal breaking edge case, df curve with nothing but nulls, cannot be altered whatsoever in Kingdom, it blows up itself (segfault).
                // At least try to import something in like this, so the user can see it exists in the project VS nothing at all.
                if (isFirstChunk)
                {
                    logData.StartDepth = firstDepth;
                    logData.SetLogValues(new float[] {});
                }
            }
        }

        /// <summary>
        /// Kingdom won't allow for settings all depths and values in one insert, bad things happen, or it just bluntly fails to populate. 
        /// The implementation leaves it up to the caller to store up the depths and values and pass them in here in discrete chunks.
        /// </summary>
        /// <param name="logData">The entity that we're populating with values.</param>
        /// <param name="depths">Chunk of depths to insert.</param>
        /// <param name="values">Chunk of values to insert.</param>
        /// <param name="isFirstChunk">Is the first chunk to be inserted? If so, some entity properties are required to be set initially.</param>
        public static void SetLogDataValuesChunk(LogData logData, IEnumerable<float> depths, IEnumerable<float> values, bool isFirstChunk)
        {
            if (isFirstChunk)
            {
                var depthArr = depths.ToArray();
                // depths must not be empty, because First throws on an empty sequence; callers
                // only pass non-empty runs.
                logData.StartDepth = depthArr.First();
                logData.SetLogDepthsAndValues(depthArr, values.ToArray());
            }
            else
            {
                logData.AddLogDepthsAndValues(depths.ToArray(), values.ToArray());
            }
        }

        public static bool UpdateCurveHeaderInKingdom(ICurveHeaderQueries curveHeaderQueries, int wellId, string curveName, string units, LogData logData)
        {
            // A null logData returns false without reaching the query.
            if (logData == null)
            {
                return false;
            }
            return curveHeaderQueries.SaveLogData(logData, curveName, units, null);
        }
    }
}
