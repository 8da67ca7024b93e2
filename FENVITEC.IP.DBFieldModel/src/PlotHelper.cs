using System;
using System.Collections.Generic;
using FENVITEC.FieldModel.Diagram;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.LogPlot;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace FENVITEC.IP.DBFieldModel
{
    /// <summary>
    /// Plot helper class
    /// </summary>
    internal class PlotHelper
    {
        private readonly ICompletionItem _completionItem;
        private readonly IWell _ipWell;

        private PlotSectionType _plotSectionType;
        private WellDiagramPlotDataType _availablePlotDataTypes;

        private IDictionary<WellDiagramPlotDataType, WellDiagramPlotDataExtent> _plotDataExtents;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlotHelper" /> class.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="ipWell">The ip well.</param>
        public PlotHelper(ICompletionItem item, IWell ipWell)
        {
            _completionItem = item;
            _ipWell = ipWell;
            _plotDataExtents = new Dictionary<WellDiagramPlotDataType, WellDiagramPlotDataExtent>();

            // Runs in the constructor, so extents and available types are fixed when the helper is
            // created.
            GetPlotDataInfo();
        }

        /// <summary>
        /// Gets the available plot data types.
        /// </summary>
        /// <value>
        /// The available plot data types.
        /// </value>
        public WellDiagramPlotDataType AvailablePlotDataTypes
        {
            get{ return _availablePlotDataTypes;}
        }

        /// <summary>
        /// Gets the plot data extents.
        /// </summary>
        /// <value>
        /// The plot data extents.
        /// </value>
        public IDictionary<WellDiagramPlotDataType, WellDiagramPlotDataExtent> PlotDataExtents
        {
            get
            {
                return _plotDataExtents;
            }
        }

        /// <summary>
        /// Gets or sets the type of the current plot data.
        /// </summary>
        /// <value>
        /// The type of the current plot data.
        /// </value>
        public WellDiagramPlotDataType CurrentPlotDataType
        {
            get
            {
                // Only the casing thickness and metal loss sections carry plot data; any section not listed
                // throws.
                switch (PlotSectionType)
                {
                    case PlotSectionType.Other:
                        return WellDiagramPlotDataType.None;

                    case PlotSectionType.CasingThickness:
                        return WellDiagramPlotDataType.Thickness;

                    case PlotSectionType.CasingThicknessPercentageLoss:
                        return WellDiagramPlotDataType.MetalPercentageLoss;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            set
            {
                // Defaults to Image, which reads back as None. BackgroundImage wins when both
                // flags are set.
                _plotSectionType = PlotSectionType.Other;
                if ((value & WellDiagramPlotDataType.Thickness) == WellDiagramPlotDataType.Thickness)
                {
                    _plotSectionType = PlotSectionType.CasingThickness;
                }

                else if ((value & WellDiagramPlotDataType.MetalPercentageLoss) == WellDiagramPlotDataType.MetalPercentageLoss)
                {
                    _plotSectionType = PlotSectionType.CasingThicknessPercentageLoss;
                }
            }
        }

        /// <summary>
        /// Gets or sets the X array index.
        /// To support 3d Array index values
        /// </summary>
        public int XArrayIndex{ get; set; }

         /// <summary>
         /// Gets the type of the plot section.
         /// </summary>
         public PlotSectionType PlotSectionType
         {
             get { return _plotSectionType; }
         }

        /// <summary>
         /// Converts the WellDiagramPlotSectionType value to PlotSectionType
        /// </summary>
        /// <param name="wellDiagramPlotDataType">Type of the well diagram plot data.</param>
        /// <returns></returns>
        public static PlotSectionType ConvertWellDiagramPlotSectionTypeToPlotSectionType(WellDiagramPlotDataType wellDiagramPlotDataType)
        {
            switch (wellDiagramPlotDataType)
            {
                case WellDiagramPlotDataType.Thickness:
                    return PlotSectionType.CasingThickness;
                case WellDiagramPlotDataType.MetalPercentageLoss:
                    return PlotSectionType.CasingThicknessPercentageLoss;
                default:
                    return PlotSectionType.Other;
            }
        }

         #region Private Mehtods

         /// <summary>
        /// Gets the plot data info.
        /// </summary>
        private void GetPlotDataInfo()
        {
            // With no completion item both stay empty: no available types and no extents.
            _availablePlotDataTypes = WellDiagramPlotDataType.None;

            if(_completionItem == null)
            {
                return;
            }
            var curveForCarioSection = false;
            var curveForVernierSection = false;

            foreach (var element in _completionItem.PlotElements)
            {
                if (element.ElementType == PlotElementType.Curve)
                {
                    // Records whether any curve element sits in each section, across all elements.
                    curveForCarioSection |= element.Section.SectionType == PlotSectionType.CasingThickness;
                    curveForVernierSection |= element.Section.SectionType == PlotSectionType.CasingThicknessPercentageLoss;
                }
            }

            // Both extents are always added, OneDimensional by default, so lookups succeed even
            // for unavailable types.
            _plotDataExtents.Add(WellDiagramPlotDataType.Thickness, WellDiagramPlotDataExtent.OneDimensional);
            if (curveForCarioSection)
            {
                _availablePlotDataTypes |= WellDiagramPlotDataType.Thickness;

                string curveName;
                int xArrayLength;
                int yArrayLength;
                CurveDataHelper.GetPlotCurveInfo(_ipWell, _completionItem, PlotSectionType.CasingThickness, out curveName, out xArrayLength, out yArrayLength);
                // A single-row curve with several X columns is drawn as a two-dimensional image.
                if (xArrayLength > 1 && yArrayLength == 1)
                {
                    _plotDataExtents[WellDiagramPlotDataType.Thickness] = WellDiagramPlotDataExtent.TwoDimensional;
                }
            }

            _plotDataExtents.Add(WellDiagramPlotDataType.MetalPercentageLoss, WellDiagramPlotDataExtent.OneDimensional);
            if (curveForVernierSection)
            {
                _availablePlotDataTypes |= WellDiagramPlotDataType.MetalPercentageLoss;

                string curveName;
                int xArrayLength;
                int yArrayLength;
                CurveDataHelper.GetPlotCurveInfo(_ipWell, _completionItem, PlotSectionType.CasingThicknessPercentageLoss, out curveName, out xArrayLength, out yArrayLength);
                if (xArrayLength > 1 && yArrayLength == 1)
                {
                    _plotDataExtents[WellDiagramPlotDataType.MetalPercentageLoss] = WellDiagramPlotDataExtent.TwoDimensional;
                }
            }
        }
        #endregion
    }
}
