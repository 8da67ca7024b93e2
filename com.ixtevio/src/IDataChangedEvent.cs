namespace com.ixtevio
{
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    /// <summary>This interface provides methods to access the data in a data changed event.</summary>
    [Description("Provides methods to access data in a data changed event.")]
    public interface IDataChangedEvent : IEvent  
    {     
        /// <summary>Returns the entity that sends this Data Changed Event.</summary>      
        [Description("Returns the entity that sends this Data Changed Event.")]   
        Entity getEntity();        
        
        /// <summary>Returns the event type of this Data Changed Event.</summary>
        [Description("Returns the event type of this Data Changed Event.")]
        string getEventType();
        
        /// <summary>Return the data type of this Data Changed Event.</summary>
        [Description("Return the data type of this Data Changed Event.")]
        string getDataTypeName();
 
        /// <summary>Return true if this Data Changed Event contains data.</summary>
        [Description("Return true if this Data Changed Event contains data.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isContainingData();
    }
}
