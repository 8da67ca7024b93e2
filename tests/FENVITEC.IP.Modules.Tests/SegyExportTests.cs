/*
 * Exports a four-sample wave curve to SEG-Y through ExportToSEGYForm, over an existing larger
 * file. It checks that a top below the bottom is refused, then reads the written bytes back to
 * check the file length, the trace samples and the depth scalar.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.Modules.Waveforms;
using FENVITEC.IP.Modules.Waveforms.Tools;
using Xunit;

public class SegyExportTests : IDisposable
{
    /// <summary>
    /// The folder is unique per test instance, and Dispose removes it together with the database
    /// inside it.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "segy097-" + Guid.NewGuid().ToString("N"));
    private IDatabase database;

    public void Dispose()
    {
        database?.Close(false);
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    [Fact]
    public void ExportWritesEveryTraceWholeOverAnOlderLongerFileAndRefusesATopBelowTheBottom()
    {
        var well = TestDatabase.NewWell(folder, out database);
        var set = well.NewCurveSet("MAIN", 1000, 1010, 1);
        var wave = set.NewArrayCurve("WAVE", 4, 1, false);
        // Sample 0 of depth index i is 1 + i, so each trace can be told apart by its first value.
        for (int i = 0; i < set.NumberOfDepthSamples; i++)
            wave.SetXValues(i, 1, new[] { 1.0 + i, 2, 3, 4 });
        var mode = new ModeSettings(well, "Monopole", "", 1, "", "");
        mode.ReceiverCurves[0] = "WAVE";
        string file = Path.Combine(folder, "out.segy");
        // The 100000 zero bytes are longer than the export, so the exact length checked below
        // shows that the old file was replaced rather than overwritten in part.
        File.WriteAllBytes(file, new byte[100000]);

        using (var form = new ExportToSEGYForm(mode))
        {
            form.Show();
            Control Find(string name) => form.Controls.Find(name, true).Single();
            ((CheckBox)Find("chkIBMfloat")).Checked = false;
            Find("txtFilename").Text = file;
            Find("topDepthTxt").Text = "1004";
            Find("bottomDepthTxt").Text = "1002";
            ((Button)Find("btnOK")).PerformClick();
            // A top of 1004 below a bottom of 1002 must leave the dialog open, not OK.
            Assert.NotEqual(DialogResult.OK, form.DialogResult);

            Find("topDepthTxt").Text = "1002";
            Find("bottomDepthTxt").Text = "1004";
            ((Button)Find("btnOK")).PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        // 3600 bytes of file headers, then per depth one trace: a 240-byte header and 4 samples,
        // big-endian IEEE floats.
        byte[] bytes = File.ReadAllBytes(file);
        // Depths 1002 to 1004 at step 1 give 3 traces, so the length is 3600 + 3 × 256 = 4368.
        Assert.Equal(3600 + 3 * (240 + 16), bytes.Length);
        // Each trace takes 256 bytes. Reversing the 4 big-endian bytes lets BitConverter read them
        // on a little-endian machine.
        float Sample(int trace, int j) => BitConverter.ToSingle(bytes.Skip(3600 + trace * 256 + 240 + 4 * j).Take(4).Reverse().ToArray(), 0);
        // Trace 0 is depth 1002, which is index 2 from the top of 1000, so its first sample is 1 +
        // 2 = 3.
        Assert.Equal(new[] { 3f, 2, 3, 4 }, Enumerable.Range(0, 4).Select(j => Sample(0, j)));
        // Trace 2 is depth 1004, which is index 4, so its first sample is 5.
        Assert.Equal(5f, Sample(2, 0));
        // The depth scalar (bytes 69-70) holds the 100 that the depths at bytes 49-52 are scaled by.
        Assert.Equal(100, bytes[3600 + 68] << 8 | bytes[3600 + 69]);
    }
}
