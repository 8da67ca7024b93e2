/*
 * Hosts the formation testing set-up control on a form over a TestProject, clicks three of its
 * buttons, and checks the sender that each of the constructor's three handlers receives. Find
 * searches the control tree depth first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.FormationTesting.Setup;
using Xunit;

namespace FENVITEC.IP.FormationTesting.Tests
{
    public class SetupScreenTests
    {
        /// <summary>
        /// Checks each child and then that child's own descendants before the next sibling, so the
        /// first match in that order wins; returns null when nothing matches.
        /// </summary>
        internal static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                var found = control as T;
                if (found != null && match(found))
                    return found;
                found = Find(control, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void TheSetupScreenHandsCloseNewSetAndTvdssToTheHost()
        {
            using (var project = new TestProject())
            using (var host = new Form())
            {
                // The control's project is expected to be this static's (see the assert after
                // Show), so it is set before the control is built. TestProject's Dispose clears
                // it.
                FormationTestingSetup.FormationTestingProjectInMemory = project.Project;
                object closed = null, newSet = null, tvdss = null;
                // The handlers are passed as close, TVDSS, then new set, which is not the order of
                // the variables.
                var setup = new FormationTestingSetup((s, e) => closed = s, (s, e) => tvdss = s, (s, e) => newSet = s) { Dock = DockStyle.Fill };
                host.Controls.Add(setup);
                host.Show();

                Assert.Same(project.Project, setup.FormationTestingProject);
                var tabs = Find<TabControl>(setup, t => true);
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == "Well Data");
                Find<Button>(setup, b => b.Text == "New Set...").PerformClick();
                Find<Button>(setup, b => b.Text == "TVDSS...").PerformClick();
                Find<Button>(setup, b => b.Text == "&Close").PerformClick();

                // New Set and TVDSS hand over the project's well, while Close hands over the
                // control itself.
                Assert.Same(project.Well, newSet);
                Assert.Same(project.Well, tvdss);
                Assert.Same(setup, closed);
            }
        }
    }
}
