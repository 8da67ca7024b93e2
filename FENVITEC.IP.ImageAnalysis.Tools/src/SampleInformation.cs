/*
 * One image sample: its angle, radius and depth offset, each both as adjusted and as first
 * recorded, plus a raw value and a colour in bytes. SampleSet is a back link set by
 * DepthInformation.Fixup.
 */
using System;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class SampleInformation : IDisposable
    {
		//external
        public double Angle;
        public double OriginalAngle;
 
        public double Radius;
        public double OriginalRadius;
        public double DepthOffset;
        public double PixelsPerInch;
        public double RawValue = ToolBase.NA;
        public byte[] Value;

		//internal
        public SampleSetInformation SampleSet;
        
        public bool IsColourNull
        {
            get
            {
                return Value == null;
            }
        }

        /// <summary>
        /// Value must hold at least four bytes. A sample is visible when the fourth byte is
        /// non-zero, and a null Value counts as not visible.
        /// </summary>
        public bool IsColourVisible
        {
            get
            {
                return (Value != null && Value[3] != 0);
            }
        }

        public void Dispose()
        {
            this.SampleSet = null;
        }
    }
}
