using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.Modules.Waveforms
{
    //*
    // A class that contains global values used by the module
    //*
    public static class WFGlobal
    {
        public const string ToolFileExtension = ".att";
        public const string WaveformObjectName = "AcousticWaveformProcessing";

        // The edit mode determines what action the tracking routines
        // should be performing
        [ComVisible(true)]
        public enum EditMode
        {       
            Unknown = 0,
            EditAdd = 1,
            EditDelete = 2
        };

        public static string RemoveNamespacesFromXml(string theXml)
        {
            // Only these exact declarations, including the leading space and double quotes, are
            // removed; other spacing or quoting stays in the text.
            theXml = theXml.Replace(" xmlns=\"http://www.InteractivePetrophysics.com/AcousticTool\"", "");
            theXml = theXml.Replace(" xmlns=\"http://www.w3.org/2001/XMLSchema-instance\"", "");
            theXml = theXml.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "");
            return theXml;
        }
    }
}
