/*
 * Adds a standard ProgressChanged event to the notification-handling interface.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    using System.ComponentModel;

    public interface IReportsProgress : IHandlesNotifications
    {
        event ProgressChangedEventHandler ProgressChanged;
    }
}
