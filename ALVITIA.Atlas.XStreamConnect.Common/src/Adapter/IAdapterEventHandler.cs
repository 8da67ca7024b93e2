using System;
using ALVITIA.Atlas.XStreamConnect.Common.EventHandler;

namespace ALVITIA.Atlas.XStreamConnect.Common.Adapter
{
    /// <summary>
    /// Contract for raising adapter events; each On method is called to raise the event of the same
    /// name.
    /// </summary>
    public interface IAdapterEventHandler
    {
        /// <summary>
        /// Event which is raised when state of adapter changes.
        /// </summary>
        event EventHandler<TransferStateChangedEventArgs> TransferStateChanged;

        /// <summary>
        /// Event which is raised when state of adapter is going to be changed.
        /// </summary>
        event EventHandler<TransferStateChangingEventArgs> TransferStateChanging;
      
        /// <summary>
        /// Event which is raised when some data has been dispatched.
        /// <remarks>The data can be either log dispatched or survey or monitored</remarks>
        /// </summary>
        event EventHandler<DataDispatchEventArgs> DataDispatch;
        
        /// <summary>
        /// Event which is raised when command error or exception occurs.
        /// </summary>
        event EventHandler<ExceptionOccurredEventArgs> ExceptionOccurred;

        /// <summary>
        /// Called when transfer state has changed.
        /// </summary>
        /// <param name="e">The <see cref="ALVITIA.Atlas.XStreamConnect.Common.EventHandler.TransferStateChangedEventArgs"/> instance containing the event data.</param>
        void OnTransferStateChanged(TransferStateChangedEventArgs e);

        /// <summary>
        /// Called when transfer state is about to change.
        /// </summary>
        /// <param name="e">The <see cref="ALVITIA.Atlas.XStreamConnect.Common.EventHandler.TransferStateChangingEventArgs"/> instance containing the event data.</param>
        void OnTransferStateChanging(TransferStateChangingEventArgs e);

        /// <summary>
        /// Called when data dispatch.
        /// </summary>
        /// <param name="e">The <see cref="ALVITIA.Atlas.XStreamConnect.Common.EventHandler.DataDispatchEventArgs"/> instance containing the event data.</param>        
        void OnDataDispatch(DataDispatchEventArgs e);

        /// <summary>
        /// Called when exception occurred.
        /// </summary>
        /// <param name="e">The <see cref="ALVITIA.Atlas.XStreamConnect.Common.EventHandler.ExceptionOccurredEventArgs"/> instance containing the event data.</param>        
        void OnExceptionOccurred(ExceptionOccurredEventArgs e);        
    }
}
