using System.Runtime.Serialization;

namespace Callemex.ServiceModel.Contracts.Data
{
    /// <summary>
    /// A Result set of double values from a specific well query i.e. ""select top 1 originaldatum from well_info"".
    /// </summary>
    [DataContract(Name = "DoubleResultSet")]
    public class DoubleResultSet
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
        public double Value { get; set; }
    }
}
