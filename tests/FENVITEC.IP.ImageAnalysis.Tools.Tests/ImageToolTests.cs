/*
 * Round-trip tests of the image tool model. Tools are built in memory, added to the well's tool
 * collection, and the well is saved and reopened with SaveAndReopen. The tools read back are
 * compared with what was built: a dipmeter of stages, arms, pads and button rows, and an
 * Image360Tool. The constructor registers the image tool service by type name for every test
 * instance. SaveAndReadBackOneArmDipmeter builds a one-stage, one-arm dipmeter and returns the
 * loaded copy for the checks on pad order and button vertical offset.
 */
using System.Linq;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.Tools.Tests
{
    public class ImageToolTests
    {
        public ImageToolTests()
        {
            FENVITEC.IP.Services.Services.Instance.AddService(new ServiceInfo(typeof(IImageToolService), "FENVITEC.IP.ImageAnalysis.Tools.ImageToolService, FENVITEC.IP.ImageAnalysis.Tools"));
        }

        [Fact]
        public void PadBasedAndRotationalToolsAreSavedWithTheWellAndReadBack()
        {
            using (var db = new ImageAnalysisWell())
            {
                var dipmeter = new DipmeterTool { Name = "Dipmeter" };
                var stage = new Stage();
                dipmeter.Stages.Add(stage);
                // Four arms at quarter turns, each with one pad holding a single row of 8 buttons
                // spaced 0.2 apart.
                foreach (float angle in new[] { 0f, 90f, 180f, 270f })
                {
                    var arm = new Arm { Angle = angle };
                    var pad = new DefinedPad();
                    pad.ButtonCollections.Add(new ButtonRow { Count = 8, HorizontalStep = 0.2f });
                    arm.Pads.Add(pad);
                    stage.Arms.Add(arm);
                }
                var scanner = new Image360Tool { Name = "Scanner" };
                scanner.Source.Name = "IMG";
                var tools = db.Well.Get<IImageAnalysisCollections>().ImageTools;
                tools.Add(dipmeter);
                tools.Add(scanner);

                // All later checks read only the reopened well, so they see what was stored, not
                // the objects built above.
                var well = db.SaveAndReopen();

                var loaded = well.Get<IImageAnalysisCollections>().ImageTools;
                var loadedDipmeter = (DipmeterTool)loaded.Single(t => t.Name == "Dipmeter");
                // The ID survives the round trip; pads are checked by the number of buttons they
                // hold.
                Assert.Equal(dipmeter.ID, loadedDipmeter.ID);
                var loadedStage = loadedDipmeter.Stages.Single();
                Assert.Equal(new[] { 0f, 90f, 180f, 270f }, loadedStage.Arms.Select(a => a.Angle));
                // Buttons are counted on the pad, not on ButtonCollections, so the row of 8 must
                // come back as 8 buttons.
                Assert.All(loadedStage.Arms, arm => Assert.Equal(8, ((DefinedPad)arm.Pads.Single()).Buttons.Count));
                var loadedScanner = (Image360Tool)loaded.Single(t => t.Name == "Scanner");
                Assert.Equal("IMG", loadedScanner.Source.Name);
            }
        }

        /// <summary>
        /// The database is disposed when this method returns, so callers use only the returned
        /// tool's values.
        /// </summary>
        private static DipmeterTool SaveAndReadBackOneArmDipmeter(float stageVerticalOffset, params float[] padHorizontalOffsets)
        {
            using (var db = new ImageAnalysisWell())
            {
                var dipmeter = new DipmeterTool { Name = "Dipmeter" };
                var stage = new Stage { VerticalOffset = stageVerticalOffset };
                dipmeter.Stages.Add(stage);
                var arm = new Arm();
                foreach (float offset in padHorizontalOffsets)
                {
                    var pad = new DefinedPad { HorizontalOffset = offset };
                    pad.ButtonCollections.Add(new ButtonRow { Count = 4, HorizontalStep = 0.2f });
                    arm.Pads.Add(pad);
                }
                stage.Arms.Add(arm);
                db.Well.Get<IImageAnalysisCollections>().ImageTools.Add(dipmeter);
                // Single throws unless the reopened well holds exactly one tool.
                return (DipmeterTool)db.SaveAndReopen().Get<IImageAnalysisCollections>().ImageTools.Single();
            }
        }

        [Fact]
        public void PadsOfASingleArmAreReadBackFromLeftToRight()
        {
            // Pads given right then left (1.5, -1.5) come back as -1.5 then 1.5.
            var arm = SaveAndReadBackOneArmDipmeter(0, 1.5f, -1.5f).Stages.Single().Arms.Single();
            Assert.Equal(new[] { -1.5f, 1.5f }, arm.Pads.Select(p => p.HorizontalOffset));
        }

        [Fact]
        public void MaximumButtonVerticalOffsetFollowsTheStageOffsetFlag()
        {
            var arm = SaveAndReadBackOneArmDipmeter(5, 0).Stages.Single().Arms.Single();
            var pad = (DefinedPad)arm.Pads.Single();
            // With the first flag true, the stage's offset of 5 is counted and the result is 5;
            // with it false, the result is 0.
            Assert.Equal(5, pad.GetMaximumTotalButtonVerticalOffset(true, false));
            Assert.Equal(0, pad.GetMaximumTotalButtonVerticalOffset(false, false));
        }
    }
}
