/*
 * Contract that lets handlers reach an event's Cancellation object through its args.
 */
namespace FENVITEC.IP.Events
{
    public interface ICancellable
    {
        Cancellation Cancellation { get; }
    }
}
