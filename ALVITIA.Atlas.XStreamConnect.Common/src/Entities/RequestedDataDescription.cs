using System;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
    /// <summary>
    /// Data that the host asks for; the connection wizard maps available data onto it. An always
    /// visible description takes any kind of data, and one that is not mappable takes none.
    /// </summary>
    [Serializable]
    public class RequestedDataDescription
    {
        public string Name { get; set; }

        public EDataType Type { get; set; }

        public EIndexType IndexType { get; set; }

        public bool IsAlwaysVisible { get; set; }

        public bool IsNotMappable { get; set; }
    }
}
