/*
 * Builds the borehole profile display settings for an image tool from its orientation, palette,
 * radius curves and display curve. Initialise picks the azimuth curve, collects radius curves with
 * their largest maximum to set the radius scale, then chooses the display curve and plot range.
 * The tool-taking constructor, Initialise(ITool) and the ImageTool setter all rerun this,
 * overwriting earlier values.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;
using System.Xml.Serialization;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.ImageAnalysis;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class ImageToolProfileSettings
    {
        private Tool _tool;
        
        private BoreholeProfileSettings profileSettings;

        /// <summary>
        /// Leaves the tool null, so Initialise() must not run until a tool is set; Clone relies on
        /// this constructor.
        /// </summary>
        public ImageToolProfileSettings()
        {
            profileSettings = new BoreholeProfileSettings();
        }

        public ImageToolProfileSettings(ITool tool)
        {
            // A tool that is not a Tool becomes null, and the Initialise call that follows needs a
            // tool.
            _tool = tool as Tool;
            profileSettings = new BoreholeProfileSettings();
            Initialise();
        }


        public void Initialise(ITool tool)
        {
            _tool = tool as Tool;
            Initialise();  
        }

        public void Initialise()
        {
            profileSettings.RadialSlices = 100;

            // High-side tools use the relative bearing curve for azimuth; all others use pad 1
            // azimuth.
            if (_tool.Orientation == Tool.ToolOrientation.HighSide)
            {
               profileSettings.AzimuthCurve = new BoreholeProfileCurveSettings( _tool.RelativeBearing.Curve);

            }
            else
            {
                profileSettings.AzimuthCurve = new BoreholeProfileCurveSettings(_tool.Pad1Azimuth.Curve);
            }

            profileSettings.ShadingPaletteName = _tool.DefaultPaletteFileName;
            profileSettings.ReversePalette = _tool.ReversePalette; 
            
            var curveSettings = new List<BoreholeProfileCurveSettings>();
            var curveMax = 0.0;

            // A profile caliper curve replaces all per-arm or rotational radius curves.
            if ((_tool.ProfileCaliperCurve.Curve != null))
            {
                curveSettings.Add(new BoreholeProfileCurveSettings(_tool.ProfileCaliperCurve.Curve));
                curveMax = _tool.ProfileCaliperCurve.Curve.Statistics.Maximum;
            }
            else
            {
                if (_tool is PadBasedTool)
                {
                    var pTool = _tool as PadBasedTool;
                    // Each arm adds its caliper curve, or its radius curve when it has no caliper,
                    // and curveMax tracks the largest maximum among them.
                    foreach (Arm arm in pTool.Arms)
                    {
                        if (arm.Caliper.Curve != null)
                        {
                            curveSettings.Add(new BoreholeProfileCurveSettings(arm.Caliper.Curve));
                            if (arm.Caliper.Curve.Statistics.Maximum > curveMax)
                            {
                                curveMax = arm.Caliper.Curve.Statistics.Maximum;
                            }
                        }
                        else if (arm.Radius.Curve != null)
                        {
                            curveSettings.Add(new BoreholeProfileCurveSettings(arm.Radius.Curve));
                            if (arm.Radius.Curve.Statistics.Maximum > curveMax)
                            {
                                curveMax = arm.Radius.Curve.Statistics.Maximum;
                            }
                        }
                    }
                }
                else
                {
                    // Tools not pad-based take this branch as RotationalTool; they add a curve
                    // only when the hole size method is CaliperOrRadius, preferring caliper to
                    // radius.
                    var pTool = _tool as RotationalTool;
                    if (pTool.HoleSizeMethod == RotationalTool.HoleSizeMethods.CaliperOrRadius)
                    {
                        if (pTool.Caliper.Curve != null)
                        {
                            curveSettings.Add(new BoreholeProfileCurveSettings(pTool.Caliper.Curve));
                            curveMax = pTool.Caliper.Curve.Statistics.Maximum;
                        }
                        else if (pTool.Radius.Curve != null)
                        {
                            curveSettings.Add(new BoreholeProfileCurveSettings(pTool.Radius.Curve));
                            curveMax = pTool.Radius.Curve.Statistics.Maximum;
                        }
                    }
                }
            }
            profileSettings.RadiusCurves = curveSettings;
            // One unit of headroom above the largest curve maximum: a maximum of 8.5 gives a scale
            // of 0 to 9.5, and no radius curve gives 0 to 1.
            profileSettings.RadiusMaximumScale = curveMax + 1.0;
            profileSettings.RadiusMinimumScale = 0.0;

            
            if ((_tool.ProfileDisplayCurve.Curve != null))
            {
                profileSettings.ImageToolCurve = new BoreholeProfileCurveSettings(_tool.ProfileDisplayCurve.Curve);
                profileSettings.PlotMinimumScale = _tool.ProfileDisplayCurve.Curve.Statistics.Minimum;
                profileSettings.PlotMaximumScale = _tool.ProfileDisplayCurve.Curve.Statistics.Maximum;
                profileSettings.UsePlotScales = true;
            }
            else
            {
                profileSettings.ImageToolCurve = null;
                profileSettings.UsePlotScales = false;
                var pTool = _tool as RotationalTool;
                if (pTool != null && pTool.Source.Curve != null)
                {
                    // Only an array source curve is used for display, scaled from the tool's 1st
                    // to 99th percentile; otherwise no display curve is set and plot scales are
                    // off.
                    if (pTool.Source.Curve.XDimension > 1)
                    {
                        profileSettings.ImageToolCurve = new BoreholeProfileCurveSettings(pTool.Source.Curve);
                        profileSettings.PlotMinimumScale = _tool.Get1Percentile;
                        profileSettings.PlotMaximumScale = _tool.Get99Percentile;
                        profileSettings.UsePlotScales = true;
                    }
                }
            }
            
            profileSettings.DrawOutlines = false;
        }

        public Tool ImageTool
        {
            get { return _tool; }
            set
            {
                // Setting the tool rebuilds the settings immediately, overwriting any earlier
                // changes to them.
                _tool = value;
                Initialise();
            }
        }

        public BoreholeProfileSettings ProfileSettings
        {
            get { return profileSettings; } 
            set { profileSettings = value; }
        }

        /// <summary>
        /// The clone shares the same tool object but gets its own copy of the settings, and it does
        /// not rerun Initialise.
        /// </summary>
        public ImageToolProfileSettings Clone()
        {
            ImageToolProfileSettings clone = new ImageToolProfileSettings();
            clone._tool = this._tool;
            clone.profileSettings = this.profileSettings.Clone();
            return clone;
        }



    }
}
