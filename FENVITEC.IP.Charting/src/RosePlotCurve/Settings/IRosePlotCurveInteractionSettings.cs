/*
 * Describes the interactive state of a rose plot curve view. It holds the curve, the depth window
 * (top, bottom and a read-only middle) and its interval in several forms, and scroll syncing with
 * a host plot. It also holds highlighting, limits on data levels, the operation mode with its
 * change callback, and a plot id. A Dirty flag is exposed, and settings are written to XML and
 * read back through ParseInteractionSettingsFromXML.
 */
namespace FENVITEC.IP.Charting.RosePlotCurve.Settings
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using FENVITEC.IP.API;
    using FENVITEC.IP.Services;
    using FENVITEC.IP.Services.Interfaces;
    using FENVITEC.IP.Utils;
    using FENVITEC.IP.Charting.RosePlotCurve.Controls;

    /// <summary>
    /// Holds intereaction datat for the rosePlot.
    /// </summary>
    public interface IRosePlotCurveInteractionSettings
    {
        double BottomDepth { get; set; }
        ICurve Curve { get; set; }
        string CurveName { get; set; }
        FENVITEC.IP.Measurements.Scalar DepthInterval { get; set; }

        double DepthIntervalInches { get; set; }

        /// <summary>
        /// DepthIntervalUnit and DepthIntervalValue can only be set; DepthInterval and
        /// DepthIntervalInches are the readable forms.
        /// </summary>
        FENVITEC.IP.Units.Unit DepthIntervalUnit { set; }

        double DepthIntervalValue { set;  }

        bool Dirty { get; set; }

        bool FreeScrollSyncWithPlot { get; }

        bool ShouldRespondToScrollEvent { get; }

        FENVITEC.IP.Services.Interfaces.HighlightablePlot.IHighlightColorProvider HighlightColorProvider { get; set; }
        
        bool HighlightIntervalOnPlot { get; set; }

        /// <summary>
        /// The minimum and maximum level counts are read-only, while the number of levels displayed
        /// can be set.
        /// </summary>
        int MaxNumberDataLevels { get; }
        int MaxNumberDataLevelsDisplayed { get; set; }
        double MiddleDepth { get; }
        int MinNumberDataLevels { get; }

        RosePlotCurveInteractionSettings.OperationMode Mode { get; set; }
        RosePlotCurveInteractionSettings.OperationModeChange OperationModeChanged { get; set; }

        Guid PlotUniqueID { get; set; }

        bool SyncScrollingWithPlot
        { get; set; }

        double TopDepth { get; set; }

        FENVITEC.IP.Units.Unit GetDepthUnitForWell(IWell well);
       
        string GetAsXml();

        void ParseInteractionSettingsFromXML(string xml);

    }
}
