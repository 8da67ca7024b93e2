// Stand-in for the VCL.NET runtime (unit Classes): the event types the parts use.
namespace Borland.Vcl
{
    public delegate void TNotifyEvent(object Sender);
}
