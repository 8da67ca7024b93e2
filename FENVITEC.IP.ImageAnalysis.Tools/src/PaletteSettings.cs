/*
 * Colour-mapping options for image rendering: a 256-entry palette, normalization and histogram
 * choices, clipping limits and a transparent colour. The transparent colour is exposed twice, as a
 * Color for code and as an ARGB int for XML. Both setters keep the two forms in step.
 */
using System;
using System.Drawing;
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using System.Xml.Serialization;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class PaletteSettings
    {
        private int transparentColorARGB;
        private Color transparentColor = Color.Transparent;
        /// <summary>
        /// Excluded from XML, so a deserialized instance starts with all 256 entries at zero.
        /// </summary>
        [XmlIgnore]
        public int[] Palette = new int[256];
        public ColorMappingTypes Normalization = ColorMappingTypes.Rainbow;
        public bool ReverseColors = false;
        public FastHistogramMethods histogramMethod = FastHistogramMethods.ReceiverOperatingCharacteristic;
        public HistogramPopulationMethods histogramPopulationType;
        public HistogramScaleMethods histogramScale;
        public double histogramScaleAddition = 1.0;
        public bool SelectedRange = false;
        public double DepthRange = 0.0;
        public bool Clip = true;
        public float ClipMin = Single.MinValue;
        public float ClipMax = Single.MaxValue;

        public int TransparentColorARGB
        {
            get { return this.transparentColorARGB; }
            // Routes through TransparentColor, so the stored int always gets alpha 255.
            set
            {
                this.TransparentColor = Color.FromArgb(value);
            }
        }  
        
        [XmlIgnore]
        public Color TransparentColor
        {
            get { return this.transparentColor; }
            set 
            {
                this.transparentColor = value;
                // Full alpha is forced on the int form only. Setting red with alpha 0 keeps alpha
                // 0 in transparentColor but stores 0xFFFF0000 here.
                this.transparentColorARGB = Color.FromArgb(255, this.transparentColor).ToArgb();
            }
        }

        /// <summary>
        /// Value clips values to ClipMin and ClipMax before mapping them; Percentile and Linear
        /// are the renderers' names for the other modes.
        /// </summary>
        public enum NormalizationMode { Static, Dynamic, Value, Percentile, Linear }
    }
}
