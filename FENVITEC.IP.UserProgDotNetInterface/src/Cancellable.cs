/*
 * Declares a parameterless cancel callback type and an interface exposing a settable cancelled
 * flag together with that callback.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    using System.Runtime.InteropServices;

    public delegate void CancelAction();

    [ComVisible(false)]
    public interface ICancellable : IHandlesNotifications
    {
        bool IsCancelled { get; set; }

        CancelAction CancelAction { get; }
    }
}
