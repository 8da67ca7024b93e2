namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// <para>This interface provides methods to access the data in a data store change event.</para>
    /// </summary>
    [Description("Provides methods to access data in a data store change event.")]
    public interface IDataStoreChangeEvent : IEvent  
    {
        /// <summary>Returns the query type of the event.</summary> 
        [Description("Returns the query type of the event.")]
        QueryType getQueryType();

        /// <summary>Returns the installation name of the event.</summary> 
        [Description("Returns the installation name of the event.")]
        string getInstallationName();

        /// <summary>Returns the project name of the event.</summary> 
        [Description("Returns the project name of the event.")]
        string getProjectName();

        /// <summary>Returns the table name of the event.</summary> 
        [Description("Returns the table name of the event.")]
        string getTableName();

        /// <summary>Returns the key strings of the event.</summary> 
        [Description("Returns the key strings of the event.")]
        string[] getKeyStrings();

        /// <summary>
        /// Returns the column names of the event.
        /// </summary>
        [Description("Returns the column names of the event.")]
        string[] getColumnNames();
    }
}
