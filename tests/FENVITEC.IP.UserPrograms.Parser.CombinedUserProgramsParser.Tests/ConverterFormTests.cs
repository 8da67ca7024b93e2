/*
 * Tests the converter window that turns Loglan and PowerLog programs into user program folders.
 * Each test uses a fresh install folder and a profile tree under a temporary root. XDG_DATA_HOME
 * points into that root so the profile search finds its UserPrograms folder. Convert picks the
 * source language and code file, starts a timer, and clicks Convert. While the click runs, the
 * timer fills the parameter setup dialog through the given callback and presses Done, then records
 * and closes every other window except the main form. The generated files are then read back from
 * the shale subfolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENVITEC.IP.UserPrograms.Parser.CombinedUserProgramsParser;
using FENVITEC.IP.UserPrograms.Parser.ParsingLibrary.ParameterFileCreation.Powerlog;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENVITEC.IP.UserPrograms.Parser.Tests
{
    /// <summary>
    /// Conversions run as the user runs them: the converter window with its Convert button. Message
    /// boxes and the PowerLog parameter dialog are answered by a timer.
    /// </summary>
    public class ConverterFormTests : IDisposable
    {
        /// <summary>
        /// The sample code files are read from the Data folder under the test's base directory.
        /// </summary>
        static readonly string ProgramDir = AppDomain.CurrentDomain.BaseDirectory;
        readonly string root = Path.Combine(Path.GetTempPath(), "070-" + Guid.NewGuid().ToString("N"));
        readonly string installDir;
        readonly string appsDir;
        /// <summary>
        /// Collects the captions of windows closed by the timers, so a test can assert which
        /// messages appeared.
        /// </summary>
        readonly List<string> shownTitles = new List<string>();

        public ConverterFormTests()
        {
            installDir = Directory.CreateDirectory(Path.Combine(root, "IP")).FullName;
            // The profile folder search looks in the local application data folder.
            appsDir = Directory.CreateDirectory(Path.Combine(root, "data", "FenleVex40", "UserPrograms")).FullName;
            // On Mono the local application data folder follows XDG_DATA_HOME, so this redirects
            // the profile search into root.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "data"));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        internal static string Data(string name)
        {
            return Path.Combine(ProgramDir, "Data", name);
        }

        string[] Convert(int language, string codeFile, Action<ParameterSetupForm> setUp)
        {
            // A Windows Forms timer ticks on the UI thread, including while a modal dialog runs
            // its own message loop. That is how it reaches dialogs opened inside the Convert
            // click.
            Timer answerer = new Timer { Interval = 50 };
            answerer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only the PowerLog test passes a callback; the Loglan run passes null and
                    // expects no setup dialog.
                    if (open is ParameterSetupForm setupForm)
                    {
                        setUp(setupForm);
                        ((Button)setupForm.Controls["doneButton"]).PerformClick();
                    }
                    else if (!(open is MainForm))
                    {
                        shownTitles.Add(open.Text);
                        open.Close();
                    }
                }
            };
            MainForm form = new MainForm(installDir, ProgramDir);
            try
            {
                form.Show();
                ((ComboBox)form.Controls["sourceLangCombo"]).SelectedIndex = language;
                form.Controls["LoglanCodeBox"].Text = codeFile;
                answerer.Start();
                ((Button)form.Controls["GenProgBtn"]).PerformClick();
            }
            finally
            {
                // Stopping the timer and closing the window in finally keeps a failed click from
                // leaving them active for later tests.
                answerer.Stop();
                form.Close();
            }
            // The names are sorted so the assertions do not depend on the order the directory
            // listing returns.
            return Directory.GetFiles(Path.Combine(appsDir, "shale")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        string[] Lines(string file)
        {
            return File.ReadAllLines(Path.Combine(appsDir, "shale", file));
        }

        [Fact]
        public void LoglanProgramWithInfoFileBecomesUserApp()
        {
            string[] files = Convert(0, Data("shale.lls"), null);

            Assert.Equal(new[] { "CompileVB.bat", "Parameters", "UserProgram.vbproj", "UsersCode.vb" }, files);
            Assert.Equal(new[] { "Success" }, shownTitles);

            string[] code = Lines("UsersCode.vb");
            Assert.Contains("      Dim IGR as double", code);
            Assert.Contains("         TextOutputTranslator.RegisterOutputCurve(FACIES_Name)", code);
            Assert.Contains("Do While helperFunctions.Get_Frame(index, BottomDepth)", code);
            Assert.Contains("   IGR = (GR(index) - GRMIN(index)) / (GRMAX(index) - GRMIN(index))", code);
            Assert.Contains("   Save_VSH(index, Math.Max(0, Math.Min(1, IGR)))", code);
            Assert.Contains("   Save_FACIES(index, TextOutputTranslator.Translate(FACIES_Name, \"SAND\"))", code);
            Assert.Contains("      Save_FACIES(index, TextOutputTranslator.Translate(FACIES_Name, \"SHALE\"))' mostly shale", code);
            Assert.Contains("      TextOutputTranslator.ShowKey()", code);
            Assert.Equal("Public Class LoglanToVb", code.First(l => l.StartsWith("Public Class")));

            // Four header lines, then 140 rows each for curves, parameters, text and flags.
            string[] parameters = Lines("Parameters");
            // Curve rows run from 4 to 143 and parameter rows start at 144, which is why GRMIN
            // sits there. The Zones marker appears at 4 + 4×140 = 564.
            Assert.Equal(722, parameters.Length);
            Assert.Equal("GR , Gamma ray , ", parameters[4]);
            Assert.Equal("GRMIN , Clean gamma ray , 20 ,  ,  , 2 , 1", parameters[144]);
            Assert.Equal(new[] { "Zones", "Parameters", "" }, parameters.Skip(564).Take(3));
            Assert.Equal("VSH , Shale volume ,  , V/V ,  ,  ,  ,  ,  , False , 1 , 1", parameters[578]);

            string project = File.ReadAllText(Path.Combine(appsDir, "shale", "UserProgram.vbproj"));
            Assert.DoesNotContain("00000000-0000", project);
            // The project must reference the interface assembly from the install folder passed to
            // the window.
            Assert.Contains(string.Format("<HintPath>{0}\\FENVITEC.IP.UserProgDotNetInterface.dll</HintPath>", installDir), project);
            Assert.Contains("msbuild UserProgram.vbproj", Lines("CompileVB.bat"));
        }

        [Fact]
        public void PowerLogProgramTakesItsInputTypesFromTheSetupForm()
        {
            string[] shownCodeNames = null;
            Convert(1, Data("shale.pup"), setupForm =>
            {
                DataGridView grid = (DataGridView)setupForm.Controls["dataGridViewParams"];
                shownCodeNames = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["CodeNameColumn"].Value).ToArray();
                // Rows 1 and 2, GRMIN and GRMAX, become numerical parameters. They therefore move
                // to the parameter rows 144 and 145, and curve row 5 becomes the empty " ,  , ".
                grid.Rows[1].Cells["DataTypeColumn"].Value = InputDataType.NumericalParameter;
                grid.Rows[2].Cells["DataTypeColumn"].Value = InputDataType.NumericalParameter;
            });

            Assert.Equal(new[] { "GR", "GRMIN", "GRMAX" }, shownCodeNames);
            Assert.Equal(new[] { "Success" }, shownTitles);
            string[] parameters = Lines("Parameters");
            Assert.StartsWith("GRMIN , Clean gamma ray , ", parameters[144]);
            Assert.StartsWith("GRMAX , Shale gamma ray , ", parameters[145]);
            Assert.Equal(" ,  , ", parameters[5]);

            string[] code = Lines("UsersCode.vb");
            // Takes the lines between the loop header and its end, dropping blank lines and
            // comment lines.
            int start = Array.IndexOf(code, "      for index = TopDepth to BottomDepth");
            int end = Array.IndexOf(code, "      next index");
            Assert.Equal(new[]
            {
                "      IGR = (GR(index) - GRMIN(index)) / (GRMAX(index) - GRMIN(index))",
                "      If IGR > 1 Then",
                "         IGR = 1",
                "      Else",
                "         IGR = Math.Abs(IGR)",
                "         Save_VSH(index, IGR)",
                "      End If",
            }, code.Skip(start + 1).Take(end - start - 1).Where(l => l != "" && !l.StartsWith("'")));
        }

        [Fact]
        public void SwitchesGiveTheInstallAndProfileFolders()
        {
            // ExtractPath is a private static method, so it is called through reflection. The
            // third argument array element receives its out value.
            MethodInfo extractPath = typeof(MainForm).Assembly.GetType("FENVITEC.IP.UserPrograms.Parser.CombinedUserProgramsParser.Program")
                .GetMethod("ExtractPath", BindingFlags.NonPublic | BindingFlags.Static);
            object[] install = { "Install", "Install:\"C:\\IP 5\"", null };
            object[] noColon = { "Profile", "Profile", null };
            extractPath.Invoke(null, install);
            extractPath.Invoke(null, noColon);
            // The value after the colon is returned without its quotes. A switch with no colon
            // gives null.
            Assert.Equal("C:\\IP 5", install[2]);
            Assert.Null(noColon[2]);

            // A profile folder without the translation tables is reported when the window opens.
            Timer answerer = new Timer { Interval = 50 };
            // Only windows other than the main form are closed, because the message appears while
            // the MainForm constructor runs.
            answerer.Tick += (s, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList()) { shownTitles.Add(open.Text); open.Close(); } };
            answerer.Start();
            // root has no translation tables, which makes the window report a config error as it
            // opens.
            using (MainForm form = new MainForm(installDir, root))
            {
                answerer.Stop();
                Assert.Equal(installDir, form.Controls["ipDirectoryBox"].Text);
                // The profile box shows the UserPrograms folder found under the redirected data
                // folder.
                Assert.Equal(appsDir, form.Controls["userProgsDirBox"].Text);
            }
            Assert.Contains("Could not open config", shownTitles);
        }
    }
}
