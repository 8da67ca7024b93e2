namespace Callemex.ServiceModel.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A polygon.
    /// </summary>
    [DataContract]
    public class PolygonDto
    {
    }
}
