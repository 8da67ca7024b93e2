/*
 * Event arguments for a slot file that is waiting. The sender, file name and message are passed
 * straight to SlotFileBaseEventArgs.
 */
namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Class to broadcast
    /// </summary>
    public class SlotFileWaitingEventArgs : SlotFileBaseEventArgs
    {
        public SlotFileWaitingEventArgs(ISimpleSlotFile sender, string fileName, string message) : base(sender, fileName, message)
        {

        }
    }
}
