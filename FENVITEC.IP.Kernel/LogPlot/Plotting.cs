using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Events;
using FENVITEC.IP.Kernel.LogPlot;
using FENVITEC.IP.Services;

// The log plot as the program's Delphi unit Plotting names it for the modules that reach past
// IPlot and ITrack: its plot (TPlot), track (TTrack) and the track's waveforms (TWaveForm). The
// factory's plots and tracks are of these classes. This build has no log-plot window, so nothing
// here draws: a track keeps its VDLs and waveforms as the settings of ITrack.
namespace Plotting
{
    /// <summary>A log plot: which of its tracks stays in view while the others scroll.</summary>
    public class TPlot : Plot
    {
        internal TPlot(IWell well, ICurve depthCurve, bool horizontal, int indexNumber)
            : base(well, depthCurve, horizontal, indexNumber)
        {
        }

        /// <summary>The TrkInst of the track that does not scroll (the overview track); 0 for none.</summary>
        public int NonScrlTrk
        {
            get
            {
                var track = Tracks.OfType<TTrack>().FirstOrDefault(t => t.IsOverviewTrack);
                return track == null ? 0 : track.TrkInst;
            }
            set
            {
                foreach (var track in Tracks.OfType<TTrack>())
                    track.IsOverviewTrack = track.TrkInst == value;
            }
        }
    }

    /// <summary>The curves of a track as Delphi numbers them, from 1 to Count: Cnum holds their numbers, CName their names.</summary>
    public class TTrackList<T>
    {
        private readonly IList<T> items;

        internal TTrackList(IList<T> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public T this[int index]
        {
            get { return items[index - 1]; }
        }
    }

    /// <summary>A waveform on a track: its curve and its horizontal scale.</summary>
    public class TWaveForm
    {
        internal TWaveForm(WaveformSettings settings)
        {
            Settings = settings;
        }

        internal WaveformSettings Settings { get; private set; }

        public float WVFLeftSc
        {
            get { return Settings.LeftScale; }
            set { Settings.LeftScale = value; }
        }

        public float WVFRightSc
        {
            get { return Settings.RightScale; }
            set { Settings.RightScale = value; }
        }

        /// <summary>The number of the waveform's curve, first.</summary>
        public int[] WVFCn
        {
            get { return new[] { Settings.Curve.ID }; }
        }
    }

    /// <summary>The shading of a VDL by facies: the facies it colours, none by default.</summary>
    public class TfacShad
    {
        public TfacShad()
        {
            Facies = new List<ShadingFacies>();
        }

        public List<ShadingFacies> Facies { get; private set; }
    }

    /// <summary>A track of a log plot, with the VDLs and waveforms that the Delphi plot adds by curve name.</summary>
    public class TTrack : Track
    {
        internal TTrack(Plot plot, TrackFormat format)
            : base(plot, format)
        {
            PlotOrder = new int[16];
        }

        private IWell Well
        {
            get { return ((Plot)ParentPlot).Well; }
        }

        /// <summary>The track's number in its plot, from 1.</summary>
        public int TrkInst
        {
            get { return ParentPlot.Tracks.ToList().IndexOf(this) + 1; }
        }

        /// <summary>The order in which the track draws the kinds of thing it shows; 0 where none is set.</summary>
        public int[] PlotOrder { get; private set; }

        public TTrackList<int> Cnum
        {
            get { return new TTrackList<int>(Curves.Select(c => c.ID).ToList()); }
        }

        public TTrackList<string> CName
        {
            get { return new TTrackList<string>(Curves.Select(c => c.FullName).ToList()); }
        }

        /// <summary>The numbers of the curves of the track's VDLs.</summary>
        public int[] VDLCn
        {
            get { return VDLs.Select(v => v.Curve.ID).ToArray(); }
        }

        private IEnumerable<VDLSettings> VDLs
        {
            get { return ItemSettings.OfType<VDLSettings>(); }
        }

        /// <summary>The horizontal scale of the track's VDLs (time or sample), as the first VDL has it.</summary>
        public float VDLLeftSc
        {
            get { var vdl = GetVDLSettings(); return vdl == null ? 0 : vdl.LeftScale; }
            set { foreach (var vdl in VDLs) vdl.LeftScale = value; }
        }

        public float VDLRightSc
        {
            get { var vdl = GetVDLSettings(); return vdl == null ? 0 : vdl.RightScale; }
            set { foreach (var vdl in VDLs) vdl.RightScale = value; }
        }

        public List<TWaveForm> WVFList
        {
            get { return ItemSettings.OfType<WaveformSettings>().Select(w => new TWaveForm(w)).ToList(); }
        }

        private ICurve CurveNamed(string curveName)
        {
            var curve = Well.FindCurve(curveName, true);
            if (curve == null)
                throw new ArgumentException("The well has no curve " + curveName + ".", "curveName");
            return curve;
        }

        /// <summary>
        /// Adds the array curve of that name as a VDL: its values shaded through the palette (or
        /// the facies) from dataRangeLow to dataRangeHigh, across the horizontal scale from
        /// leftScale to rightScale, which its samples startSample to stopSample span. The last four
        /// flags set how the Delphi plot drew it, which this build keeps no use for.
        /// </summary>
        public void AddVDL(string curveName, bool logarithmicXScale, bool logarithmicShadingScale, bool usePalette, bool clipOutsideRange,
            float dataRangeLow, float dataRangeHigh, int spectrumLowColorIndex, int spectrumHighColorIndex, TfacShad facies,
            float leftScale, float rightScale, int startSample, int stopSample, string paletteName, bool visible, WaveformScalesType scaleType,
            bool smoothImage, bool unused1, bool unused2, bool unused3, bool unused4)
        {
            var settings = new VDLSettings(CurveNamed(curveName))
            {
                LogarithmicXScale = logarithmicXScale, LogarithmicShadingScale = logarithmicShadingScale,
                ShadingType = facies != null && facies.Facies.Count > 0 ? VDLShadingType.Facies : usePalette ? VDLShadingType.Palette : VDLShadingType.Spectrum,
                OutsideRangeHandling = clipOutsideRange ? VDLOutsideRangeHandling.Clip : VDLOutsideRangeHandling.Transparent,
                DataRangeLowValue = dataRangeLow, DataRangeHighValue = dataRangeHigh,
                SpectrumLowColorIndex = spectrumLowColorIndex, SpectrumHighColorIndex = spectrumHighColorIndex,
                LeftScale = leftScale, RightScale = rightScale, PaletteName = paletteName, Visible = visible, ScaleType = scaleType, SmoothImage = smoothImage
            };
            if (facies != null)
                settings.FaciesDefinitions.AddRange(facies.Facies);
            AddVDL(settings);
        }

        /// <summary>
        /// Adds the array curve of that name as waveforms heightInches high, amplitudes from
        /// minimumScale to maximumScale, one every distance; colours are Win32 colours.
        /// </summary>
        public void AddWVF(string curveName, float heightInches, float minimumScale, float maximumScale, float shadingCutoff, float distance,
            int lineColor, int shadingColor, int lineWidth, bool averageData, float leftScale, float rightScale, int startSample, int stopSample,
            bool visible, bool renderAsHistograms, int histogramBinCount, bool histogramNormalize, bool histogramRenderEmptyBins, bool histogramLogarithmicScale,
            int alphaTransparency, WaveformScalesType scaleType, bool yAxisLogScale, bool shadeAboveCutoff, string lineStyle)
        {
            AddWaveform(new WaveformSettings(CurveNamed(curveName))
            {
                HeightInches = heightInches, MinimumScaleValue = minimumScale, MaximumScaleValue = maximumScale,
                ShadingCutoffValue = shadeAboveCutoff ? shadingCutoff : (float?)null, DistanceBetweenWaveformsInWellUnits = distance,
                LineColor = ColorTranslator.FromWin32(lineColor), ShadingColor = ColorTranslator.FromWin32(shadingColor), LineWidth = lineWidth,
                AverageData = averageData, LeftScale = leftScale, RightScale = rightScale, StartSampleNumber = startSample, StopSampleNumber = stopSample,
                Visible = visible, RenderAsHistograms = renderAsHistograms, HistogramBinCount = histogramBinCount, HistogramNormalize = histogramNormalize,
                HistogramRenderEmptyBins = histogramRenderEmptyBins, HistogramLogarithmicScale = histogramLogarithmicScale,
                AlphaTransparency = alphaTransparency, ScaleType = scaleType, YAxisLogScale = yAxisLogScale, LineStyle = lineStyle
            });
        }

        /// <summary>The data curve takes the curve's own scale (LScale, RScale) again.</summary>
        public void UpdateScales(ICurve curve)
        {
            foreach (var dataCurve in DataCurves.Where(d => d.Curve == curve))
            {
                dataCurve.Scale.LeftScale = (float)curve.LScale;
                dataCurve.Scale.RightScale = (float)curve.RScale;
            }
        }

        /// <summary>Draws the track again: its plot is refreshed.</summary>
        public void DrawTrack(bool printing, bool resize)
        {
            ParentPlot.RefreshPlot();
        }
    }
}

namespace Plotting.Units
{
    /// <summary>The unit's global routines.</summary>
    public static class Plotting
    {
        /// <summary>Every window redraws from its data (after the zone set of that name changed); windows names which ("All").</summary>
        public static void UpDateAllWindows(string zoneSetName, string windows)
        {
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<UpdateAllWindowsEvent>().Publish(new UpdateAllWindowsEventArgs());
        }
    }
}
