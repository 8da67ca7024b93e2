/*
 * Carries a sender and a sequence of well notifications; WellActivityEvent queues these arguments.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    public class WellActivityEventArgs
    {
        public object Sender { get; private set; }
        public IEnumerable<INotification> Notifications { get; private set; }

        /// <summary>
        /// Keeps the notifications reference exactly as passed, without copying it.
        /// </summary>
        public WellActivityEventArgs(object sender, IEnumerable<INotification> notifications)
        {
            this.Sender = sender;
            this.Notifications = notifications;
        }
    }
}
