/*
 * Keeps a log plot's tracks in order, saves them to and loads them from a plot-format XML file,
 * and draws them into a bitmap. Tracks enter the list only through AddBlankTrack, which the depth
 * and zone overloads and LoadPlotFormat build on. Loading clears the tracks and rebuilds them,
 * looking up each saved curve name in the plot's well. Exports size a bitmap either from inches or
 * from a depth span and a scale; Draw lays the visible tracks out by width, and DrawCurve plots
 * each data curve's samples inside the depth window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;

namespace FENVITEC.IP.Kernel.LogPlot
{
    /// <summary>
    /// A log plot of a well against a depth curve: its tracks, left to right. Its plot format is
    /// an XML file of its tracks with their data curves (by name, with scale and line) and zone
    /// sets (by name); the other things a track shows are not kept in it.
    /// </summary>
    public class Plot : IPlot
    {
        private readonly IWell well;
        private readonly ICurve depthCurve;
        /// <summary>
        /// The tracks in left-to-right order. TTrack.TrkInst numbers a track by its position here,
        /// from 1, so removing or inserting tracks renumbers the ones after it.
        /// </summary>
        private readonly List<Track> tracks = new List<Track>();
        private LogPlotDisplaySettings displaySettings = new LogPlotDisplaySettings();

        internal Plot(IWell well, ICurve depthCurve, bool horizontal, int indexNumber)
        {
            this.well = well;
            this.depthCurve = depthCurve;
            Horizontal = horizontal;
            IndexNumber = indexNumber;
            // The identity that LogPlotManager uses to find this plot again among the factory's
            // plots.
            UniqueID = Guid.NewGuid();
            PlotName = well.Name;
            HeadTitle = well.Name;
            SelectedTracks = new List<ITrack>();
            CustomButtons = new List<ILogPlotCustomButton>();
        }

        /// <summary>
        /// Lets LogPlotManager and TTrack reach the well, to read its depth range and look up
        /// curves by name.
        /// </summary>
        internal IWell Well
        {
            get { return well; }
        }

        public Guid UniqueID { get; private set; }

        public int IndexNumber { get; private set; }

        public string PlotName { get; set; }

        public string HeadTitle { get; set; }

        public bool Horizontal { get; private set; }

        /// <summary>True while the plot's well stays loaded.</summary>
        public bool IsValid
        {
            get { return well.IsLoaded; }
        }

        public ImageAnalysisPlotType ImageAnalysisPlotType
        {
            get { return ImageAnalysisPlotType.ImageTool; }
        }

        public IEnumerable<ITrack> Tracks
        {
            // Returns a copy, so callers can enumerate it while tracks are added or cleared.
            get { return tracks.ToArray(); }
        }

        public ICollection<ITrack> SelectedTracks { get; set; }

        public IList<ILogPlotCustomButton> CustomButtons { get; private set; }

        public bool EnableAreaSelection { get; set; }

        public bool EnableTrackSelection { get; set; }

        /// <summary>The depth of the sample of the depth curve's set at that depth of the depth curve.</summary>
        public double ConvertToMeasuredDepth(double depth)
        {
            // If the plot's depth curve is its set's own depth curve, the depth passes through
            // unchanged. Otherwise the depth is turned into a sample index on the plot's depth
            // curve, and the set's depth curve is read at that index.
            var measured = depthCurve.CurveSet.DepthCurve;
            return measured == depthCurve ? depth : measured.Value(depthCurve.GetIndex(depth));
        }

        public LogPlotDisplaySettings GetDisplaySettings()
        {
            return displaySettings;
        }

        public void UpdateDisplaySettings(LogPlotDisplaySettings displaySettings)
        {
            this.displaySettings = displaySettings;
        }

        public ITrack AddBlankTrack()
        {
            return AddBlankTrack(new TrackFormat());
        }

        public ITrack AddBlankTrack(TrackFormat format)
        {
            // Every track is created as a Plotting.TTrack, which LoadPlotFormat relies on when it
            // casts to Track. A null format becomes a default one.
            var track = new Plotting.TTrack(this, format ?? new TrackFormat());
            tracks.Add(track);
            return track;
        }

        public ITrack AddDepthTrack(TrackFormat format, CurveScale depthCurveScale, CurveDisplay depthCurveDisplay, ICurve depthCurve)
        {
            var track = AddBlankTrack(format);
            // Each null argument falls back to a default: the plot's own depth curve, a new scale
            // and a new display.
            track.AddDataCurve(depthCurve ?? this.depthCurve, depthCurveScale ?? new CurveScale(), depthCurveDisplay ?? new CurveDisplay());
            return track;
        }

        public ITrack AddZoneTrack(TrackFormat format, IZoneSet zoneSet)
        {
            var track = AddBlankTrack(format);
            track.AddZones(zoneSet);
            return track;
        }

        public ITrack AddZoneTrack(TrackFormat format, ZoneSet zoneSetType)
        {
            var track = AddBlankTrack(format);
            track.AddZones(zoneSetType);
            return track;
        }

        public ITrack AddZoneTrack(TrackFormat format, string zoneSetType)
        {
            var track = AddBlankTrack(format);
            track.AddZones(zoneSetType);
            return track;
        }

        public void DeleteAllTracks()
        {
            tracks.Clear();
            // Selected tracks are cleared as well, so that no selection refers to a track that is
            // no longer in the list.
            SelectedTracks.Clear();
        }

        /// <summary>The plot has no window to draw in: false once its well is closed.</summary>
        public bool RefreshPlot()
        {
            return IsValid;
        }

        private static string Text(double value)
        {
            // The "R" format with the invariant culture gives a value that Number parses back the
            // same way on any machine's locale.
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static float Number(XElement element, string name, float otherwise)
        {
            var attribute = element.Attribute(name);
            // A missing attribute yields the default. A present but malformed value makes
            // float.Parse throw a FormatException, which stops the load partway.
            return attribute == null ? otherwise : float.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        public void SavePlotFormat(string fileName)
        {
            // Writes one Track element per track, in order. Curves are stored by FullName and zone
            // sets by DisplayName, which is how LoadPlotFormat looks them up again. The colour is
            // stored as an ARGB integer. An existing file is overwritten.
            new XElement("LogPlot", new XAttribute("Name", PlotName ?? ""), new XAttribute("HeadTitle", HeadTitle ?? ""),
                tracks.Select(t => new XElement("Track",
                    new XAttribute("Title", t.TrackTitle ?? ""), new XAttribute("Width", Text(t.Format.TrackWidth)),
                    new XAttribute("Grid", t.Format.Grid), new XAttribute("Visible", t.IsVisible), new XAttribute("Overview", t.IsOverviewTrack),
                    t.DataCurves.Select(d => new XElement("DataCurve", new XAttribute("Name", d.Curve.FullName),
                        new XAttribute("Left", Text(d.Scale.LeftScale)), new XAttribute("Right", Text(d.Scale.RightScale)),
                        new XAttribute("Logarithmic", d.Scale.LogCurve), new XAttribute("Color", d.Display.CurveColor.ToArgb()),
                        new XAttribute("Thickness", d.Display.Thickness))),
                    t.ZoneSets.Select(z => new XElement("Zones", new XAttribute("ZoneSet", z.DisplayName))))))
                .Save(fileName);
        }

        public void LoadPlotFormat(string fileName)
        {
            LoadPlotFormat(fileName, null, null);
        }

        public void LoadPlotFormat(string fileName, Dictionary<string, string> curveTagReplacements, List<ZoneSetTagReplacement> zoneSetTagReplacements)
        {
            LoadPlotFormat(fileName, curveTagReplacements, zoneSetTagReplacements, false);
        }

        public void LoadPlotFormat(string fileName, Dictionary<string, string> curveTagReplacements, List<ZoneSetTagReplacement> zoneSetTagReplacements, bool hideTracksWithOnlyUnusedCurves)
        {
            LoadPlotFormat(fileName, curveTagReplacements, zoneSetTagReplacements, hideTracksWithOnlyUnusedCurves, null, null, null, null);
        }

        /// <summary>The file keeps no image tools, so imageToolResolver is not asked; zoneSetType names the zone set of zone tracks when zoneSetName is not given.</summary>
        public void LoadPlotFormat(string fileName, Dictionary<string, string> curveTagReplacements, List<ZoneSetTagReplacement> zoneSetTagReplacements, bool hideTracksWithOnlyUnusedCurves,
            CustomCurveNameResolverDelegate customCurveNameResolver, CustomImageToolResolverDelegate imageToolResolver, string zoneSetType, string zoneSetName)
        {
            // The file is read before DeleteAllTracks, so a file that cannot be loaded or parsed
            // as XML leaves the current tracks in place.
            var root = XDocument.Load(fileName).Root;
            DeleteAllTracks();
            PlotName = (string)root.Attribute("Name");
            HeadTitle = (string)root.Attribute("HeadTitle");
            foreach (var element in root.Elements("Track"))
            {
                // Defaults for attributes that are missing: a title of "", a width of 1.5 and no
                // grid.
                var format = new TrackFormat { TrackName = (string)element.Attribute("Title") ?? "", TrackWidth = Number(element, "Width", 1.5f), Grid = (bool?)element.Attribute("Grid") ?? false };
                var track = (Track)AddBlankTrack(format);
                track.IsVisible = (bool?)element.Attribute("Visible") ?? true;
                track.IsOverviewTrack = (bool?)element.Attribute("Overview") ?? false;
                var curveElements = element.Elements("DataCurve").ToList();
                foreach (var curveElement in curveElements)
                {
                    // A curve that cannot be found in the well, even after tag replacement and the
                    // resolver, is skipped without error.
                    var curve = FindCurve((string)curveElement.Attribute("Name"), curveTagReplacements, customCurveNameResolver);
                    if (curve == null)
                        continue;
                    // When Left or Right is missing, the scale runs from 0 to 1.
                    var scale = new CurveScale(Number(curveElement, "Left", 0), Number(curveElement, "Right", 1), BackUpType.None, (bool?)curveElement.Attribute("Logarithmic") ?? false, false);
                    var display = new CurveDisplay { CurveColor = Color.FromArgb((int?)curveElement.Attribute("Color") ?? Color.Black.ToArgb()), Thickness = (int?)curveElement.Attribute("Thickness") ?? 1 };
                    track.AddDataCurve(curve, scale, display);
                }
                // A track is hidden only if the file listed curves for it and none of them were
                // found. A track that listed no curves stays as the file set it.
                if (hideTracksWithOnlyUnusedCurves && curveElements.Count > 0 && !track.DataCurves.Any())
                    track.IsVisible = false;
                foreach (var zoneElement in element.Elements("Zones"))
                {
                    string name = (string)zoneElement.Attribute("ZoneSet");
                    var replacement = zoneSetTagReplacements == null ? null : zoneSetTagReplacements.FirstOrDefault(r => string.Equals(r.Tag, name, StringComparison.OrdinalIgnoreCase));
                    // Precedence for the zone set name: zoneSetName overrides every saved name,
                    // then zoneSetType, then a replacement whose Tag matches the saved name
                    // ignoring case, and otherwise the saved name. For example, a saved "TOPS"
                    // with a replacement tagged "tops" loads that replacement's ZoneSetName.
                    track.AddZones(zoneSetName ?? zoneSetType ?? (replacement != null ? replacement.ZoneSetName : name));
                }
            }
        }

        private ICurve FindCurve(string name, Dictionary<string, string> curveTagReplacements, CustomCurveNameResolverDelegate resolver)
        {
            string replacement;
            // The dictionary's own comparer decides whether a name matches. The replaced name is
            // the one passed to both the well and the resolver.
            if (curveTagReplacements != null && curveTagReplacements.TryGetValue(name, out replacement))
                name = replacement;
            var curve = well.FindCurve(name, true);
            // The resolver is called only when the direct lookup fails. Its answer is then looked
            // up in the well once more, and a null answer means no curve.
            string resolved = curve == null && resolver != null ? resolver(name) : null;
            return curve ?? (resolved == null ? null : well.FindCurve(resolved, true));
        }

        /// <summary>The image format that the file's extension names; PNG for others.</summary>
        private static ImageFormat FormatOf(string fileName)
        {
            // The comparison ignores case, so "plot.JPEG" gives Jpeg. A name with no extension
            // gives "" and falls through to PNG.
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".bmp": return ImageFormat.Bmp;
                case ".jpg":
                case ".jpeg": return ImageFormat.Jpeg;
                case ".gif": return ImageFormat.Gif;
                case ".tif":
                case ".tiff": return ImageFormat.Tiff;
                case ".emf": return ImageFormat.Emf;
                default: return ImageFormat.Png;
            }
        }

        private double TopDepth
        {
            // Min and Max make the window right for depth curves stored in either direction.
            get { return Math.Min(depthCurve.TopDepth, depthCurve.BottomDepth); }
        }

        private double BottomDepth
        {
            get { return Math.Max(depthCurve.TopDepth, depthCurve.BottomDepth); }
        }

        public void ExportAsImage(string fileName, double desiredWidthInInches, double desiredHeightInInches)
        {
            // File.Create truncates any existing file. The stream is closed once the bitmap has
            // been written.
            using (var stream = File.Create(fileName))
                ExportAsImage(stream, FormatOf(fileName), desiredWidthInInches, desiredHeightInInches);
        }

        public void ExportAsImage(Stream stream, ImageFormat imageFormat, double desiredWidthInInches, double desiredHeightInInches)
        {
            // Each pixel size is the inches times BitmapDimensions.DotsPerInch, rounded, and the
            // depth window is the whole depth curve.
            using (var picture = Draw(TopDepth, BottomDepth, (int)Math.Round(desiredWidthInInches * BitmapDimensions.DotsPerInch), (int)Math.Round(desiredHeightInInches * BitmapDimensions.DotsPerInch)))
                picture.Save(stream, imageFormat);
        }

        public void ExportAsImage(string fileName, double topDepth, double botDepth, double scale, int imageResolution)
        {
            // The width is the sum of the visible tracks' widths in inches. The height is the
            // depth span divided by scale, in depth units per inch. For example, tracks of 1.5 and
            // 2.0 give 3.5 in, which is 350 px at a resolution of 100; depths 1200 to 1000 at a
            // scale of 50 give 4 in, or 400 px. The depths may come in either order.
            double widthInches = tracks.Where(t => t.IsVisible).Sum(t => t.Format.TrackWidth);
            double heightInches = Math.Abs(botDepth - topDepth) / scale;
            using (var picture = Draw(Math.Min(topDepth, botDepth), Math.Max(topDepth, botDepth), (int)Math.Round(widthInches * imageResolution), (int)Math.Round(heightInches * imageResolution)))
                picture.Save(fileName, FormatOf(fileName));
        }

        /// <summary>
        /// The visible tracks side by side, their widths in proportion, each framed and titled,
        /// with its data curves drawn on their scales from topDepth (the top edge) to bottomDepth.
        /// </summary>
        private Bitmap Draw(double topDepth, double bottomDepth, int width, int height)
        {
            // The bitmap is at least 1 by 1 because Bitmap rejects a zero size. The caller owns
            // the bitmap and disposes it.
            var picture = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            using (var graphics = Graphics.FromImage(picture))
            using (var font = new Font(FontFamily.GenericSansSerif, 8))
            {
                graphics.Clear(Color.White);
                var visible = tracks.Where(t => t.IsVisible).ToList();
                double total = visible.Sum(t => t.Format.TrackWidth);
                float left = 0;
                foreach (var track in visible)
                {
                    // Each track's width is its share of the total. For example, widths 1.5 and
                    // 0.5 on a 400 px picture give 300 px and 100 px. A non-positive total gives
                    // every track zero width.
                    float trackWidth = total <= 0 ? 0 : (float)(track.Format.TrackWidth / total * picture.Width);
                    // Subtracting 1 keeps the right and bottom edges of the frame inside the
                    // bitmap.
                    graphics.DrawRectangle(Pens.Black, left, 0, trackWidth - 1, picture.Height - 1);
                    graphics.DrawString(track.TrackTitle ?? "", font, Brushes.Black, left + 2, 2);
                    foreach (var dataCurve in track.DataCurves)
                        DrawCurve(graphics, dataCurve, left, trackWidth, picture.Height, topDepth, bottomDepth);
                    left += trackWidth;
                }
            }
            return picture;
        }

        private static void DrawCurve(Graphics graphics, Track.DataCurve dataCurve, float left, float width, int height, double topDepth, double bottomDepth)
        {
            var curve = dataCurve.Curve;
            var depths = curve.CurveSet.DepthCurve;
            var points = new List<PointF>();
            // The pen is at least one pixel wide and uses the curve's dash style.
            using (var pen = new Pen(dataCurve.Display.CurveColor, Math.Max(1, dataCurve.Display.Thickness)) { DashStyle = dataCurve.Display.Style })
            {
                for (int i = 0; i < depths.NumberOfValues; i++)
                {
                    double depth = depths.Value(i);
                    // The curve is read at each sample of its set's depth curve, with the
                    // display's XIndex (at least 1) choosing the column.
                    double value = curve.Value(i, Math.Max(1, dataCurve.Display.XIndex), 1, curve.CurveSet.ID);
                    bool inside = depth >= topDepth && depth <= bottomDepth && value != ChartingExtensions.NullValue;
                    if (inside)
                        points.Add(new PointF(left + (float)(Track.ScaleFraction(dataCurve.Scale, value) * width),
                            bottomDepth > topDepth ? (float)((depth - topDepth) / (bottomDepth - topDepth) * height) : 0));
                    // The polyline is broken at every sample that lies outside the window or holds
                    // the null value, and it is finished at the last sample. Runs of a single
                    // point are dropped because DrawLines needs at least two points. For example,
                    // a null value at sample 5 splits the curve into two lines.
                    if ((!inside || i == depths.NumberOfValues - 1) && points.Count > 0)
                    {
                        if (points.Count > 1)
                            graphics.DrawLines(pen, points.ToArray());
                        points.Clear();
                    }
                }
            }
        }
    }
}
