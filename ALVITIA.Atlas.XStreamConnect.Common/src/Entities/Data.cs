using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
    /// <summary>
    /// Base of the records an adapter dispatches (LogData, SurveyData).
    /// </summary>
    [Serializable]
    public abstract class Data
    {
    }
}
