using System;

namespace IxteVio.Data
{
    /// <summary>
    /// A structure describing the basic meta data of a Data Source or Project configuration parameter.
    /// </summary>
    /// 
    public interface IParameterMetadata
    {
        /// <summary>
        /// Metadata used to validate and build IParameter values through
        /// IDataSourceManager.CreateParameter.
        /// </summary>
        String Name
        {
            get; 
        }

        ParameterType Type
        {
            get;
        }

        String Description
        {
            get; 
        }

        /// <summary>
        /// String form, interpreted according to Type like any parameter value.
        /// </summary>
        String DefaultValue
        {
            get; 
        }

        Boolean NeedsEncryption
        {
            get; 
        }

        /// <summary>
        /// Required parameters must be supplied when configuring, or validation will throw.
        /// </summary>
        Boolean IsRequired
        {
            get; 
        }
    }
}
