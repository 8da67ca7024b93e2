/*
 * Holds the processing settings for one waveform mode: filter band, frequency range, slowness
 * scan, time window, stacking, VDL and peak options. Most settings are written as XML attributes,
 * and COM clients reach them only through IModeParameters. Field initializers supply defaults, so
 * a new instance, or one rebuilt by XmlSerializer from XML that lacks an attribute, keeps those
 * values. GetXMLDoc serializes an instance to an XmlDocument, and Clone copies every settable
 * property. UpdateModeParameters overwrites settings from another instance, while
 * DiffUpdateModeParameter applies only the settings that differ between an original and an edited
 * copy. ChangeSlownessUnits rewrites the three slowness scan values between us/ft and us/m.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.InteropServices;
using FENVITEC.IP.API;
namespace FENVITEC.IP.Modules.Waveforms.WaveformSession
{
    /// <summary>
    /// With ClassInterfaceType.None, COM callers see only the members declared on IModeParameters,
    /// so a property added here is reachable from COM only if that interface also declares it.
    /// </summary>
    [Serializable]
    [ComDefaultInterface(typeof(IModeParameters)), ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ModeParameter : IModeParameters
    {
        [XmlAttribute]
        public string ModeName { get; set; }

        [XmlAttribute]
        public string GainCurve { get; set; }

        [XmlAttribute]
        public bool CalculateMode { get; set; }
        
        /// <summary>
        /// Default of 13 receivers. The three-argument constructor sets this and Receivers to the
        /// same count, but the two can later be set apart.
        /// </summary>
        private int maxReceivers = 13;
        [XmlAttribute]
        public int MaxReceivers
        {
            get
            {
                return maxReceivers;
            }
            set
            {
                maxReceivers = value;
            }
        }

        private int receivers = 13;
        /// <summary>
        /// Excluded from XML, so GetXMLDoc never writes it and an instance rebuilt from XML starts
        /// at 13. Clone still copies it, but neither update method does.
        /// </summary>
        [XmlIgnore]
        public int Receivers
        {
            get
            {
                return receivers;
            }
            set
            {
                receivers = value;
            }
        }

        [XmlAttribute]
        public int NumberOfDepthsToStack { get; set; }

        [XmlAttribute]
        public double VerticalResolution { get; set; }

        [XmlAttribute]
        public int WaveformStacking { get; set; }

        [XmlAttribute]
        public bool DCcancellation { get; set; }

        [XmlAttribute]
        public bool SondeCancellation { get; set; }

        /// <summary>
        /// A new instance starts in rmCTandCR until a caller or the XML sets another receiver mode.
        /// </summary>
        private ReceiverMode m_ReceiverMode = ReceiverMode.rmCTandCR;
        [XmlAttribute]
        public ReceiverMode TheReceiverMode
        {
            get
            {
                return m_ReceiverMode;
            }
            set
            {
                m_ReceiverMode = value;
            }
        }

        /// <summary>
        /// Read-only numeric form of TheReceiverMode, read from the same field, so it always
        /// matches the enum. XmlSerializer skips get-only properties, so this value never appears
        /// in the XML.
        /// </summary>
        public int ReceiverModeAsInt
        {
            get
            {
                return (int)m_ReceiverMode;
            }
        }

        private bool peformFiltering = true;
        [XmlAttribute]
        public bool PerformFiltering
        {
            get
            {
                return peformFiltering;
            }
            set
            {
                peformFiltering = value;
            }
        }

        /// <summary>
        /// Default filter band is 1 to 20. The setters accept any value, and no code in this class
        /// orders FilterLow against FilterHigh.
        /// </summary>
        private double filterLow = 1.0f;
        [XmlAttribute]
        public double FilterLow
        {
            get
            {
                return filterLow;
            }
            set
            {
                filterLow = value;
            }
        }

        private double filterHigh = 20.0f;
        [XmlAttribute]
        public double FilterHigh
        {
            get
            {
                return filterHigh;
            }
            set
            {
                filterHigh = value;
            }
        }

        /// <summary>
        /// Backing fields for ProcessFStart and ProcessFStop. Their default range is 1 to 10.
        /// </summary>
        private double fProcRangeLow = 1.0f;
        [XmlAttribute]
        public double ProcessFStart
        {
            get
            {
                return fProcRangeLow;
            }
            set
            {
                fProcRangeLow = value;
            }
        }

        private double fProcRangeHigh = 10.0f;
        [XmlAttribute]
        public double ProcessFStop
        {
            get
            {
                return fProcRangeHigh;
            }
            set
            {
                fProcRangeHigh = value;
            }
        }

        /// <summary>
        /// Held as a double although it counts points. The default is 200.
        /// </summary>
        private double npts = 200.0f;
        [XmlAttribute]
        public double Npts
        {
            get
            {
                return npts;
            }
            set
            {
                npts = value;
            }
        }

        [XmlAttribute]
        public bool FrequencyVDL { get; set; }

        /// <summary>
        /// Has no XmlAttribute, so XmlSerializer writes it as a child element rather than an
        /// attribute, and leaves it out when it is null.
        /// </summary>
        public string FrequencyVDLMethod { get; set; }

        [XmlAttribute]
        public bool FrequencySemblanceVDL { get; set; }

        [XmlAttribute]
        public bool SaveFilteredWave { get; set; }

        /// <summary>
        /// Default slowness scan is 40 to 240 in steps of 2. ChangeSlownessUnits rewrites these
        /// three values; converting them to us/m turns them into 100, 800 and 5 through its table.
        /// </summary>
        private double minSlow = 40.0f;
        [XmlAttribute]
        public double MinSlow
        {
            get
            {
                return minSlow;
            }
            set
            {
                minSlow = value;
            }
        }

        private double slowStep = 2.0f;
        [XmlAttribute]
        public double SlowStep
        {
            get
            {
                return slowStep;
            }
            set
            {
                slowStep = value;
            }
        }

        private double maxSlow = 240.0f;
        [XmlAttribute]
        public double MaxSlow
        {
            get
            {
                return maxSlow;
            }
            set
            {
                maxSlow = value;
            }
        }

        /// <summary>
        /// Early has no initializer and starts at 0, while Late starts at 1000.
        /// </summary>
        [XmlAttribute]
        public double Early { get; set; }

        private double late = 1000.0f;
        [XmlAttribute]
        public double Late
        {
            get
            {
                return late;
            }
            set
            {
                late = value;
            }
        }

        /// <summary>
        /// The four slowness time limits default to -1 and are excluded from XML, so any value set
        /// in code reverts to -1 after an XML round-trip. Clone and both update methods do carry
        /// them.
        /// </summary>
        private double slowMinTMin = -1.0f;
        [XmlIgnore]
        public double SlowMinTMin
        {
            get
            {
                return slowMinTMin;
            }
            set
            {
                slowMinTMin = value;
            }
        }

        private double slowMinTMax = -1.0f;
        [XmlIgnore]
        public double SlowMinTMax
        {
            get
            {
                return slowMinTMax;
            }
            set
            {
                slowMinTMax = value;
            }
        }

        private double slowMaxTMin = -1.0f;
        [XmlIgnore]
        public double SlowMaxTMin
        {
            get
            {
                return slowMaxTMin;
            }
            set
            {
                slowMaxTMin = value;
            }
        }

        private double slowMaxTMax = -1.0f;
        [XmlIgnore]
        public double SlowMaxTMax
        {
            get
            {
                return slowMaxTMax;
            }
            set
            {
                slowMaxTMax = value;
            }
        }

        /// <summary>
        /// Defaults of 100 for TimeStep and 250 for Window.
        /// </summary>
        private double timeStep = 100.0f;
        [XmlAttribute]
        public double TimeStep
        {
            get
            {
                return timeStep;
            }
            set
            {
                timeStep = value;
            }
        }

        private double window = 250.0f;
        [XmlAttribute]
        public double Window
        {
            get
            {
                return window;
            }
            set
            {
                window = value;
            }
        }

        private bool findPeaks = false;

        [XmlAttribute]
        public bool FindPeaks
        {
            get
            {
                return findPeaks;
            }
            set
            {
                findPeaks = value;
            }
        }

        private bool peakAttributes = false;
        [XmlAttribute]
        public bool PeakAttributes
        {
            get
            {
                return peakAttributes;
            }
            set
            {
                peakAttributes = value;
            }
        }

        /// <summary>
        /// New instances use VDLMax until set otherwise.
        /// </summary>
        private VDLMode vDLMode = VDLMode.VDLMax;
        
        [XmlAttribute]
        public VDLMode VDLMode
        {
            get
            {
                return vDLMode;
            }
            set
            {
                vDLMode = value;
            }
        }
        
        /// <summary>
        /// Numeric view of VDLMode, read from the same field. As a get-only property it is likewise
        /// absent from the XML.
        /// </summary>
        public int VDLModeAsInt
        {
            get
            {
                return (int)vDLMode;
            }
        }

        /// <summary>
        /// Default semblance cutoff of 25.
        /// </summary>
        private double semblanceCutoff = 25.0f;
        
        [XmlAttribute]
        public double SemblanceCutoff 
        {
            get
            {
                return semblanceCutoff;
            }
            set
            {
                semblanceCutoff = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild instances, and
        /// Clone uses it as well. Every setting keeps its field default.
        /// </summary>
        public ModeParameter()
        {
        }

        /// <summary>
        /// Both receiver counts take receiverCount. Settings not assigned here keep their defaults.
        /// </summary>
        public ModeParameter(string modeName, int receiverCount, bool calcMode, IWell well)
        {
            ModeName = modeName;
            MaxReceivers = receiverCount;
            Receivers = receiverCount;
            CalculateMode = calcMode;
        }

        /// <summary>
        /// Only the name is set. Receiver counts stay at 13 and every other setting keeps its
        /// default.
        /// </summary>
        public ModeParameter(string modeName)
        {
            ModeName = modeName;
        }

        /// <summary>
        /// Serializes into a memory buffer, reads the text back, then parses it into a new
        /// XmlDocument. Properties marked XmlIgnore and the get-only integer views are not
        /// included.
        /// </summary>
        public static XmlDocument GetXMLDoc(ModeParameter parameters)
        {
            XmlSerializer xs = new XmlSerializer(typeof(ModeParameter));
            XmlDocument doc = new XmlDocument();
            using (Stream stream = new MemoryStream())
            {
                xs.Serialize(stream, parameters);
                string xml = "";
                using (StreamReader reader = new StreamReader(stream))
                {
                    // Serialize leaves the stream positioned at its end. Without rewinding first,
                    // ReadToEnd would return an empty string and LoadXml would throw.
                    stream.Position = 0;
                    xml = reader.ReadToEnd();
                }
                doc.LoadXml(xml);
            }
            return doc;
        }
        /// <summary>
        /// The method returns true when input1 differs from input2. Two nulls count as unchanged,
        /// and a null input1 with a non-null input2 counts as changed.
        /// </summary>
        private bool ParameterDiff(object input1, object input2)
        {
            // The values arrive boxed, so static Equals compares them by value with exact
            // equality. For example, 1.0 and 1.0000001 count as changed, while two NaN doubles
            // count as unchanged.
            return !Equals(input1, input2);
        }

        /// <summary>
        /// Converts one slowness value. An exact match in the table for the target unit wins;
        /// otherwise the 0.3048 factor is applied. An unrecognised unit string or a zero result
        /// returns the input unchanged.
        /// </summary>
        private double convertSlowness(double inputSlowness, string toUnits)
        {
            double usperft = 0.3048;
            double inUnits = 0.0;
            // The unit match ignores case, so "US/M" also matches. A null toUnits throws at
            // ToLower.
            if (toUnits.ToLower() == "us/m")
            {
                // The listed values are distinct, so at most one of these assignments fires. For
                // example, 40 becomes 100 and 240 becomes 800.
                if (inputSlowness == 2) inUnits = 5;
                if (inputSlowness == 40) inUnits = 100;
                if (inputSlowness == 140) inUnits = 400;
                if (inputSlowness == 240) inUnits = 800;
                if (inputSlowness == 340) inUnits = 1100;
                if (inputSlowness == 440) inUnits = 1400;
                if (inputSlowness == 540) inUnits = 1800;
                if (inputSlowness == 640) inUnits = 2100;
                if (inputSlowness == 740) inUnits = 2400;
                if (inputSlowness == 840) inUnits = 2800;
                // Fallback for values not in the table. For example, 60 gives 60 / 0.3048, about
                // 196.85.
                if (inUnits == 0) inUnits = inputSlowness / usperft;
            }
            if (toUnits.ToLower() == "us/ft")
            {
                // The reverse table for us/ft mirrors the us/m one, so 100 returns to 40 and 800
                // returns to 240.
                if (inputSlowness == 5.0) inUnits = 2.0;
                if (inputSlowness == 100.0) inUnits = 40.0;
                if (inputSlowness == 400.0) inUnits = 140.0;
                if (inputSlowness == 800.0) inUnits = 240.0;
                if (inputSlowness == 1100.0) inUnits = 340.0;
                if (inputSlowness == 1400.0) inUnits = 440.0;
                if (inputSlowness == 1800.0) inUnits = 540.0;
                if (inputSlowness == 2100.0) inUnits = 640.0;
                if (inputSlowness == 2400.0) inUnits = 740.0;
                if (inputSlowness == 2800.0) inUnits = 840.0;
                // Fallback in this direction multiplies instead. For example, 150 gives 45.72, and
                // 196.85 goes back to about 60.
                if (inUnits == 0.0) inUnits = inputSlowness * usperft;
            }
            // A zero here means either no unit matched or the input was 0. In both cases the
            // original value is returned.
            if (inUnits == 0.0)
            {
                return inputSlowness;
            }
            else
            {
                return inUnits;
            }
        }

        /// <summary>
        /// Builds a new instance by copying each settable property, including Receivers and the
        /// four slowness time limits that XML leaves out. The only reference-typed values are
        /// strings, which cannot be changed in place, so the two copies are independent.
        /// </summary>
        public ModeParameter Clone()
        {
            return new ModeParameter()
            {
                ModeName = this.ModeName,
                GainCurve = this.GainCurve,
                CalculateMode = this.CalculateMode,
                MaxReceivers = this.MaxReceivers,
                Receivers = this.Receivers,
                NumberOfDepthsToStack = this.NumberOfDepthsToStack,
                VerticalResolution = this.VerticalResolution,
                WaveformStacking = this.WaveformStacking,
                TheReceiverMode = this.TheReceiverMode,
                DCcancellation = this.DCcancellation,
                SondeCancellation = this.SondeCancellation,
                PerformFiltering = this.PerformFiltering,
                FilterLow = this.FilterLow,
                FilterHigh = this.FilterHigh,
                ProcessFStart = this.ProcessFStart,
                ProcessFStop = this.ProcessFStop,
                Npts = this.Npts,
                FrequencyVDL = this.FrequencyVDL,
                FrequencyVDLMethod = this.FrequencyVDLMethod,
                FrequencySemblanceVDL = this.FrequencySemblanceVDL,
                SaveFilteredWave = this.SaveFilteredWave,
                MinSlow = this.MinSlow,
                SlowStep = this.SlowStep,
                MaxSlow = this.MaxSlow,
                Early = this.Early,
                Late = this.Late,
                SlowMaxTMax = this.SlowMaxTMax,
                SlowMaxTMin = this.slowMaxTMin,
                SlowMinTMax = this.SlowMinTMax,
                SlowMinTMin = this.SlowMinTMin,
                TimeStep = this.TimeStep,
                Window = this.Window,
                FindPeaks = this.FindPeaks,
                PeakAttributes = this.PeakAttributes,
                VDLMode = this.VDLMode,
                SemblanceCutoff = this.SemblanceCutoff
            };
        }

        /// <summary>
        /// Updates the values of modeparameter with the specified input.
        /// </summary>
        /// <param name="parameters">ModeParameter, parameters to be used for updating.</param>
        public void UpdateModeParameters(ModeParameter parameters)
        {
            // Overwrites settings with those of parameters without comparing them, and throws if
            // parameters is null. ModeName, GainCurve, MaxReceivers and Receivers are never
            // touched, so the target keeps its own identity and receiver counts.
            this.CalculateMode = parameters.CalculateMode;
            this.PerformFiltering = parameters.PerformFiltering;
            this.FilterHigh = parameters.FilterHigh;
            this.FilterLow = parameters.FilterLow;
            this.ProcessFStart = parameters.ProcessFStart;
            this.ProcessFStop = parameters.ProcessFStop;
            this.Npts = parameters.Npts;

            this.MinSlow = parameters.MinSlow;
            this.MaxSlow = parameters.MaxSlow;
            this.SlowStep = parameters.SlowStep;

            this.Early = parameters.Early;
            this.Late = parameters.Late;
            this.Window = parameters.Window;
            this.TimeStep = parameters.TimeStep;

            this.SlowMaxTMax = parameters.SlowMaxTMax;
            this.SlowMaxTMin = parameters.SlowMaxTMin;
            this.SlowMinTMax = parameters.SlowMinTMax;
            this.SlowMinTMin = parameters.SlowMinTMin;

            this.VDLMode = parameters.VDLMode;

            this.SemblanceCutoff = parameters.SemblanceCutoff;

            this.WaveformStacking = parameters.WaveformStacking;
            this.DCcancellation = parameters.DCcancellation;
            this.SondeCancellation = parameters.SondeCancellation;
            // The comparison is exact and case-sensitive. For a mode named exactly "Anisotropy",
            // the receiver mode, vertical resolution, depth stacking, peak, filtered-wave and
            // frequency VDL settings keep their current values. VDLMode and the filter settings
            // above are still copied.
            if(this.ModeName != "Anisotropy")
            {
            this.TheReceiverMode = parameters.TheReceiverMode;
            this.VerticalResolution = parameters.VerticalResolution;
            this.NumberOfDepthsToStack = parameters.NumberOfDepthsToStack;
            this.FindPeaks = parameters.FindPeaks;
            this.PeakAttributes = parameters.PeakAttributes;
            this.SaveFilteredWave = parameters.SaveFilteredWave;
            this.FrequencyVDL = parameters.FrequencyVDL;
            this.FrequencyVDLMethod = parameters.FrequencyVDLMethod;
            this.FrequencySemblanceVDL = parameters.FrequencySemblanceVDL;
            }
        }

        /// <summary>
        /// Changes the units of the minSlow, maxSlow, and slowStep.
        /// </summary>
        /// <param name="toUnits">string, the units that the slowness values will be converted to.</param>
        public void ChangeSlownessUnits(string toUnits)
        {
            // Each value passes through convertSlowness on its own, and the current unit is never
            // recorded. Calling this twice with "us/m" turns 40 into 100 and then into about
            // 328.08, so callers must call it only when the unit actually changes.
            this.MinSlow = convertSlowness(this.MinSlow, toUnits);
            this.MaxSlow = convertSlowness(this.MaxSlow, toUnits);
            this.SlowStep = convertSlowness(this.SlowStep, toUnits);
        }

        /// <summary>
        /// Updates the values of the current object in reference to a reference model and an edited model.
        /// </summary>
        /// <param name="originalMode">ModeParameter, the reference model</param>
        /// <param name="editedMode">ModeParameter, the edited model</param>
        public void DiffUpdateModeParameter(ModeParameter originalMode, ModeParameter editedMode)
        {
            // With a null original or edited copy, the method returns before changing anything.
            if (originalMode == null || editedMode == null)
            {
                return;
            }
            // CalculateMode is taken from the original copy in every case, so an edit to it in
            // editedMode is never applied.
            this.CalculateMode = originalMode.CalculateMode;

            // Each setting follows one rule: it is written only when the edited copy differs from
            // the original. For example, if the original and edited FilterLow are both 1 and this
            // holds 3, it stays 3; if the edited value is 2, this becomes 2.
            if (ParameterDiff(originalMode.PerformFiltering, editedMode.PerformFiltering)) { this.PerformFiltering = editedMode.PerformFiltering; }
            if (ParameterDiff(originalMode.FilterLow, editedMode.FilterLow)) { this.FilterLow = editedMode.FilterLow; }
            if (ParameterDiff(originalMode.FilterHigh, editedMode.FilterHigh)) { this.FilterHigh = editedMode.FilterHigh; }
            if (ParameterDiff(originalMode.ProcessFStart, editedMode.ProcessFStart)) { this.ProcessFStart = editedMode.ProcessFStart; }
            if (ParameterDiff(originalMode.ProcessFStop, editedMode.ProcessFStop)) { this.ProcessFStop = editedMode.ProcessFStop; }
            if (ParameterDiff(originalMode.Npts, editedMode.Npts)) { this.Npts = editedMode.Npts; }
            if (ParameterDiff(originalMode.SaveFilteredWave, editedMode.SaveFilteredWave)) { this.SaveFilteredWave = editedMode.SaveFilteredWave; }
            if (ParameterDiff(originalMode.FrequencyVDL, editedMode.FrequencyVDL)) { this.FrequencyVDL = editedMode.FrequencyVDL; }
            // This is the only reference-type value compared. An edit made from a null start is
            // applied too.
            if (ParameterDiff(originalMode.FrequencyVDLMethod, editedMode.FrequencyVDLMethod)) { this.FrequencyVDLMethod = editedMode.FrequencyVDLMethod; }
            if (ParameterDiff(originalMode.FrequencySemblanceVDL, editedMode.FrequencySemblanceVDL)) { this.FrequencySemblanceVDL = editedMode.FrequencySemblanceVDL; }
            if (ParameterDiff(originalMode.MinSlow, editedMode.MinSlow)) { this.MinSlow = editedMode.MinSlow; }
            if (ParameterDiff(originalMode.MaxSlow, editedMode.MaxSlow)) { this.MaxSlow = editedMode.MaxSlow; }
            if (ParameterDiff(originalMode.SlowStep, editedMode.SlowStep)) { this.SlowStep = editedMode.SlowStep; }
            if (ParameterDiff(originalMode.Early, editedMode.Early)) { this.Early = editedMode.Early; }
            if (ParameterDiff(originalMode.Late, editedMode.Late)) { this.Late = editedMode.Late; }
            if (ParameterDiff(originalMode.TimeStep, editedMode.TimeStep)) { this.TimeStep = editedMode.TimeStep; }
            if (ParameterDiff(originalMode.Window, editedMode.Window)) { this.Window = editedMode.Window; }
            if (ParameterDiff(originalMode.SlowMaxTMax, editedMode.SlowMaxTMax)) { this.SlowMaxTMax = editedMode.SlowMaxTMax; }
            if (ParameterDiff(originalMode.SlowMaxTMin, editedMode.SlowMaxTMin)) { this.SlowMaxTMin = editedMode.SlowMaxTMin; }
            if (ParameterDiff(originalMode.SlowMinTMax, editedMode.SlowMinTMax)) { this.SlowMinTMax = editedMode.SlowMinTMax; }
            if (ParameterDiff(originalMode.SlowMinTMin, editedMode.SlowMinTMin)) { this.SlowMinTMin = editedMode.SlowMinTMin; }
            
            // Unlike UpdateModeParameters, there is no ModeName check here, so VDL, peak, receiver
            // mode and stacking edits are applied to every mode.
            if (ParameterDiff(originalMode.VDLMode, editedMode.VDLMode)) { this.VDLMode = editedMode.VDLMode; }
            if (ParameterDiff(originalMode.PeakAttributes, editedMode.PeakAttributes)) { this.PeakAttributes = editedMode.PeakAttributes; }
            if (ParameterDiff(originalMode.FindPeaks, editedMode.FindPeaks)) { this.FindPeaks = editedMode.FindPeaks; }
            
            if (ParameterDiff(originalMode.SemblanceCutoff, editedMode.SemblanceCutoff)) { this.SemblanceCutoff = editedMode.SemblanceCutoff; }

            if (ParameterDiff(originalMode.WaveformStacking, editedMode.WaveformStacking)) { this.WaveformStacking = editedMode.WaveformStacking; }
            if (ParameterDiff(originalMode.DCcancellation, editedMode.DCcancellation)) { this.DCcancellation = editedMode.DCcancellation; }
            if (ParameterDiff(originalMode.SondeCancellation, editedMode.SondeCancellation)) { this.SondeCancellation = editedMode.SondeCancellation; }
            // ModeName, GainCurve, MaxReceivers and Receivers are never compared or copied, so
            // they keep this instance's values.
            if (ParameterDiff(originalMode.TheReceiverMode, editedMode.TheReceiverMode)) { this.TheReceiverMode = editedMode.TheReceiverMode; }
            if (ParameterDiff(originalMode.VerticalResolution, editedMode.VerticalResolution)) { this.VerticalResolution = editedMode.VerticalResolution; }
            if (ParameterDiff(originalMode.NumberOfDepthsToStack, editedMode.NumberOfDepthsToStack)) { this.NumberOfDepthsToStack = editedMode.NumberOfDepthsToStack; }
        }
    }
}
