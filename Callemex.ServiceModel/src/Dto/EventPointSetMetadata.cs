namespace Callemex.ServiceModel.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The metadata of a point set or pressure curve.
    /// </summary>
    [DataContract]
    public class EventPointSetMetadata
    {
    }
}
