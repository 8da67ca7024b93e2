/*
 * Runs a native accelerometer depth-correction routine over managed float arrays and returns its
 * results as managed arrays. Each public overload first creates ten output arrays of NumberLevels
 * + 1 entries, all filled with -999. It then pins the five inputs and the ten outputs so their
 * addresses stay fixed, and passes the raw pointers to CallTheDll. CallTheDll derives the angular
 * low-pass cutoff from the settings and forwards everything to the imported
 * CalculateAccelerometerValues, which writes its results straight into the pinned outputs. The
 * pins are released in a finally block, after which the arrays are ordinary managed data again.
 */
using System;
using System.Runtime.InteropServices;
using FENVITEC.IP.ImageAnalysis.Data;

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    /// <summary>
    /// Main Class responsable for Accelerometer processing using FORTRAN functions
    /// This is helper class for call to AccelerometerWrapper.dll
    /// </summary>
    public class BakerAccelerometerHelper
    {
         /// <summary>
         /// The native routine receives raw pointers, so every array behind them must stay pinned
         /// for the whole call. The bool return uses default marshalling, a four-byte value where
         /// nonzero means true. The ten output pointers are filled in place by native code, so
         /// those buffers are the only way results come back besides the bool.
         /// </summary>
         [DllImport("AccelerometerWrapper.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
         //Only used internally
        private static extern bool CalculateAccelerometerValues(
            double spacing,  //the intervals between depth levels in meters
            double topDepth, //(meters)
            int numLevels, //number of array levels
            double GravityToDepthScaleFactor, //normally 9.80665
            double LowPassFilterCutoffFrequency, //Hz, 5
            double HighPassFilterCutoffFrequency, //Hz, 0
            double wclp, //angular cutoff frequency in rad/sec
            float NullValue,
            float tscale,
            int LoggingDirection,
            int FilterTypeZAxisAccelerometer, //0= normal filtering, 1= "RAT"
            int FilterTypeAccelerationGravity, //0=normal filtering, 1= "RAT"
            int toolType, //0= unknown, 1= TSS/KSF/RAT lower density, 2= TSS for higher densities
            IntPtr zAcc,
            IntPtr etime,
            IntPtr dev,
            IntPtr qa, //set to zero if nonexistant
            IntPtr depth, //only needed if a QA array is not present
            IntPtr DbDepthc,
            IntPtr DbDepthf,
            IntPtr Depthc,
            IntPtr Depthf,
            IntPtr Etimc,
            IntPtr QVC,
            IntPtr QVF,
            IntPtr QDDC,
            IntPtr QDDF,
            IntPtr Accel);

        /// <summary>
        /// Returns every output of the native routine. Each out array is created here, so callers
        /// need not preallocate, and any entry the native code does not write keeps -999. The input
        /// arrays are passed as they are, so making their lengths fit NumberLevels is up to the
        /// caller. On a false result the arrays are still returned, holding whatever they contain
        /// at that point.
        /// </summary>
        public static bool CallBakerAccelerometerDll(BakerAccelerometerSettings settings, float[] zAcc, float[] etime, 
            float[] dev, float[] qa, float[] depth,
            out double[] DbDepthc, out double[] DbDepthf, out float[] Depthc, out float[] Depthf, 
            out float[] Etimc, out float[] QVC, out float[] QVF, out float[] QDDC, out float[] QDDF, out float[] Accel)
        {
            bool retValue = false;

            // Example: NumberLevels = 100 gives 101 slots per output array, while CallTheDll
            // passes 100 to the native code as the level count.
            int numberOfLevels = settings.NumberLevels+1;

            DbDepthc = new double[numberOfLevels];
            DbDepthf = new double[numberOfLevels];
            Depthc = new float[numberOfLevels];
            Depthf = new float[numberOfLevels];
            Etimc = new float[numberOfLevels];
            QVC = new float[numberOfLevels];
            QVF = new float[numberOfLevels];
            QDDC = new float[numberOfLevels];
            QDDF = new float[numberOfLevels];
            Accel = new float[numberOfLevels];

            //Set all values to the same first.
            for (int z = 0; z < numberOfLevels; z++)
            {
                // Every slot starts at -999, the same as the default NullValue in the settings, so
                // untouched levels read as that value rather than 0.
                DbDepthc[z] = -999;
                DbDepthf[z] = -999;
                Depthc[z] = -999;
                Depthf[z] = -999;
                Etimc[z] = -999;
                QVC[z] = -999;
                QVF[z] = -999;
                QDDC[z] = -999;
                QDDF[z] = -999;
                Accel[z] = -999;
            }

            // Pinning stops the garbage collector from moving each array while native code holds
            // its address; AddrOfPinnedObject is only meaningful while the handle is allocated.
            GCHandle zAccHandler = GCHandle.Alloc(zAcc, GCHandleType.Pinned);
            GCHandle etimeHandler = GCHandle.Alloc(etime, GCHandleType.Pinned);
            GCHandle devHandler = GCHandle.Alloc(dev, GCHandleType.Pinned);
            GCHandle qaHandler = GCHandle.Alloc(qa, GCHandleType.Pinned);
            GCHandle depthHandler = GCHandle.Alloc(depth, GCHandleType.Pinned);


            // Outputs are pinned as well, because the native routine writes its results through
            // these addresses rather than returning them.
            GCHandle DbDepthcHandler = GCHandle.Alloc(DbDepthc, GCHandleType.Pinned);
            GCHandle DbDepthfHandler = GCHandle.Alloc(DbDepthf, GCHandleType.Pinned);
            GCHandle DepthcHandler = GCHandle.Alloc(Depthc, GCHandleType.Pinned);
            GCHandle DepthfHandler = GCHandle.Alloc(Depthf, GCHandleType.Pinned);
            GCHandle EtimcHandler = GCHandle.Alloc(Etimc, GCHandleType.Pinned);
            GCHandle QVCHandler = GCHandle.Alloc(QVC, GCHandleType.Pinned);
            GCHandle QVFHandler = GCHandle.Alloc(QVF, GCHandleType.Pinned);
            GCHandle QDDCHandler = GCHandle.Alloc(QDDC, GCHandleType.Pinned);
            GCHandle QDDFHandler = GCHandle.Alloc(QDDF, GCHandleType.Pinned);
            GCHandle AccelHandler = GCHandle.Alloc(Accel, GCHandleType.Pinned);
            try
            {
                // When NoQACurve is set, IntPtr.Zero is passed instead of the QA address; per the
                // parameter notes on the import, depth is the array used when QA is absent.
                retValue = CallTheDll(settings, zAccHandler.AddrOfPinnedObject(), etimeHandler.AddrOfPinnedObject(), 
                    devHandler.AddrOfPinnedObject(), settings.NoQACurve ? IntPtr.Zero : qaHandler.AddrOfPinnedObject(), depthHandler.AddrOfPinnedObject(), 
                    DbDepthcHandler.AddrOfPinnedObject(), DbDepthfHandler.AddrOfPinnedObject(), DepthcHandler.AddrOfPinnedObject(), DepthfHandler.AddrOfPinnedObject(),
                    EtimcHandler.AddrOfPinnedObject(), QVCHandler.AddrOfPinnedObject(), QVFHandler.AddrOfPinnedObject(), QDDCHandler.AddrOfPinnedObject(),
                    QDDFHandler.AddrOfPinnedObject(), AccelHandler.AddrOfPinnedObject());
            }
            finally
            {
                // Runs even if the native call throws, so no array stays pinned afterwards. Each
                // handle is freed exactly once, and after this point the arrays may be moved by
                // the collector again.
                zAccHandler.Free();
                etimeHandler.Free();
                devHandler.Free();
                qaHandler.Free();
                depthHandler.Free();
                DbDepthcHandler.Free();
                DbDepthfHandler.Free();
                DepthcHandler.Free();
                DepthfHandler.Free();
                EtimcHandler.Free();
                QVCHandler.Free();
                QVFHandler.Free();
                QDDCHandler.Free();
                QDDFHandler.Free();
                AccelHandler.Free();
            }

            return retValue;
        }

        /// <summary>
        /// Overloaded call that returns only the DbDepthf output
        /// </summary>
        public static bool CallBakerAccelerometerDll(BakerAccelerometerSettings settings, float[] zAcc, float[] etime,
            float[] dev, float[] qa, float[] depth,
            out double[] DbDepthf)
        {
            // Same steps as the full overload, but only DbDepthf is handed back. The other nine
            // outputs are locals that the native routine still needs as valid buffers, and they
            // become garbage once the method returns.
            bool retValue = false;

            int numberOfLevels = settings.NumberLevels + 1;

            double[] DbDepthc = new double[numberOfLevels];
            DbDepthf = new double[numberOfLevels];
            float[] Depthc = new float[numberOfLevels];
            float[] Depthf = new float[numberOfLevels];
            float[] Etimc = new float[numberOfLevels];
            float[] QVC = new float[numberOfLevels];
            float[] QVF = new float[numberOfLevels];
            float[] QDDC = new float[numberOfLevels];
            float[] QDDF = new float[numberOfLevels];
            float[] Accel = new float[numberOfLevels];

            //Set all values to the same first.
            for (int z = 0; z < numberOfLevels; z++)
            {
                DbDepthc[z] = -999;
                DbDepthf[z] = -999;
                Depthc[z] = -999;
                Depthf[z] = -999;
                Etimc[z] = -999;
                QVC[z] = -999;
                QVF[z] = -999;
                QDDC[z] = -999;
                QDDF[z] = -999;
                Accel[z] = -999;
            }

            GCHandle zAccHandler = GCHandle.Alloc(zAcc, GCHandleType.Pinned);
            GCHandle etimeHandler = GCHandle.Alloc(etime, GCHandleType.Pinned);
            GCHandle devHandler = GCHandle.Alloc(dev, GCHandleType.Pinned);
            GCHandle qaHandler = GCHandle.Alloc(qa, GCHandleType.Pinned);
            GCHandle depthHandler = GCHandle.Alloc(depth, GCHandleType.Pinned);


            GCHandle DbDepthcHandler = GCHandle.Alloc(DbDepthc, GCHandleType.Pinned);
            GCHandle DbDepthfHandler = GCHandle.Alloc(DbDepthf, GCHandleType.Pinned);
            GCHandle DepthcHandler = GCHandle.Alloc(Depthc, GCHandleType.Pinned);
            GCHandle DepthfHandler = GCHandle.Alloc(Depthf, GCHandleType.Pinned);
            GCHandle EtimcHandler = GCHandle.Alloc(Etimc, GCHandleType.Pinned);
            GCHandle QVCHandler = GCHandle.Alloc(QVC, GCHandleType.Pinned);
            GCHandle QVFHandler = GCHandle.Alloc(QVF, GCHandleType.Pinned);
            GCHandle QDDCHandler = GCHandle.Alloc(QDDC, GCHandleType.Pinned);
            GCHandle QDDFHandler = GCHandle.Alloc(QDDF, GCHandleType.Pinned);
            GCHandle AccelHandler = GCHandle.Alloc(Accel, GCHandleType.Pinned);
            try
            {
                retValue = CallTheDll(settings, zAccHandler.AddrOfPinnedObject(), etimeHandler.AddrOfPinnedObject(),
                    devHandler.AddrOfPinnedObject(), settings.NoQACurve ? IntPtr.Zero : qaHandler.AddrOfPinnedObject(), depthHandler.AddrOfPinnedObject(),
                    DbDepthcHandler.AddrOfPinnedObject(), DbDepthfHandler.AddrOfPinnedObject(), DepthcHandler.AddrOfPinnedObject(), DepthfHandler.AddrOfPinnedObject(),
                    EtimcHandler.AddrOfPinnedObject(), QVCHandler.AddrOfPinnedObject(), QVFHandler.AddrOfPinnedObject(), QDDCHandler.AddrOfPinnedObject(),
                    QDDFHandler.AddrOfPinnedObject(), AccelHandler.AddrOfPinnedObject());
            }
            finally
            {
                zAccHandler.Free();
                etimeHandler.Free();
                devHandler.Free();
                qaHandler.Free();
                depthHandler.Free();
                DbDepthcHandler.Free();
                DbDepthfHandler.Free();
                DepthcHandler.Free();
                DepthfHandler.Free();
                EtimcHandler.Free();
                QVCHandler.Free();
                QVFHandler.Free();
                QDDCHandler.Free();
                QDDFHandler.Free();
                AccelHandler.Free();
            }

            return retValue;
        }

        /// <summary>
        /// Derives wclp, the angular cutoff in rad/s, and calls the native routine; callers must
        /// keep every pointer pinned until it returns. Only ToolType 1 reads
        /// LowPassFilterCutoffFrequency here: values from 2 to 20 are used as given, values above
        /// 20 become 20, and anything below 2, including the default -999, keeps the built-in wc.
        /// </summary>
        private static bool CallTheDll(BakerAccelerometerSettings settings, IntPtr zAcc, IntPtr etime,
            IntPtr dev, IntPtr qa, IntPtr depth,
            IntPtr DbDepthc, IntPtr DbDepthf, IntPtr Depthc, IntPtr Depthf,
            IntPtr Etimc, IntPtr QVC, IntPtr QVF, IntPtr QDDC,
            IntPtr QDDF, IntPtr Accel)
        {

            // Built-in cutoff, used for every tool type other than 1 and for ToolType 1 when the
            // requested cutoff is below 2.
            double wc = 2.2527875900268555;
            if (settings.ToolType == 1)
            {
                 // Example: a cutoff of 5 gives wc = 5 and wclp = 2*5*PI ≈ 31.42, while 35 is
                 // clamped to 20, giving about 125.66. The float cast rounds the value to single
                 // precision before it widens back to double.
                 if (settings.LowPassFilterCutoffFrequency >= 2 && settings.LowPassFilterCutoffFrequency <= 20)
                    wc = (float)settings.LowPassFilterCutoffFrequency;
                else if (settings.LowPassFilterCutoffFrequency > 20)
                    wc = 20;
                
            }

            double wclp = 2 * wc * Math.PI;//AKA omega or w or angular frequency in rad/sec (note: omega=2*PI*f)

            // The raw LowPassFilterCutoffFrequency is still passed in Hz next to wclp, so the
            // native routine receives both the unclamped setting and the derived angular value.
            bool retValue = CalculateAccelerometerValues(
                settings.Spacing, //the intervals between depth levels in meters
                settings.TopDepth, //(meters)
                settings.NumberLevels, //number of array levels
                settings.GravityToDepthScaleFactor, //normally 9.80665
                settings.LowPassFilterCutoffFrequency, //Hz, 5
                settings.HighPassFilterCutoffFrequency, //Hz, 0
                wclp, //angular cutoff frequency in rad/sec
                settings.NullValue,
                settings.tscale,
                settings.LoggingDirection,
                settings.FilterTypeZAxisAccelerometer, //0= normal filtering, 1= "RAT"
                settings.FilterTypeAccelerationGravity, //0=normal filtering, 1= "RAT"
                settings.ToolType,
                zAcc, etime, dev, settings.NoQACurve ? IntPtr.Zero : qa, depth,
                DbDepthc, DbDepthf, Depthc, Depthf, Etimc, QVC, QVF, QDDC, QDDF, Accel);

            return retValue;
        }
    }
}
