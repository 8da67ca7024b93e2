namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// <para>This interface provides methods to access the data in a data changed event.</para>
    /// </summary>
    [Description("Provides methods to access data in a data changed event.")]
    public interface ICursorLocationEvent : IEvent  
    {
        /// <summary>Returns the coordinate for this Cursor Location Event.</summary>
        [Description("Returns the coordinate for this Cursor Location Event.")]
        Coordinate getCursorLocation();

        /// <summary>Sets the coordinate for this Cursor Location Event.</summary>
        [Description("Sets the coordinate for this Cursor Location Event.")]
        void setCursorLocation(Coordinate cursorLocation);

        /// <summary>Returns the axis labels for this Cursor Location Event.</summary>
        [Description("Returns the axis labels for this Cursor Location Event.")]
        string[] getAxisLabels();

        /// <summary>Sets the axis labels for this Cursor Location Event.</summary>
        [Description("Sets the axis labels for this Cursor Location Event.")]
        void setAxisLabels(string[] axisLabels);
    }
   
    /// <summary>
    ///<para>This interface is the interface for the CursorLocation event listener.</para>
    /// </summary> 
    [Description("Listener for CursorLocation events.")]
    public interface ICursorLocationEventListener
    {
        /// <summary>
        /// Registers the data changed event listener.
        /// @param session The session to be used when listening to data changed events.
        /// </summary>
        [Description("Registers the data changed event listener.\n   @param session The session to be used when listening to data changed events.")]
        void registerListener(Session session);        

        /// <summary>Unregisters the data changed event listener.</summary>
        [Description("Unregisters the data changed event listener.")]
        void unregisterListener();

        /// <summary>
        /// Fires a data changed event.
        /// @param CursorLocationEvent The data changed event.
        /// </summary>
        [Description("Fires a data changed event.\n   @param CursorLocationEvent The data changed event.")]
        void fireCursorEvent(CursorLocationEvent CursorLocationEvent);    
    }
}
