using System;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
    /// <summary>
    /// One log reading: the curve code and its indexed value.
    /// </summary>
    [Serializable]
    public class LogData : Data
    {
        public string Code { get; set; }

        public IndexedValue Value { get; set; }
    }
}
