using System;
using System.ServiceModel;

namespace Callemex.ServiceModel.Clients
{
    /// <summary>
    /// To be used when interacting with a persisted service
    /// </summary>
    public abstract class PersistedServiceChannelBridge<TServiceContract>
        where TServiceContract : class
    {
        /// <summary>
        /// the service
        /// </summary>
        private TServiceContract _service;

        /// <summary>
        /// Creates the service channel.
        /// </summary>
        protected abstract TServiceContract CreateServiceChannel();

        /// <summary>
        /// Gets the channel.
        /// </summary>
        private IClientChannel Channel
        {
            // Null when no channel has been created yet, or when _service has been cleared by
            // Dispose.
            get { return _service as IClientChannel; }
        }

        /// <summary>
        /// Invokes the specified action.
        /// </summary>
        public void Invoke(Action<TServiceContract> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            try
            {
                // The channel is created lazily on first use. It is kept and reused across calls
                // until a failure occurs.
                EnsureChannel();

                action(_service);
            }
            catch (Exception)
            {
                // Any failure, including one thrown by the caller's own action, tears the channel
                // down. The next call then builds a fresh channel. The exception is still
                // rethrown.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Invokes the specified func.
        /// </summary>
        public TResult Invoke<TResult>(Func<TServiceContract, TResult> func)
        {
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }

            try
            {
                EnsureChannel();

                return func(_service);
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }            
        }        
        
        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);  
        }

        /// <summary>
        /// Disposes the specified is disposing.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing && Channel != null)
            {
                bool isClosed = false;
                try
                {
                    // Closing a faulted channel throws, so a faulted channel goes straight to
                    // Abort.
                    if (Channel.State != CommunicationState.Faulted)
                    {
                        Channel.Close();
                        isClosed = true;
                    }
                }
                catch (CommunicationObjectFaultedException)
                {
                    // everything is fine, going to abort it
                }
                catch (TimeoutException)
                {
                    // everything is fine, going to abort it
                }
                finally
                {
                    // Abort runs whenever Close was skipped or failed, so the channel is never
                    // left open. Exceptions other than the two caught ones still propagate after
                    // the abort.
                    if (!isClosed)
                    {
                        try
                        {
                            Channel.Abort();
                        }
                        catch (ObjectDisposedException)
                        {
                            // Some other thread has cleaned up the object already.
                        }
                    }
                }

                // Clearing the field lets EnsureChannel create a new channel on the next Invoke.
                _service = null;
            }
        }

        /// <summary>
        /// Creates the service channel if it has not been created already.
        /// </summary>
        private void EnsureChannel()
        {
            if (_service == null)
            {
                _service = CreateServiceChannel();
            }
        }
    }
}
