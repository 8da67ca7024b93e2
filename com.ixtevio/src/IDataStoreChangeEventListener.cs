namespace com.ixtevio
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// <para>This interface is the interface for the data store change event listener.</para>
    /// </summary> 
    [Description("Listener for DataStoreChange events.")]
    public interface IDataStoreChangeEventListener
    {
        /// <summary>
        /// Registers the data store change event listener.
        /// <para>   Note:</para>
        /// <para>     The listener will connect to the user channel by default</para>
        /// </summary>
        [Description("Registers the data store change event listener.\n   Note:\n     The listener will connect to the user channel by default")]
        void registerListener();

        /// <summary>Unregisters the data store change event listener.</summary>
        [Description("Unregisters the data store change event listener.")]
        void unregisterListener();

        /// <summary>Suspend the data store change event listener.</summary>
        [Description("Suspend the data store change event listener.")]
        void suspendListener();
        
        /// <summary>Resume the data store change event listener.</summary>
        [Description("Resume the data store change event listener.")]
        void resumeListener();

        /// <summary>
        /// Returns true if the event listener is registered and listening on events.
        /// A suspended listener will return false to this call.
        /// </summary>
        [Description("Returns true if the event listener is registered and listening on events.\nA suspended listener will return false to this call.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool registered();

        /// <summary>
        /// Fires a data data store change event.
        /// @param dataStoreChangeEvent The data store change event.
        /// </summary>
        [Description("Fires a data data store change event.\n   @param dataStoreChangeEvent The data store change event.")]
        void fireDataStoreChangeEvent(DataStoreChangeEvent dataStoreChangeEvent);

        /// <summary>
        /// Returns the query types the listener currently filters on.
        /// <para>   Note: </para>
        /// <para>     The listener has to be registered to call this function </para>
        /// </summary>
        [Description("Returns the query types the listener currently filters on.\n   Note:\n     The listener has to be registered to call this function")]
        QueryType[] getQueryTypes();

        /// <summary>
        /// Sets the query types filter for the listener.
        /// <para>   Note: </para> 
        /// <para>     The listener has to be registered to call that function</para>
        /// </summary>
        [Description("Sets the query types filter for the listener.\n   Note:\n     The listener has to be registered to call that function")]
        void setQueryTypes(QueryType[] input);

        /// <summary>
        /// Returns the installation names the listener currently filters on.
        /// </summary>
        [Description("Returns the installation names the listener currently filters on.")]
        string[] getInstallationNames();

        /// <summary>
        /// Returns the project names the listener currently filters on.
        /// <para>   Note: </para>
        /// <para>     The listener has to be registered to call this function </para>
        /// </summary>
        [Description("Returns the project names the listener currently filters on.\n   Note:\n     The listener has to be registered to call this function")]
        string[] getProjectNames();

        /// <summary>
        /// Sets the installation names and projects filter for the listener.
        /// This will replace previous installation names, project names and keyStrings filter.
        /// <para>   Note: </para>
        /// <para>     The listener has to be registered to call this function </para>
        /// </summary>
        [Description("Sets the installation names and projects filter for the listener.\nThis will replace previous installation names, project names and keyStrings filter.\n   Note:\n     The listener has to be registered to call this function")]
        void setInstallationsAndProjects(string[] installationNames, string[] projectNames);

        /// <summary>                   
        /// Sets the project filter for the listener.
        /// This will replace previous installation names, project names and keyStrings filter.
        /// <para>   Note: </para>
        /// <para>     The listener has to be registered to call this function </para>
        /// </summary>
        [Description("Sets the project filter for the listener.\nThis will replace previous installation names, project names and keyStrings filter.\n   Note:\n     The listener has to be registered to call this function")]
        void setProjects(ProjectIdentifier[] projectIds);

        /// <summary>
        /// Returns the table names the listener currently filters on.
        /// <para>   Note: </para> 
        /// <para>     The listener has to be registered to call this function </para>
        /// </summary>
        [Description("Returns the table names the listener currently filters on.\n   Note:\n     The listener has to be registered to call this function")]
        string[] getTableNames();

        /// <summary>
        /// Sets the table names filter for the listener.
        /// <para>   Note: </para> 
        /// <para>     The listener has to be registered to call this function </para>
        /// </summary>
        [Description("Sets the table names filter for the listener.\n   Note:\n     The listener has to be registered to call this function")]
        void setTableNames(string[] input);

        /// <summary> 
        /// Returns the keystrings the listener currently filters on.
        /// <para>   Note: </para> 
        /// <para>     The listener has to be registered to call this function </para>
        /// </summary>
        [Description("Sets the list of keystrings to filter on for the listener.\n Once a set of keyStrings is set on the listener, the other filters will \n be ignored.  To remove the list of keyStrings to filter on, call \n setKeyStrings with an empty array.   Note:\n     The listener has to be registered to call this function")]
        string[] getKeyStrings();

        /// <summary>
        /// Sets the list of keystrings to filter on for the listener. 
        /// Once a set of keyStrings is set on the listener, the other filters will 
        /// be ignored.  To remove the list of keyStrings to filter on, call 
        /// setKeyStrings with an empty array. 
        /// <para>   Note: </para> 
        /// <para>     The listener has to be registered to call this function </para>
        /// </summary>
        [Description("Sets the project names filter for the listener.\n   Note:\n     The listener has to be registered to call this function")]
        void setKeyStrings(string[] input);
    }
}
