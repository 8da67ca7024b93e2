using PRIRORA.Common.EventAggregation;

// Events of the program that the Waveforms module uses and no part holds; they belong beside the
// program's other events (FENVITEC.IP.Events, part 040).
namespace FENVITEC.IP.Events
{
    /// <summary>Payload of a change of the waveform mode shown: the mode's name.</summary>
    public class WaveformModeEventArgs
    {
        public WaveformModeEventArgs(string mode)
        {
            Mode = mode;
        }

        public string Mode { get; private set; }
    }

    /// <summary>The waveform mode that the log plot shows changed; the Waveforms session follows it.</summary>
    public class WaveformModeChangedEvent : QueuedEvent<WaveformModeEventArgs> { }

    /// <summary>Payload of the closing of a module's window: which module.</summary>
    public class ModuleFormClosingEventArgs
    {
        public ModuleFormClosingEventArgs(ModuleFormClosingEvent.ModuleClosing module)
        {
            Module = module;
        }

        public ModuleFormClosingEvent.ModuleClosing Module { get; private set; }
    }

    /// <summary>A module's window is closing.</summary>
    public class ModuleFormClosingEvent : QueuedEvent<ModuleFormClosingEventArgs>
    {
        /// <summary>The modules whose windows announce their closing.</summary>
        public enum ModuleClosing
        {
            Waveforms
        }
    }
}
