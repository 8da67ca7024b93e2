namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Class to broadcast file save errors.
    /// </summary>
    public class SlotFileProtectionErrorEventArgs : SlotFileBaseEventArgs
    {
        /// <summary>
        /// Event data for a slot file save that failed on file protection; sender, file name and
        /// message are passed unchanged to the base class.
        /// </summary>
        public SlotFileProtectionErrorEventArgs(ISimpleSlotFile sender, string fileName, string message) : base(sender, fileName, message)
        {

        }
    }
}
