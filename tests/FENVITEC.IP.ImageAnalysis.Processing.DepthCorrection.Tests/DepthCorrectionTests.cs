using System;
using System.Collections.Specialized;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection.Tests
{
    [Collection("ImageAnalysisWell")]
    public class DepthCorrectionTests
    {
        private const double Step = 0.01, CableVelocity = 0.1, Amplitude = 0.05, Period = 4;

        /// <summary>
        /// A downlog from 1000 to 1030 m every 1 cm at a steady 0.1 m/s of cable, where the tool
        /// sticks and slips: it runs ahead of the cable and behind it by 5 cm every 4 s. The z
        /// accelerometer reads gravity along the tool and the tool's acceleration. Other logs
        /// give their bottom, cable velocity, slip and period, and the deviation.
        /// </summary>
        private static double[] StickSlipWell(IWell well, double bottom = 1030, double cableVelocity = CableVelocity,
            double amplitude = Amplitude, double period = Period, double deviation = 0)
        {
            ICurveSet set = well.NewCurveSet("HIRES", 1000, bottom, Step);
            ICurve zAccel = set.NewCurve("ZACC");
            zAccel.Units = "m/s2";
            ICurve devi = set.NewCurve("DEVI");
            devi.Units = "deg";
            ICurve deltaT = set.NewCurve("DT");
            deltaT.Units = "s";
            var shift = new double[set.DepthCurve.NumberOfValues];
            double w = 2 * Math.PI / period;
            for (int i = 0; i < shift.Length; i++)
            {
                double t = i * Step / cableVelocity;
                shift[i] = amplitude * Math.Sin(w * t);
                // The accelerometer's axis points up the hole: it reads g less the acceleration down it.
                zAccel.SetValue(9.81 * Math.Cos(deviation * Math.PI / 180) + amplitude * w * w * Math.Sin(w * t), i);
                deltaT.SetValue(Step / cableVelocity, i);
                devi.SetValue(deviation, i);
            }
            return shift;
        }

        /// <summary>
        /// Away from the ends of the log, the shift follows the tool's lead on the cable, in shape
        /// and in size.
        /// </summary>
        private static void AssertFollows(double[] actual, ICurve shift, double minCorrelation)
        {
            double sumProduct = 0, sumActual = 0, sumFound = 0;
            for (int i = actual.Length / 6; i < actual.Length * 5 / 6; i++)
            {
                sumProduct += actual[i] * shift.Value(i);
                sumActual += actual[i] * actual[i];
                sumFound += shift.Value(i) * shift.Value(i);
            }
            Assert.True(sumProduct / Math.Sqrt(sumActual * sumFound) > minCorrelation, "correlation " + sumProduct / Math.Sqrt(sumActual * sumFound));
            Assert.InRange(Math.Sqrt(sumFound / sumActual), 0.8, 1.25);
        }

        /// <summary>
        /// The last log, 20 m at 0.2 m/s with 3 cm of slip every 3 s and 20 degrees of deviation,
        /// drifts under gravity calibration unless the native filters take the drift out.
        /// </summary>
        [Theory]
        [InlineData(CalibrationMode.Shift, 1030, CableVelocity, Amplitude, Period, 0)]
        [InlineData(CalibrationMode.Gravity, 1030, CableVelocity, Amplitude, Period, 0)]
        [InlineData(CalibrationMode.Gravity, 1020, 0.2, 0.03, 3, 20)]
        public void StickAndSlipOfTheToolIsFoundFromItsAccelerationAndWrittenAsADepthShift(CalibrationMode calibration,
            double bottom, double cableVelocity, double amplitude, double period, double deviation)
        {
            using (var db = new ImageAnalysisWell())
            {
                double[] actual = StickSlipWell(db.Well, bottom, cableVelocity, amplitude, period, deviation);
                var corrector = new DepthCorrector(db.Well) { LoggingDirection = LoggingDirection.Downlog, CalibrationMode = calibration };

                ICurve shift = corrector.DepthCorrect("HIRES:ZACC", "HIRES:DT", null, null, "HIRES:DEVI", null, "HIRES:SHIFT");

                Assert.Same(db.Well.FindCurveSet("HIRES"), shift.CurveSet);
                AssertFollows(actual, shift, 0.99);
            }
        }

        /// <summary>
        /// Every depth of the log gets its own shift, from the first sample down, none a step too
        /// deep.
        /// </summary>
        [Fact]
        public void TheShiftIsWrittenAtEveryDepthFromTheFirstSample()
        {
            using (var db = new ImageAnalysisWell())
            {
                StickSlipWell(db.Well);
                var corrector = new DepthCorrector(db.Well) { LoggingDirection = LoggingDirection.Downlog, CalibrationMode = CalibrationMode.Gravity };

                ICurve shift = corrector.DepthCorrect("HIRES:ZACC", "HIRES:DT", null, null, "HIRES:DEVI", null, "HIRES:SHIFT");

                Assert.NotEqual(-999, shift.Value(0));
            }
        }

        /// <summary>
        /// The same stick and slip logged up the hole, with the accelerometer in g and cumulative
        /// time in milliseconds that grows up the well: the direction is found from the time, the
        /// time intervals from its differences, and the units are taken to SI.
        /// </summary>
        [Fact]
        public void AnUplogIsFoundFromCumulativeTimeAndCorrectedFromCurvesInOtherUnits()
        {
            using (var db = new ImageAnalysisWell())
            {
                ICurveSet set = db.Well.NewCurveSet("HIRES", 1000, 1030, Step);
                ICurve zAccel = set.NewCurve("ZACC");
                zAccel.Units = "g";
                ICurve elapsed = set.NewCurve("ETIM");
                elapsed.Units = "ms";
                int n = set.DepthCurve.NumberOfValues;
                var actual = new double[n];
                double w = 2 * Math.PI / Period;
                for (int i = 0; i < n; i++)
                {
                    double t = (n - 1 - i) * Step / CableVelocity;
                    actual[i] = Amplitude * Math.Sin(w * t);
                    zAccel.SetValue((9.81 + Amplitude * w * w * Math.Sin(w * t)) / 9.81, i);
                    elapsed.SetValue(t * 1000, i);
                }
                var corrector = new DepthCorrector(db.Well) { LoggingDirection = LoggingDirection.Detect };

                ICurve shift = corrector.DepthCorrect("HIRES:ZACC", null, "HIRES:ETIM", null, null, null, "HIRES:SHIFT");

                // The integration runs down the index, against the time of an uplog, and lags the
                // tool by a sample or so.
                AssertFollows(actual, shift, 0.95);
            }
        }

        /// <summary>
        /// Without a time interval, cumulative time or surface velocity the run is refused before
        /// anything is written, and gravity calibration also wants the deviation.
        /// </summary>
        [Fact]
        public void CurvesThatCannotGiveTimeOrDeviationAreRefused()
        {
            using (var db = new ImageAnalysisWell())
            {
                StickSlipWell(db.Well);
                var corrector = new DepthCorrector(db.Well) { LoggingDirection = LoggingDirection.Downlog, CalibrationMode = CalibrationMode.Gravity };
                StringCollection messages;

                Assert.Equal(ErrorSeverity.Fatal, corrector.ValidateInputCurves("HIRES:ZACC", null, null, null, null, null, "HIRES:SHIFT", out messages));
                Assert.Contains("Deviation curve must be specified on the tool.", messages.Cast<string>());
                Assert.Contains("Either time interval, high resolution cumulative time, or surface wireline velocity curve must be provided.", messages.Cast<string>());
                Assert.Throws<Exceptions.DepthCorrectException>(() => corrector.DepthCorrect("HIRES:ZACC", null, null, null, null, null, "HIRES:SHIFT"));
                Assert.Null(db.Well.FindCurve("HIRES:SHIFT"));
            }
        }

        /// <summary>
        /// "F/MN" is the velocity unit written back as F/MN; the other feet-per-minute names,
        /// "feet/minute" among them, are plain ft/min, at the same factor.
        /// </summary>
        [Fact]
        public void FeetPerMinuteNamesTakeTheirOwnStandardUnit()
        {
            Assert.Equal(StandardUnit.FeetPerMinute2, DataConverter.GetUnits(UnitType.Velocity, "F/MN"));
            Assert.Equal(StandardUnit.FeetPerMinute, DataConverter.GetUnits(UnitType.Velocity, "feet/minute"));
            Assert.Equal(StandardUnit.FeetPerMinute, DataConverter.GetUnits(UnitType.Velocity, "ft/min"));
            Assert.Equal(0.00508, new DataConverter(UnitType.Velocity, "F/MN").ToSi(1), 12);
        }
    }
}
