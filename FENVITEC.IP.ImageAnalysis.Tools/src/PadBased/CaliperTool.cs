using System;
using System.Linq;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.Events;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services;
using FENVITEC.IP.Project;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Utils;
using FENVITEC.IP.ImageAnalysis.Enhancements.Filtering;
using Newtonsoft.Json;

using FENVITEC.IP.ImageAnalysis.Tools.PadBased;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// The CaliperTool inherits from the
    /// <see cref="DipmeterTool"/> and works in the same way but has its
    /// preferred Render Style set to
    /// Extended Interpolation.
    /// </summary>
    [Serializable()]
    public class CaliperTool : DipmeterTool
    {
        /// <summary>
        /// Sets the preferred render style after the DipmeterTool constructor has set WideButton,
        /// so this value wins.
        /// </summary>
        public CaliperTool()
        {
            this.RenderStyle = RenderStyles.ExtendedInterpolation;
        }

        #region Properties
        /// <summary>
        /// This string is the only thing that tells the two tool types apart at runtime, since all
        /// other behaviour is inherited.
        /// </summary>
        public override string ToolType
        {
            get { return "Caliper Tool"; }
        }
        #endregion
    }
}
