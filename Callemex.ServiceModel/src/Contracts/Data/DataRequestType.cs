using System.Runtime.Serialization;

namespace Callemex.ServiceModel.Contracts.Data
{
    /// <summary>
    /// The type of data being requested.
    /// </summary>
    [DataContract]
    public enum DataRequestType
    {
        /// <summary>
        /// Visible Well Ids
        /// </summary>
        [EnumMember]
        VisibleWellIds,
    }

}
