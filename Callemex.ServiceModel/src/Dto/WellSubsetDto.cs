using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Callemex.ServiceModel.Dto
{
    /// <summary>
    /// A well subset to use in GCIS
    /// </summary>
    [DataContract(Name = "WellSubset")]
    public class WellSubsetDto
    {
        /// <summary>
        /// Gets or sets the name of the well subset.
        /// </summary>
        /// <value>The name.</value>
        [DataMember(Order = 0)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the id of the well subset.
        /// </summary>
        /// <value>The id.</value>
        [DataMember(Order = 1)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the wells.
        /// </summary>
        /// <value>The wells.</value>
        [DataMember(Order = 2)]
        public Collection<WellDto> Wells { get; set; }
    }
}
