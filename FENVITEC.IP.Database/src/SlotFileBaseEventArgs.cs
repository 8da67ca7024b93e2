using System;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Event data about a slot file: the slot file that raised it, the file's name and a message
    /// for the user.
    /// </summary>
    public class SlotFileBaseEventArgs : EventArgs
    {
        public SlotFileBaseEventArgs(ISimpleSlotFile sender, string fileName, string message)
        {
            Sender = sender;
            FileName = fileName;
            Message = message;
        }

        public ISimpleSlotFile Sender { get; private set; }

        public string FileName { get; private set; }

        public string Message { get; private set; }
    }
}
