namespace Callemex.Configuration
{
    /// <summary>
    /// Specifies the type of provider to use.
    /// </summary>
    public enum ProviderType
    {
        /// <summary>
        /// SqlServer database engine.
        /// </summary>
        Sql,

        /// <summary>
        /// SqlServerCE database engine (for desktop scenarios).
        /// </summary>
        SqlCe,

        /// <summary>
        /// Oracle database engine.
        /// </summary>
        Oracle,

        /// <summary>
        /// Not a true provider but specifies a local in-memory source (for VBS), primarily for use in testing.
        /// </summary>
        Memory,

        /// <summary>
        /// Microsoft Azure SQL database (Cloud)
        /// </summary>
        AzureSql,

        /// <summary>
        /// The SqlServer database engine, under the names other parts use.
        /// </summary>
        SqlServer = Sql,
        SqlDb = Sql,
        Ms = Sql,

        /// <summary>
        /// The SqlServerCE database engine.
        /// </summary>
        SqlServerCe = SqlCe,

        /// <summary>
        /// The Oracle database engine, through the Oracle data access client.
        /// </summary>
        OracleDataAccessClient = Oracle,

        /// <summary>
        /// The Microsoft Azure SQL database.
        /// </summary>
        Azure = AzureSql,
        SqlAzure = AzureSql
    }
}
