using System;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting.Setup
{
    /// <summary>
    /// The program's window of the formation testing module (the Modules menu opens it): it holds
    /// the set-up screen and answers its three callbacks. Close shuts the module with its analysis
    /// window; New Set makes an irregular curve set in the well, named by the user; TVDSS makes
    /// the well's TVDSS curve in its default set, its true vertical depths less the log elevation.
    /// It makes the project's folder in the open database before the screen opens.
    /// </summary>
    public class FormationTestingForm : Form
    {
        private readonly FormationTestingSetup _setup;

        public FormationTestingForm()
        {
            Text = "Formation Testing";
            ClientSize = new Size(978, 701);
            StartPosition = FormStartPosition.CenterScreen;
            // The project keeps its files in the FormationTesting folder of the open database,
            // which its tree watches from the start.
            string databasePath = ServiceContainer.Instance.GetServiceThrowIfMissing<IFilePath>().DatabasePath;
            if (databasePath != null)
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(databasePath, FormationTestingProject.FormationTestingDirectory));
            _setup = new FormationTestingSetup(Setup_Close, Setup_LaunchTVDSS, Setup_LaunchNewSet) { Dock = DockStyle.Fill };
            Controls.Add(_setup);
        }

        public FormationTestingSetup Setup
        {
            get { return _setup; }
        }

        private static IEventAggregator Aggregator
        {
            get { return ServiceContainer.Instance.GetService<IEventAggregator>(); }
        }

        private void Setup_Close(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Aggregator.GetEvent<FTAnalysisWindowClosingEvent>().Publish(new FTCloseEventArgs());
            Aggregator.GetEvent<FTSetupWindowClosedEvent>().Publish(new FTCloseEventArgs());
            base.OnFormClosed(e);
        }

        /// <summary>Makes a curve set of the well (the sender), for test depths, under a name the user gives.</summary>
        internal void Setup_LaunchNewSet(object sender, EventArgs e)
        {
            var well = sender as IWell;
            if (well == null)
                return;
            string name = Prompt("New Curve Set", "Name of the new curve set of " + well.Identity.WellName, "FT");
            if (string.IsNullOrEmpty(name))
                return;
            if (well.FindCurveSet(name) != null)
            {
                MessageBox.Show(this, "The well already has a curve set " + name + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            well.NewCurveSet(name, true);
        }

        /// <summary>Makes (or remakes) the TVDSS curve of the well (the sender): its TVD less its log elevation.</summary>
        internal void Setup_LaunchTVDSS(object sender, EventArgs e)
        {
            var well = sender as IWell;
            if (well == null || well.DefaultCurveSet == null || well.TVDCurve == null)
                return;
            ICurve tvd = well.TVDCurve;
            ICurveSet set = well.DefaultCurveSet;
            ICurve tvdss = well.FindCurve("TVDSS") ?? set.NewCurve("TVDSS");
            tvdss.Units = tvd.Units;
            tvdss.Description = "True vertical depth below the log datum's elevation";
            for (int i = 0; i < set.NumberOfDepthSamples; i++)
            {
                double depth = tvd.Value(i);
                tvdss.SetValue(depth == FENVITEC.IP.Kernel.Database.Curve.NullValue ? depth : depth - well.LogElevation, i);
            }
            tvdss.Update(Helpers.Helper.FormationTestingModuleName);
        }

        private string Prompt(string title, string text, string value)
        {
            using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 96) })
            {
                var label = new Label { Left = 10, Top = 10, Width = 300, Text = text };
                var textBox = new TextBox { Left = 10, Top = 32, Width = 300, Text = value };
                var ok = new Button { Left = 154, Top = 62, Width = 75, Text = "OK", DialogResult = DialogResult.OK };
                var cancel = new Button { Left = 235, Top = 62, Width = 75, Text = "Cancel", DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog(this) == DialogResult.OK ? textBox.Text.Trim() : null;
            }
        }
    }
}
