/*
 * Declares the contract for a log editing palette: flags for each selection tool and tracking
 * target, the chosen waveform and slowness type with their choice lists, left and right scale
 * values, and a parameterless WindowSelected call.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Modules.Waveforms.Interfaces
{
    public interface ILogEditingPaletteInterface
    {
        /// <summary>
        /// A plain EventHandler, so listeners must read the properties back to learn what changed.
        /// </summary>
        event EventHandler EditingPalletePropertiesChanged;

        bool UseRectangleSelection { get; set; }
        bool UseGuidedPencilSelection { get; set; }
        bool UseFreePencilSelection { get; set; }
        bool UsePeakTrackupSelection { get; set; }
        bool UsePeakTrackDownSelection { get; set; }
        bool UseNullValuesSelection { get; set; }
        bool UseNullInRangeSelection { get; set; }

        bool TrackingTargetPeak { get; set; }
        bool TrackingTargetZero { get; set; }
        bool TrackingTargetTrough { get; set; }

        string SelectedWaveforms { get; set; }

        string SelectedSlownessType { get; set; }

        List<string> WaveformChoices { get;}
        List<string> SlownessChoices { get; }

        double LeftScale { get; set; }

        double RightScale { get; set; }

        bool WriteMatchingAmplitudeCurve { get; set; }

        void WindowSelected();

    }
}
