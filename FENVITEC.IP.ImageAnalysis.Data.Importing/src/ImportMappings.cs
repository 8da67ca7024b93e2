using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.Utils;
using System;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    /// <summary>
    /// Represents Import mappings as a DataTypeName-DataTypeInfo lookup table.
    /// </summary>
    public class ImportMappings : SerializableDictionary<String, DataTypeInfo>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ImportMappings()
        {
        }
    }
}
