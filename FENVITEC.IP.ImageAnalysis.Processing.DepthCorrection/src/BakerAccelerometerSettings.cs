/*
 * Carries the parameters that BakerAccelerometerHelper forwards to the native accelerometer
 * routine, with defaults set in the constructor. NumberLevels also sizes the helper's output
 * arrays as NumberLevels + 1, so its default of 0 yields one-element arrays.
 */
using FENVITEC.IP.ImageAnalysis.Data;

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public class BakerAccelerometerSettings
    {
        public int NumberLevels { get; set; }
        public double Spacing { get; set; }
        public float NullValue { get; set; }
        public double TopDepth { get; set; }
        public double GravityToDepthScaleFactor { get; set; }
        public double LowPassFilterCutoffFrequency { get; set; }
        public double HighPassFilterCutoffFrequency { get; set; }
        public bool NoQACurve { get; set; }
        public float tscale { get; set; }
        public int LoggingDirection { get; set; }
        public int FilterTypeZAxisAccelerometer { get; set; }
        public int FilterTypeAccelerationGravity { get; set; }
        public int ToolType { get; set; }

        public BakerAccelerometerSettings()
        {
            GravityToDepthScaleFactor = 9.80665;
            LoggingDirection = 1; //-1= 'UP';  1= 'DOWN'
            NullValue = (float)(-999);// 0 or -999, -999
            // NullValue is assigned first, so both cutoffs start at -999; with ToolType 1 the
            // helper treats that as below 2 and keeps its built-in cutoff.
            LowPassFilterCutoffFrequency = NullValue;// passed as 'use default'
            HighPassFilterCutoffFrequency = NullValue;
            tscale = 1;
            ToolType = 0; //0= Unknown, 1= TSS, KSF, RAT, MAXIS, APS, KSF1
            LoggingDirection = 1;

            FilterTypeZAxisAccelerometer = 0; //0= Field design, 1= RAT
            FilterTypeAccelerationGravity = 0; //0= Field design, 1= RAT
        }
    }
}
