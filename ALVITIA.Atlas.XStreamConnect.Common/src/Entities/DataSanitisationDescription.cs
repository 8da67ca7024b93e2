using System;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
    /// <summary>
    /// One sanitising rule: a code or unit equal to From (ignoring case) becomes To.
    /// </summary>
    [Serializable]
    public class DataSanitisationDescription
    {
        public SanitizerType SanitizerType { get; set; }

        public string From { get; set; }

        public string To { get; set; }
    }
}
