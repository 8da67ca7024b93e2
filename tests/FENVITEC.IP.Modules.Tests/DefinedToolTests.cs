/*
 * Tests for DefinedTool. The first test checks that ChangeInputSet moves a mode's curve references
 * and gain shifts to a new input set and leaves numeric shifts as they are. The second drives the
 * configure dialog from an Application.Idle handler and checks that an edit lands on the mode
 * selected last, not on the mode the dialog opened on.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Modules.Waveforms;
using FENVITEC.IP.Modules.Waveforms.Tools;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;
using Xunit;

public class DefinedToolTests
{
    [Fact]
    public void AnInputSetChangeMovesCurveShiftsAndKeepsNumericOnes()
    {
        var tool = new DefinedTool();
        var mode = new ModeSettings(null, "Monopole", "", 2, "", "");
        mode.ReceiverCurves[0] = "RX1";
        mode.TimeShifts[0] = "1.5";
        mode.GainShifts[1] = "MAIN:GAIN2";
        tool.Modes.Add(mode);

        // Traced against the asserts below: "RX1" gains the prefix and becomes "RUN2:RX1",
        // "MAIN:GAIN2" has its set swapped to give "RUN2:GAIN2", "1.5" stays as it is, and the
        // unset GainShifts[0] must read "0".
        tool.ChangeInputSet("RUN2");

        Assert.Equal("RUN2:RX1", mode.ReceiverCurves[0]);
        Assert.Equal("1.5", mode.TimeShifts[0]);
        Assert.Equal("0", mode.GainShifts[0]);
        Assert.Equal("RUN2:GAIN2", mode.GainShifts[1]);
    }

    [Fact]
    public void TheConfigureDialogEditsTheModeSelectedLast()
    {
        string folder = Path.Combine(Path.GetTempPath(), "configure097-" + Guid.NewGuid().ToString("N"));
        var well = TestDatabase.NewWell(folder, out IDatabase database);
        try
        {
            well.NewCurveSet("MAIN", 1000, 1010, 1);
            var tool = new DefinedTool();
            tool.Modes.Add(new ModeSettings(well, "Monopole", "", 1, "", ""));
            tool.Modes.Add(new ModeSettings(well, "Dipole", "", 1, "", ""));
            // Declared as null first so that the lambda can refer to itself and unsubscribe.
            EventHandler edit = null;
            edit = (sender, e) =>
            {
                // Idle can fire before the modal dialog exists, so the handler waits until the
                // form is open.
                var form = Application.OpenForms.OfType<frmConfigureTool>().SingleOrDefault();
                if (form == null)
                    return;
                // Unsubscribing first makes the edit run only once, even though the dialog's own
                // loop keeps raising Idle.
                Application.Idle -= edit;
                // Selects by index, as adding or deleting a mode does, then edits the shown mode.
                ((ListBox)form.Controls.Find("lbModes", true)[0]).SelectedIndex = 1;
                ((NumericUpDown)form.Controls.Find("nudSampleRate", true)[0]).Value = 7;
                // Setting DialogResult on the modal form closes it, which lets DefineTool return
                // the edited tool.
                form.DialogResult = DialogResult.OK;
            };
            Application.Idle += edit;

            // The dialog opens on "Monopole", which is index 0, while the handler switches to
            // index 1, "Dipole".
            DefinedTool edited = frmConfigureTool.DefineTool(new Session(tool, well), "MAIN", "Monopole");

            Assert.Equal(7, edited.Modes[1].SampleRate);
            Assert.NotEqual(7, edited.Modes[0].SampleRate);
        }
        finally
        {
            // The database is closed before its folder is deleted, because its files lie inside
            // that folder.
            database.Close(false);
            Directory.Delete(folder, true);
        }
    }
}
