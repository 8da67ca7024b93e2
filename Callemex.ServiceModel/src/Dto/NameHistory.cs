namespace Callemex.ServiceModel.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A record of an attribute name of a point set.
    /// </summary>
    [DataContract]
    public class NameHistory
    {
    }
}
