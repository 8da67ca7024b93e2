/*
 * Contract for reading curve headers and log data by borehole or curve id and for saving log data.
 * It exposes the IKingdomProject it works against. Begin and End methods open and close caching,
 * for saves and for one borehole's headers.
 */
using System;
using System.Collections.Generic;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink.Curves.Queries
{
    public interface ICurveHeaderQueries
    {
        IKingdomProject KingdomProject { get; }

        IEnumerable<LogHeader> GetLogHeadersForBorehole(int boreholeId);
        
        IEnumerable<LogHeader> GetLogHeadersForBoreholes(IReadOnlyCollection<int> boreholeIds);

        LogHeader GetLogHeader(int curveId);

        IEnumerable<LogHeader> GetLogHeaders(IEnumerable<int> curveIds);
        
        LogData GetLogData(int curveId);

        IEnumerable<LogData> GetLogData(IEnumerable<int> curveIds);

        /// <summary>
        /// afterSaveCurveHandler receives an int after the save; the bool result reports the
        /// outcome to the caller.
        /// </summary>
        bool SaveLogData(LogData logData, string curveName, string unit, Action<int> afterSaveCurveHandler);

        void BeginLogDataSaveCaching();

        void EndLogDataSaveCaching();
        
        void BeginLogHeaderCaching(int boreholeId);

        void EndLogHeaderCaching(int boreholeId);
    }
}
