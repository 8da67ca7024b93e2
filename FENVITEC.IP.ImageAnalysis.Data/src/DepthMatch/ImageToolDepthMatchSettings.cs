/*
 * Holds the settings for matching a reference tool against a correlation tool in a well: the plot,
 * its identifier and whether the cumulative track is flipped. Every property is a plain get/set
 * over its field with no checks. The constructor sets only the well, so the plot and both tools
 * stay null until assigned. The delegate passes a whole settings object to a callback.
 */
using System;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Utils;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;

namespace FENVITEC.IP.ImageAnalysis.Data.DepthMatch
{
    public delegate void ImageToolDepthMatchPlotDelegate(ImageToolDepthMatchSettings settings);

    public class ImageToolDepthMatchSettings
    {
       #region fields

        /// <summary>
        /// Each instance gets a new Guid, so two settings objects differ unless a caller copies one
        /// over through the setter.
        /// </summary>
        private Guid plotUniqueID = Guid.NewGuid();
        private IPlot plot = null;
        private ITool referenceTool = null;
        private ITool correlationTool = null;
        private IWell well=null;
        private bool flipCumlativeTrack=false;

        #endregion

        #region properties

        public Guid PlotUniqueID
        {
            get { return this.plotUniqueID; }
            set { this.plotUniqueID = value; }
        }

        public IPlot Plot
        {
            get { return this.plot; }
            set { this.plot = value; }
        }

        public ITool ReferenceTool
        {
            get { return this.referenceTool; }
            set { this.referenceTool = value; }
        }

        public ITool CorrelationTool
        {
            get { return this.correlationTool; }
            set { this.correlationTool = value; }
        }

        public IWell Well
        {
            get { return this.well; }
            set { this.well = value; }
        }

        public bool FlipCumlativeTrack
        {
            get { return this.flipCumlativeTrack; }
            set { this.flipCumlativeTrack = value; }
        }


        #endregion

        #region constructors

        /// <summary>
        /// Stores the well exactly as given, including null.
        /// </summary>
        public ImageToolDepthMatchSettings(IWell well)
        {
            this.well = well;
        }

        #endregion
    }
}
