using System.Runtime.Serialization;

namespace Callemex.ServiceModel.Contracts.Data
{
    /// <summary>
    /// A Result set of Integer values from a specific well query i.e. ""select top 1 mapgrid from well_info"".
    /// </summary>
    [DataContract(Name = "IntResultSet")]
    public class IntResultSet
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
        public int Value { get; set; }
    }
}
