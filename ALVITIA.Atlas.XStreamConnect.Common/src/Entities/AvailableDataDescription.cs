using System;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
    /// <summary>
    /// A data object that a source offers: a log curve (Uid is the log, Code the curve mnemonic)
    /// or a survey (Uid is the trajectory).
    /// </summary>
    [Serializable]
    public class AvailableDataDescription
    {
        public string Uid { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public string UidWell { get; set; }

        public string UidWellbore { get; set; }

        public EDataType Type { get; set; }

        public EIndexType IndexType { get; set; }
    }
}
