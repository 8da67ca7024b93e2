using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
    /// <summary>
    /// A data object that a source offers, such as a survey of a wellbore (WellboreInfo.SurveyInfoList).
    /// </summary>
    [Serializable]
    public class AvailableDataDescription
    {
    }
}
