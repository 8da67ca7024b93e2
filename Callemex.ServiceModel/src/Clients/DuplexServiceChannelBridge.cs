using System.ServiceModel;
using Callemex.ComponentModel;

namespace Callemex.ServiceModel.Clients
{
    /// <summary>
    /// This provides channel creation and handling for bi directional (duplex) service clients connecting to the service using named pipes.
    /// </summary>
    /// <typeparam name="TServiceContract">The type of the service contract to be returned and used in the Invokes.</typeparam>
    /// <typeparam name="TCallback">Defines the callback contract that provides the asynchronous component of the duplex pattern.</typeparam>
    public class DuplexServiceChannelBridge<TServiceContract, TCallback> :
        PersistedServiceChannelBridge<TServiceContract>,
        IDuplexDelegateBridge<TServiceContract, TCallback>
        where TServiceContract : class
        where TCallback : class
    {
        /// <summary>
        /// Gets or sets the relative service address.
        /// </summary>
        /// <value>The relative service address.</value>
        string RelativeServiceAddress { get; set; }

        /// <summary>
        /// Gets or sets the callback object that is used to receive the callbacks.
        /// </summary>
        /// <value>The callback object.</value>
        public TCallback CallbackObject { get; set;}

        /// <summary>
        /// Initializes a new instance of the <see cref="DuplexServiceChannelBridge&lt;TServiceContract, TCallback&gt;"/> class.
        /// </summary>
        /// <param name="relativeServiceAddress">The relative service address.</param>
        public DuplexServiceChannelBridge(string relativeServiceAddress)
        {
            // CallbackObject is not set by the constructor. It has to be assigned before the first
            // Invoke, because the channel is created with whatever value is there at that moment.
            RelativeServiceAddress = relativeServiceAddress;
        }

        /// <summary>
        /// Creates the service channel.
        /// </summary>
        protected override TServiceContract CreateServiceChannel()
        {    
            // Called once per channel lifetime. A new CallbackObject only takes effect after a
            // failure or Dispose forces a new channel.
            return NamedPipeServiceHost.GetDuplexChannel<TServiceContract, TCallback>(CallbackObject, RelativeServiceAddress);
        }
    }
}
