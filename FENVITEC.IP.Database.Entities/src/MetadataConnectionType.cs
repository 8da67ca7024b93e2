namespace FENVITEC.IP.Database.Entities
{
    using System;

    /// <summary>
    /// Enum MetadataConnectionType
    /// </summary>
    public enum MetadataConnectionType
    {
        /// <summary>
        /// There is no valid configuration
        /// </summary>
        None = 0,

        /// <summary>
        /// Microsoft sql compact edition, info at http://www.microsoft.com/sqlserver/2005/en/us/compact.aspx
        /// </summary>
        MicrosoftSqlCompactEdition = 1,

        /// <summary>
        /// Microsoft SQL Server Express
        /// </summary>
        MicrosoftSqlExpress = 2,
    }
}
