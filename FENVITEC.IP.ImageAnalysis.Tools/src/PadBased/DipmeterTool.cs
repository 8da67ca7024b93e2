/*
 * A pad-based tool whose default render style is wide button. When it is drawn in that style, the
 * wide-button width from the render settings, converted to inches, replaces the button width
 * before the base visible-width calculation runs.
 */
using System;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.Events;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services;
using FENVITEC.IP.Project;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    [Serializable()]
    public class DipmeterTool : PadBasedTool
    {
        public DipmeterTool()
        {
            this.RenderStyle = RenderStyles.WideButton;
        }

        #region Properties
        public override string ToolType
        {
            get { return "Dipmeter Tool"; }
        }
        #endregion

        internal override double CalculateVisibleWidthBasedOnRadius(RenderSettings renderSettings, double widthInInches, double radiusInInches)
        {
            if (renderSettings.RenderStyle == RenderStyles.WideButton)
            {
                double buttonWidth = renderSettings.WideButtonWidth.GetValue(Units.UnitCatalogue.GetUnit(Units.UnitCatalogue.UnitTypes.LengthInInches));

                // A zero or negative setting keeps the caller's width. For example, a 0.4 in
                // setting replaces a 0.2 in button width, while 0 leaves 0.2 in.
                if (buttonWidth > 0)
                {
                    widthInInches = buttonWidth;
                }
            }

            return base.CalculateVisibleWidthBasedOnRadius(renderSettings, widthInInches, radiusInInches);
        }
    }
}
