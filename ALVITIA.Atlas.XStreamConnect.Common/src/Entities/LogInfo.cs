using System;
using System.Collections.Generic;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
    /// <summary>
    /// A log that a wellbore holds (WellboreInfo.LogInfoList), with one description per curve.
    /// </summary>
    [Serializable]
    public class LogInfo
    {
        public LogInfo()
        {
            LogCurveInfo = new List<AvailableDataDescription>();
        }

        public string Uid { get; set; }

        public string Name { get; set; }

        public int? RunNumber { get; set; }

        public List<AvailableDataDescription> LogCurveInfo { get; set; }
    }
}
