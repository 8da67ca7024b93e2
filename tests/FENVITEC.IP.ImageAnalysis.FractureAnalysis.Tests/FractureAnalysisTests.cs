/*
 * Runs the fracture analyzer on pick sets holding fractures at given depths and reads its curves
 * from the well's "Fracs" output set, where curve names carry the "AllFr_" prefix. A shared
 * settings helper fixes a 4 m window, a 0.5 step and range mode. The cases cover per-window counts
 * and derived measures, resampling an existing output set to the calculation step, and no output
 * when there are no fractures.
 */
using System;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.DipAnalysis;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.FractureAnalysis.Tests
{
    [Collection("ImageAnalysisWell")]
    public class FractureAnalysisTests
    {
        [Fact]
        public void FracturesInEachWindowAreCountedWeightedAndWrittenToTheOutputSet()
        {
            using (var db = new ImageAnalysisWell())
            {
                // Fracture picks are made at the four depths listed.
                ImagePickSet pickSet = FracturedWell.Make(db, 1002, 1003, 1005, 1009);
                FractureAnalysisSettings settings = Settings(db, pickSet);
                settings.HoleDiameterValue = 8.5;

                FractureAnalysisOutput output = new FractureAnalyzer().Analyze(settings, false);

                Assert.True(output.Success);
                ICurve count = db.Well.FindCurve("Fracs:AllFr_Cnt");
                ICurve density = db.Well.FindCurve("Fracs:AllFr_P10");
                ICurve weighted = db.Well.FindCurve("Fracs:AllFr_WCnt");
                // With the top at 1000, 1004 is sample (1004 − 1000) / 0.5 = 8; rounding guards
                // against floating error in the division.
                int at1004 = (int)Math.Round((1004 - count.CurveSet.DepthCurve.TopDepth) / 0.5);
                // The window 1002 to 1006 holds the fractures at 1002, 1003 and 1005.
                Assert.Equal(3, count.Value(at1004));
                // Three fractures in a 4 m window give 0.75 per metre.
                Assert.Equal(0.75, density.Value(at1004), 6);
                // A plane dipping 60 degrees across a vertical hole counts twice.
                Assert.Equal(6, weighted.Value(at1004), 6);
                // Spacing is the inverse of the 0.75 density.
                Assert.Equal(1 / 0.75, db.Well.FindCurve("Fracs:AllFr_Spc").Value(at1004), 6);
                // Intensity counts the fractures within half a metre, over twice the 8.5 in hole.
                Assert.Equal(1 / (2 * 8.5 * 0.0254), db.Well.FindCurve("Fracs:AllFr_P21").Value(at1004 - 2), 4);
                // The last sample is 1010; its window from 1008 to 1012 holds only the fracture at
                // 1009.
                Assert.Equal(1, count.Value(count.NumberOfValues - 1));
            }
        }

        private static FractureAnalysisSettings Settings(ImageAnalysisWell db, ImagePickSet pickSet)
        {
            var settings = new FractureAnalysisSettings(db.Database, db.Well, Guid.Empty, null, pickSet)
            {
                OutputCurveSetName = "Fracs",
                WindowHeight = 4,
                CalculationStep = 0.5,
            };
            // Input is taken in the specified-range mode.
            settings.InputData.Mode = DipAnalysisWellDataBase.OperationMode.SpecifiedRange;
            return settings;
        }

        [Fact]
        public void AnOutputSetAtAnotherStepIsResampledToTheCalculationStep()
        {
            using (var db = new ImageAnalysisWell())
            {
                ImagePickSet pickSet = FracturedWell.Make(db, 1002, 1005);
                // A pre-existing output set at a 1 m step has 11 samples from 1000 to 1010.
                ICurveSet output = db.Well.NewCurveSet("Fracs", 1000, 1010, 1);
                FractureAnalysisSettings settings = Settings(db, pickSet);
                // Its 1 m step differs from the 0.5 calculation step, so the set is reported
                // incorrect before analysis.
                Assert.False(FractureAnalyzer.IsSetStepCorrect(output, settings));

                Assert.True(new FractureAnalyzer().Analyze(settings, false).Success);

                Assert.True(FractureAnalyzer.IsSetStepCorrect(output, settings));
                // Resampled to 0.5 over 1000 to 1010, the set holds 21 samples.
                Assert.Equal(21, db.Well.FindCurve("Fracs:AllFr_Cnt").NumberOfValues);
            }
        }

        [Fact]
        public void WithNoFracturesNoCurvesAreWritten()
        {
            using (var db = new ImageAnalysisWell())
            {
                ImagePickSet pickSet = FracturedWell.Make(db);

                FractureAnalysisOutput output = new FractureAnalyzer().Analyze(Settings(db, pickSet), false);

                // With no fractures, Analyze reports failure and creates no count curve.
                Assert.False(output.Success);
                Assert.Null(db.Well.FindCurve("Fracs:AllFr_Cnt"));
            }
        }
    }
}
