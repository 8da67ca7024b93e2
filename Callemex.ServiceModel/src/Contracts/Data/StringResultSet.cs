using System.Runtime.Serialization;

namespace Callemex.ServiceModel.Contracts.Data
{
    /// <summary>
    /// A <see cref="string"/> response returned
    /// </summary>
    [DataContract(Name = "StringResultSet")]
    public class StringResultSet
    {
        /// <summary>
        /// The id of the well this result set belongs too.
        /// </summary>
        [DataMember(Order = 0)]
        public int Id { get; set; }

        /// <summary>
        /// Value of query
        /// </summary>
        [DataMember(Order = 1)]
        public string Value { get; set; }
    }
}
