/*
 * Shared options for drawing an image over a depth window. They bundle palette and tool settings,
 * the well and reference curve, and the progress and completion callbacks. CheckDiscriminators
 * decides, depth by depth, whether drawing should happen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.API;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public abstract class DrawingSettings : IDisposable
    {
        /// <summary>
        /// Each instance gets a fresh ID, and so does every derived settings object.
        /// </summary>
        public Guid ID = Guid.NewGuid();
        public Rectangle ImageSize = new Rectangle();
        public bool UseCenterOffsets = true;
        public double BottomDepth = 250;
        public double TopDepth = 0;
        public double BottomDrawDepth = 250;
        public double TopDrawDepth = 0;
        public double BottomHistogramDepth = 250;
        public double TopHistogramDepth = 0;
        public IWell Well;
        public ICurve ReferenceCurve;

        public bool UseNewRenderLogic = false;
        public bool for3DDisplay = false;
        public bool CreateBitmap = true;
        public bool ReturnIntermediateProgress = true;
        public bool HardcopyOutput = false;
        public PaletteSettings PaletteSettings = new PaletteSettings();
        public bool PopulateDynamicMap = true;
        public ToolSettings ToolSettings = new ToolSettings();
        public IDynamicMapPopulator DynamicMapPopulator;

        public ProgressChangedEventHandler ProgressEvent;
        public RunWorkerCompletedEventHandler CompleteEvent;

        protected DrawingSettings()
        {
        }

        /// <summary>
        /// Only the event handler references are released; every other field is left as it is.
        /// </summary>
        public void Dispose()
        {
            this.ProgressEvent = null;
            this.CompleteEvent = null;
        }

        /// <summary>
        /// Returns true when there are no tool settings or no discriminators; otherwise every set
        /// must pass. The &amp;&amp; short-circuits, so after the first set returns false the
        /// remaining sets are not called.
        /// </summary>
        public bool CheckDiscriminators(double currentDepth)
        {
            if (this.ToolSettings == null || this.ToolSettings.Discriminators == null)
                return true;

            bool shouldDraw = true;

            foreach (IDiscriminatorSet set in this.ToolSettings.Discriminators)
                shouldDraw = shouldDraw && set.CheckDiscriminators(this.Well, currentDepth, -1, -1, null, true);

            return shouldDraw;
        }
    }




    public class ToolDrawingSettings : DrawingSettings
    {
    }
}
