/*
 * Gathers what defines a rose plot curve display: rose, bin segmentation and area styles, the
 * well, and the zone set by name and by object. It also holds a curve discriminator, the displayed
 * zones, line and fill colors, the bin count, hard-copy and polar drawing settings, chart mode and
 * interaction settings. Settings are read from a file or a string for a given plot and written to
 * a file.
 */
namespace FENVITEC.IP.Charting.RosePlotCurve.Settings
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Drawing;
    using AppConstants;
    using AppConstants.Logplot;
    using AppConstants.Plots;
    using FENVITEC.IP.API;
    using FENVITEC.IP.API.DAL;
    using FENVITEC.IP.Services;
    using FENVITEC.IP.Services.Interfaces;
    using FENVITEC.IP.Utils;
    using FENVITEC.IP.Utils.TypeConvert;
    using FENVITEC.IP.Charting.Utilities;
    using FENVITEC.IP.Charting.PolarPlot;
    using FENVITEC.IP.Charting.RosePlotCurve.Controls;
    using FENVITEC.IP.FieldModel;
    using FENVITEC.IP.API.UI;

    public interface IRosePlotCurveSettings
    {
        RosePlot.Style                       RoseStyle        { get; set; }
        RosePlot.BinSegmentationStyle        RoseSegmentationStyle    { get; set; }
        AreaStyle                            AreaDrawStyle    { get; set; }

        IWell                                Well             { get; set; }

        IRosePlotCurveInteractionSettings     InteractionSettings { get; set; }

        //The name of the ZoneSet
        string                               ZoneSetName      { get; set; }

        /// <summary>
        /// The zone set the user has selected. This relates back to the
        /// ZoneSetName.
        /// </summary>
        IZoneSet                             ZoneSet          { get; set; }

        /// <summary>
        /// The discriminator is also exposed as XML text through CurveDiscriminatorAsXML.
        /// </summary>
        IDiscriminatorSet CurveDiscriminator { get; set; }

        string                               CurveDiscriminatorAsXML { get; set; }

        /// <summary>
        /// Has no setter; callers get the list itself to read or change its entries.
        /// </summary>
        List<int>                            DisplayedZones   { get; }

        /// <summary>
        /// Line and fill colors are each exposed both as a Color and as an ARGB integer.
        /// </summary>
        Color                                LineColor        { get; set; }

        Color                                FillColor        { get; set; }

        int                                  LineColorARGB    { get; set; }

        int                                  FillColorARGB    { get; set; }

        int                                  NumberOfBins    { get; set; }

        HardCopySettings                     HardCopySettings { get; set; }

        bool                                 DisplayZonesPanel { get; set; }

        /// <summary>
        /// The title is read-only here.
        /// </summary>
        string                               PlotTitle { get; }

        ChartMode                            ChartMode { get; set; }

        
        PolarPlotDrawingSettings             PolarPlotDrawingSettings { get; set; }

        bool Dirty { get; set; }

        /// <summary>
        /// Both deserializers take the target RosePlotCurvePlot and return a settings object;
        /// SerializeToFile is the write side.
        /// </summary>
        IRosePlotCurveSettings DeserializeFromFile(string fileName, RosePlotCurvePlot roseplot);
        IRosePlotCurveSettings DeserializeFromString(string xml, RosePlotCurvePlot rosePlot);

        void  SerializeToFile(string fileName);
        
    }

}
