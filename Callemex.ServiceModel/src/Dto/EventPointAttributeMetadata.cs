namespace Callemex.ServiceModel.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// An attribute (column) of a point set; a calculated one keeps how it is calculated.
    /// </summary>
    [DataContract]
    public class EventPointAttributeMetadata
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsCalculated { get; set; }

        [DataMember]
        public CalculationType CalculationType { get; set; }

        [DataMember]
        public Operation Operation { get; set; }

        [DataMember]
        public DepthType DepthType { get; set; }
    }
}
