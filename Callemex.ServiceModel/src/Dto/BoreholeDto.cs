namespace Callemex.ServiceModel.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A borehole.
    /// </summary>
    [DataContract]
    public class BoreholeDto
    {
    }
}
