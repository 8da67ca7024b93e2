namespace Callemex.ServiceModel.Services
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Identifies a dropped data object by its natural keys.
    /// </summary>
    [DataContract]
    public class DataIdentifier
    {
    }
}
