namespace FENVITEC.IP.Core.Notifications
{
    /// <summary>What a long operation is told while it runs: whether the user asked it to stop.</summary>
    public interface INotificationTokens
    {
        bool IsCancellationRequested { get; }
    }
}
