using System.Runtime.Serialization;

namespace Callemex.ServiceModel.Contracts.Data
{
    /// <summary>
    /// The database operation to perform.
    /// </summary>
    [DataContract]
    public enum DataOperation
    {
        /// <summary>
        /// Insert a new record.
        /// </summary>
        [EnumMember]
        Insert,

        /// <summary>
        /// Update an existing record.
        /// </summary>
        [EnumMember]
        Update,

        /// <summary>
        /// Delete a record.
        /// </summary>
        [EnumMember]
        Delete,

        /// <summary>
        /// Read the records again.
        /// </summary>
        [EnumMember]
        Refresh,
    }

}
