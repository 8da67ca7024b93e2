/*
 * Defines two small enums for the renderers: a three-stage lifecycle state and a direction for
 * walking through rows.
 */
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Utils;
using FENVITEC.IP.ImageAnalysis.Enhancements.Filtering;
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.ImageAnalysis.Rendering.DataPoints;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public enum RendererState
    {
        Initialising,

        Working,

        Complete
    }
    public enum RenderDirection
    {
        /// <summary>
        /// Values are signed steps, usable directly as a row increment.
        /// </summary>
        Forwards = 1,

        /// <summary>
        /// Adding this value to a row index moves back one row, e.g. row 10 becomes row 9.
        /// </summary>
        Backwards = -1
    }

}
