/*
 * Queued event carrying a command string and an optional argument that stays null when omitted;
 * both are fixed at construction.
 */
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class SingleInstanceCommandsEvent : QueuedEvent<SingleInstanceCommandsEventArgs>
    {
    }

    public class SingleInstanceCommandsEventArgs
    {
        public SingleInstanceCommandsEventArgs(string command, string argument = null)
        {
            Command = command;
            Argument = argument;
        }

        public string Command { get; private set; }

        public string Argument { get; private set; }
    }
}
