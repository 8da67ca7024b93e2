/*
 * Pairs a mini-plot editor with its drawing settings; both properties are XML-ignored, so
 * serialization keeps neither of them.
 */
using System.Xml.Serialization;
using FENVITEC.IP.API.UI.LogPlot;

namespace FENVITEC.IP.Charting.MiniPlots
{
    public class MiniPlotSettings : IMiniPlotSettings
    {
        /// <summary>
        /// Leaves both properties null; XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public MiniPlotSettings()
        { }

        public MiniPlotSettings(IMiniPlotEditor miniPlotEditor)
        {
            MiniPlotEditor = miniPlotEditor;
        }
        public MiniPlotSettings(IMiniPlotEditor miniPlotEditor, IMiniPlotDrawingSettings drawingSettings)
            : this(miniPlotEditor)
        {
            DrawingSettings = drawingSettings;
        }

        /// <summary>
        /// The setter is private, so the editor can only be set through a constructor.
        /// </summary>
        [XmlIgnore]
        public IMiniPlotEditor MiniPlotEditor { get; private set; }
        [XmlIgnore]
        public IMiniPlotDrawingSettings DrawingSettings { get; set; }
    }
}
