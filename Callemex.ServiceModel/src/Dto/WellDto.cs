namespace Callemex.ServiceModel.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A well.
    /// </summary>
    [DataContract]
    public class WellDto
    {
    }
}
