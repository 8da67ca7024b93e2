using System;
using IxteVio.Metamodel;

namespace IxteVio.Data.Bulk
{
    /// <summary>
    /// Identity is the pair of record key and attribute, both exposed below.
    /// </summary>
    public interface IBulkData : IComparable<IBulkData>
    {
        #region Properties

        /// <summary>
        /// The data key of this bulk data.
        /// </summary>
        IDataKey DataKey
        {
            get;    
        }

        /// <summary>
        /// The attribute in which this bulk data will be stored.
        /// </summary>
        IAttributeDefinition BulkAttribute
        {
            get;
        }
        #endregion
    }
}
