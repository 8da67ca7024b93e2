using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.API.UI.LogPlot
{
    /// <summary>
    /// The size of a mini-plot picture: its width in pixels and its height in inches, each also
    /// given in the other unit at 96 dots per inch.
    /// </summary>
    public class BitmapDimensions
    {
        public const double DotsPerInch = 96;

        public BitmapDimensions(int widthPixels, double heightInches)
        {
            WidthPixels = widthPixels;
            HeightInches = heightInches;
        }

        public int WidthPixels { get; private set; }

        public double HeightInches { get; private set; }

        public int HeightPixels
        {
            get { return (int)System.Math.Round(HeightInches * DotsPerInch); }
        }

        public double WidthInches
        {
            get { return WidthPixels / DotsPerInch; }
        }
    }

    /// <summary>
    /// A plot drawn small in a log-plot track: a picture of a depth range, with the header texts
    /// and the settings (as one line of XML) that the track keeps.
    /// </summary>
    public interface IMiniPlot
    {
        Bitmap GetBitmapForRange(BitmapDimensions bitmapDimensions, double topDepth, double bottomDepth);

        void LoadSettingsFromSingleLineString(string settings);

        void LoadSettingsFromFile(string fileName);

        string SettingsAsSingleLineString { get; }

        string LogPlotHeaderDescription { get; }

        string LogPlotHeaderSubDescription { get; }
    }

    /// <summary>The editor of a mini plot: its window, its quick set-up page and the plot it edits.</summary>
    public interface IMiniPlotEditor
    {
        IMiniPlot MiniPlot { get; }

        Control GetControl();

        Control GetQuickSetupControl(IWell well);
    }

    /// <summary>What a track keeps of a mini plot.</summary>
    public interface IMiniPlotSettings
    {
        IMiniPlotEditor MiniPlotEditor { get; }
    }

    /// <summary>A track of a log plot.</summary>
    public partial interface ITrack
    {
        /// <summary>The plot the track is on.</summary>
        IPlot ParentPlot { get; }

        /// <summary>The value on the curve's scale at that horizontal pixel of the track.</summary>
        double PixelValueToScale(int pixelValue, FENVITEC.IP.API.ICurve curve);
    }
}

namespace FENVITEC.IP.API
{
    /// <summary>A condition on a curve: its value must lie between Minimum and Maximum.</summary>
    public interface IDiscriminator
    {
        string CurveName { get; set; }

        double Minimum { get; set; }

        double Maximum { get; set; }
    }

    /// <summary>
    /// Conditions on curve values that pick the depths a plot uses: a depth passes when every
    /// condition holds there.
    /// </summary>
    public interface IDiscriminatorSet : System.Collections.Generic.IEnumerable<IDiscriminator>
    {
        int Count { get; }

        /// <summary>A set of copies of the conditions.</summary>
        object Clone();

        IDiscriminator Add(string curveName, double minimum, double maximum);

        void Clear();

        /// <summary>True when the well's curves meet every condition at the depth.</summary>
        bool CheckDiscriminators(IWell well, double depth);

        /// <summary>
        /// True when the conditions hold at the depth, the curves read in the reference curve set
        /// (and at arrayIndex of array curves, from 1); nullsPass decides whether a missing reading
        /// passes.
        /// </summary>
        bool CheckDiscriminators(IWell well, double depth, int count, int arrayIndex, ICurveSet referenceCurveSet, bool nullsPass);

        string GetAsXml();
    }
}
