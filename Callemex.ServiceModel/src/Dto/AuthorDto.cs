namespace Callemex.ServiceModel.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// An author.
    /// </summary>
    [DataContract]
    public class AuthorDto
    {
    }
}
