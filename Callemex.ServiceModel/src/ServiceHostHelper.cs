/*
 * Closes or aborts client channels according to their state, and treats a channel as connected
 * only while it is Opening or Opened.
 */
using System.ServiceModel;

namespace Callemex.ServiceModel
{
    public static class ServiceHostHelper
    {
        public static void CloseChannel(object channel)
        {
            // IsConnected opens a channel still in Created state, so a fresh channel is opened
            // before being closed. Any non-null object that is not an IClientChannel makes
            // IsConnected throw.
            if ((null != channel) && IsConnected(channel))
            {
                IClientChannel ch = channel as IClientChannel;
                if (ch != null)
                {
                    ch.Close();
                }
            }
            else
            {
                // Null, Closing, Closed and Faulted channels end up here, but only a Faulted one
                // is aborted, because Close on a faulted channel throws.
                IClientChannel ch = channel as IClientChannel;
                if ((ch != null) && (ch.State == CommunicationState.Faulted))
                {
                    ch.Abort();
                }
            }
        }

        public static bool IsConnected(object channel)
        {
            IClientChannel chan = channel as IClientChannel;
            if (chan == null)
            {
                throw new System.InvalidOperationException();
            }

            // This open is a side effect of checking the state, and it blocks until the channel
            // opens or fails.
            if (chan.State == CommunicationState.Created)
            {
                chan.Open();
            }

            return IsConnected(chan.State);
        }

        internal static bool IsConnected(CommunicationState state)
        {
            switch (state)
            {
                case CommunicationState.Opening:
                case CommunicationState.Opened:

                    return true;
                case CommunicationState.Created:
                case CommunicationState.Faulted:
                default:
                    return false;
            }
        }
    }
}
