namespace Callemex.ServiceModel.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A grid.
    /// </summary>
    [DataContract]
    public class GridDto
    {
    }
}
