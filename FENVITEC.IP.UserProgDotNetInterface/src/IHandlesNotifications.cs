namespace FENVITEC.IP.UserProgDotNetInterface
{
    /// <summary>
    /// Marks a user program that takes part in the host's notifications (cancel, progress).
    /// </summary>
    public interface IHandlesNotifications
    {
    }
}
