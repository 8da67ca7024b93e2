/*
 * Describes a line segment between two histogram plot points with a colour and a width, all set
 * once by the constructor and exposed read-only; the labelled subclass adds a label string and a
 * callout length.
 */
namespace FENVITEC.IP.Charting.HistogramPlot {
    using System.Drawing;
    
    public class HistogramPlotLine {
        HistogramPlotPoint from;
        HistogramPlotPoint to;
        Color color;
        int lineWidth;

        /// <summary>
        /// Stores its arguments as given with no checks, so null points or a zero or negative width
        /// pass through to whatever draws the line.
        /// </summary>
        public HistogramPlotLine(HistogramPlotPoint from, HistogramPlotPoint to, Color color, int lineWidth) {
            this.from = from;
            this.to = to;
            this.color = color;
            this.lineWidth = lineWidth;
        }
        
        
        public HistogramPlotPoint To {
            get { return to; }
        }
        public HistogramPlotPoint From {
            get { return from; }
        }
        
        public Color Color {
            get { return color; }
        }

        public int LineWidth {
            get { return lineWidth; }
        }
    }

    public class HistogramPlotLabelledLine : HistogramPlotLine {
        string label;
        int calloutLinePixelLength;
        /// <summary>
        /// The label and callout length are stored unchecked, like the values passed on to the base
        /// constructor.
        /// </summary>
        public HistogramPlotLabelledLine(string label, 
                                         int calloutLinePixelLength, 
                                         HistogramPlotPoint from, 
                                         HistogramPlotPoint to, 
                                         Color color, 
                                         int lineWidth)
            : base(from, to, color, lineWidth) {
            this.label = label;
            this.calloutLinePixelLength = calloutLinePixelLength;
        }

        public string Label { get { return label; } }

        public int CalloutLinePixelLength { get { return calloutLinePixelLength; } }
    }
}
