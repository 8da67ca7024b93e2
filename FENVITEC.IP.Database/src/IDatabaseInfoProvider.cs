/*
 * Read-side lookups for curve infos, curve set names, curve names and zone set headers.
 * IDatabaseAccess.EndAllTransactions receives one of these together with the well assistant.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    public interface IDatabaseInfoProvider
    {
        bool GetCurveInfo(IDatabaseSession session, int curveId, ref ICurveInfo curveInfo);
        bool GetCurveInfo(IDatabaseSession session, int curveId, ref ICurveInfo curveInfo, QueueReadingBehaviour queueReadingBehaviour);
        Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session);
        Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session, QueueReadingBehaviour queueReadingBehaviour);
        /// <summary>
        /// Maps each curve set name to an int value.
        /// </summary>
        ReadOnlyDictionary<string, int> GetCurveSetNames(IDatabaseSession session, QueueReadingBehaviour queueReadingBehaviour);
        /// <summary>
        /// The outer key is a set id, and each inner dictionary maps a curve name to its curve id,
        /// as the inline comment marks.
        /// </summary>
        ReadOnlyDictionary<int, ReadOnlyDictionary<string, /*CrvId*/ int>> GetCurveNamesBySetId(IDatabaseSession session, IDatabaseAccess databaseAccess, QueueReadingBehaviour queueReadingBehaviour);
        IZoneSetHeader ParseZoneSetHeaderFromMiscObjectName(int wellId, string name);
    }
}
