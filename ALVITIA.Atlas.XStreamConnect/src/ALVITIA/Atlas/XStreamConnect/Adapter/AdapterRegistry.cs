using System;
using System.Collections.Generic;
using System.Linq;
using ALVITIA.Atlas.XStreamConnect.Common.Adapter;
using Core;

namespace ALVITIA.Atlas.XStreamConnect.Adapter
{
    /// <summary>
    /// The data sources that connections can be made to; each makes a WITSML adapter.
    /// </summary>
    internal static class AdapterRegistry
    {
        private static readonly List<ISourceInfo> Sources = new List<ISourceInfo>
        {
            new WellSourceInfo(), new WellboreSourceInfo(), new LogSourceInfo(), new TrajectorySourceInfo(), new StationSourceInfo()
        };

        public static List<ISourceInfo> GetSupportedConnectionInfos()
        {
            return new List<ISourceInfo>(Sources);
        }

        /// <summary>
        /// A new adapter for the source, or null when no registered source has that id.
        /// </summary>
        public static WITSMLAdapterBase CreateWITSMLAdapter(string sourceId)
        {
            ISourceInfo source = Sources.FirstOrDefault(s => string.Equals(s.SourceId, sourceId, StringComparison.OrdinalIgnoreCase));
            return source == null ? null : new WITSMLAdapterBase(source);
        }
    }
}
