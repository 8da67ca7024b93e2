namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>This interface provides methods to access the data in a data selection event.</summary>
    [Description("Provides methods to access data in a data selection event.")]
    public interface IDataSelectionEvent : IEvent  
    {     
        /// <summary>Returns the data keys in this Data Selection Event.</summary>
        [Description("Returns the data keys in this Data Selection Event.")]
        string[] getDataKeys();        

        /// <summary>
        /// Sets the data keys for this Data Selection Event.
        /// @param dataKeys The data keys to be set.
        /// </summary>
        [Description("Sets the data keys for this Data Selection Event.\n   @param dataKeys The data keys to be set.")]
        void setDataKeys(string [] dataKeys);
    }

}
