using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
    /// <summary>
    /// A log that a wellbore holds (WellboreInfo.LogInfoList).
    /// </summary>
    [Serializable]
    public class LogInfo
    {
    }
}
