/*
 * Holds one shared instance with two maps keyed by well identifier: a depth independent record per
 * well, and a nested map from depth to that depth's inputs. Setters overwrite any earlier entry,
 * and getters return null when the well or depth is absent. Each map is locked on itself, so the
 * two maps never block each other and together give no joint snapshot.
 */
using System.Collections.Generic;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// The process-wide store of wellbore stability inputs: the depth independent data of each
    /// well, and the inputs of each well at each depth. A missing entry reads as null.
    /// </summary>
    public sealed class WellboreInputsCache
    {
        /// <summary>
        /// Created once by the static initializer, so Instance needs no lock.
        /// </summary>
        private static readonly WellboreInputsCache instance = new WellboreInputsCache();

        private readonly Dictionary<string, FullDepthWellboreInputData> wellData = new Dictionary<string, FullDepthWellboreInputData>();
        /// <summary>
        /// Depth keys match only exact double values, so a lookup at 1000.0000001 misses an entry
        /// stored at 1000.
        /// </summary>
        private readonly Dictionary<string, Dictionary<double, SingleDepthWellboreInputData>> depthData = new Dictionary<string, Dictionary<double, SingleDepthWellboreInputData>>();

        private WellboreInputsCache()
        {
        }

        public static WellboreInputsCache Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// A null well identifier makes the dictionary throw ArgumentNullException.
        /// </summary>
        public void SetCachedData(string wellIdentifier, FullDepthWellboreInputData data)
        {
            lock (wellData)
                wellData[wellIdentifier] = data;
        }

        public void SetCachedData(string wellIdentifier, double depth, SingleDepthWellboreInputData data)
        {
            lock (depthData)
            {
                Dictionary<double, SingleDepthWellboreInputData> depths;
                // The inner map for a well is created on its first stored depth.
                if (!depthData.TryGetValue(wellIdentifier, out depths))
                    depthData[wellIdentifier] = depths = new Dictionary<double, SingleDepthWellboreInputData>();
                depths[depth] = data;
            }
        }

        public FullDepthWellboreInputData GetCachedData(string wellIdentifier)
        {
            lock (wellData)
            {
                FullDepthWellboreInputData data;
                return wellData.TryGetValue(wellIdentifier, out data) ? data : null;
            }
        }

        public SingleDepthWellboreInputData GetCachedData(string wellIdentifier, double depth)
        {
            lock (depthData)
            {
                Dictionary<double, SingleDepthWellboreInputData> depths;
                SingleDepthWellboreInputData data;
                // Both lookups run under the one lock, so no setter can change the inner map while
                // it is read.
                return depthData.TryGetValue(wellIdentifier, out depths) && depths.TryGetValue(depth, out data) ? data : null;
            }
        }
    }
}
