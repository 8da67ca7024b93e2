using System;
using System.ServiceModel;
using Callemex.ComponentModel;

namespace Callemex.ServiceModel.Clients
{
    /// <summary>
    /// This provides channel creation and handling for service clients connecting to the service using named pipes.
    /// </summary>
    /// <typeparam name="TServiceContract">The type of the service contract to be returned and used in the Invokes.</typeparam>
    public class ServiceChannelBridge<TServiceContract> : IDelegateBridge<TServiceContract>
        where TServiceContract : class
    {
        /// <summary>
        /// Gets or sets the relative service address.
        /// </summary>
        /// <value>The relative service address.</value>
        public string RelativeServiceAddress { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceChannelBridge&lt;TServiceContract&gt;"/> class.
        /// </summary>
        /// <param name="relativeServiceAddress">The relative service address.</param>
        public ServiceChannelBridge(string relativeServiceAddress)
        {
            RelativeServiceAddress = relativeServiceAddress;
        }

        #region IDelegateBridge<TServiceContract> Members

        /// <summary>
        /// Creates a channel to the service and creates a delegate to invoke it.
        /// </summary>
        /// <param name="action">The action.</param>
        public void Invoke(Action<TServiceContract> action)
        {
            // The void overload wraps the action as a func returning null. This lets both
            // overloads share one close-and-dispose path.
            Invoke<object>(
                c =>
                {
                    action(c);
                    return null;
                });
        }

        /// <summary>
        /// Creates a channel to the service and creates a delegate to invoke it.
        /// </summary>
        /// <typeparam name="TResult">The return type.</typeparam>
        /// <param name="func">The func.</param>
        /// <returns></returns>
        public TResult Invoke<TResult>(Func<TServiceContract, TResult> func)
        {
            // A new factory and channel are made for every call and disposed afterwards. Nothing
            // persists between calls.
            using (ChannelFactory<TServiceContract> factory = NamedPipeServiceHost.GetSingleChannelFactory<TServiceContract>(RelativeServiceAddress))
            {               
                TServiceContract channel = factory.CreateChannel();
                // The cast only exists so the channel can be closed and disposed. It is not meant
                // for making service calls.
                var doNotUse = (IClientChannel)channel;
                return CloseChannelAfterUse(() => func(channel), doNotUse);
            }
        }

        internal static TResult CloseChannelAfterUse<TResult>(Func<TResult> getter, IClientChannel channel)
        {
            var result = default(TResult);
            try
            {
                // Close runs only after the getter succeeds. Closing first would end the call
                // before the result arrives.
                result = getter();
                channel.Close();
            }
            catch (Exception)
            {
                channel.Abort();
                throw;
            }
            finally
            {
                channel.Dispose();
            }

            return result;
        }
        #endregion
    }
}
