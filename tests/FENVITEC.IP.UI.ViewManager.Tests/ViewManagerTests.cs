/*
 * Tests the view manager, which opens screens from a type name string of the form "Namespace.Type,
 * Assembly" that NameOf builds. The screens can be WinForms forms or VCL forms, and the tests
 * cover four cases: a WinForms form owned by a VCL form, a VCL form shown modally, a screen reused
 * as a single instance, and a static entry method called by name. ReportForm is the WinForms
 * screen, and its static Open joins its arguments so the result can be checked. ChartWindow is a
 * VCL MDI child that records its newest instance in Current, so a timer can close it while the
 * modal call blocks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;
using FENVITEC.IP.UI.ViewManager;
using Xunit;

namespace FENVITEC.IP.UI.ViewManager.Tests
{
    public class ReportForm : Form
    {
        /// <summary>
        /// StartForm calls this by name, so ("W-1", 3) comes back as "W-1#3".
        /// </summary>
        public static object Open(string well, int run)
        {
            return well + "#" + run;
        }
    }

    public class ChartWindow : TForm
    {
        public static ChartWindow Current;

        public ChartWindow(Component AOwner) : base(AOwner)
        {
            // The window starts as an MDI child, so the dialog test can see ShowDialog switch it
            // back to fsNormal.
            FormStyle = TFormStyle.fsMDIChild;
            // The constructor publishes the instance because ShowDialog does not return the window
            // until it has closed.
            Current = this;
        }
    }

    public class ViewManagerTests
    {
        private static string NameOf<T>()
        {
            return typeof(T).FullName + ", " + typeof(T).Assembly.GetName().Name;
        }

        [Fact]
        public void WinFormsScreenOpensByTypeNameOwnedByAVclForm()
        {
            using (var owner = new TForm(null))
            {
                owner.Show();

                var report = (Form)ViewManager.ShowForm(NameOf<ReportForm>(), owner);

                Assert.True(report.Visible);
                // The owner is the WinForms control that wraps the VCL form's window handle, not
                // the VCL object itself.
                Assert.Same(Control.FromHandle(owner.Handle), report.Owner);
                report.Dispose();
            }
        }

        [Fact]
        public void VclScreenShownAsDialogLeavesMdiAndIsCentred()
        {
            // ShowDialog blocks until the window closes, so this timer closes the window after
            // about 200 ms, and the finally disposes the timer even if the call throws.
            var timer = new Timer { Interval = 200 };
            ChartWindow shown = null;
            timer.Tick += (sender, e) => ChartWindow.Current?.Close();
            timer.Start();
            try
            {
                shown = (ChartWindow)ViewManager.ShowDialog(NameOf<ChartWindow>());
            }
            finally
            {
                timer.Dispose();
            }

            Assert.Equal(TFormStyle.fsNormal, shown.FormStyle);
            Assert.Equal(TPosition.poScreenCenter, shown.Position);
            shown.Dispose();
        }

        [Fact]
        public void SingleInstanceScreenIsReusedUntilDisposed()
        {
            var first = (Form)ViewManager.ShowSingleInstance(NameOf<ReportForm>());
            // Hiding the form lets the next call show that the same instance is shown again, not
            // just returned.
            first.Hide();

            Assert.Same(first, ViewManager.ShowSingleInstance(NameOf<ReportForm>()));
            Assert.True(first.Visible);
            first.Dispose();
            // Once the first form is disposed, the manager makes a new instance.
            var second = (Form)ViewManager.ShowSingleInstance(NameOf<ReportForm>());
            Assert.NotSame(first, second);
            second.Dispose();
        }

        [Fact]
        public void EntryMethodIsCalledByNameAndUnknownNamesFail()
        {
            Assert.Equal("W-1#3", ViewManager.StartForm(NameOf<ReportForm>(), "Open", "W-1", 3));
            // Found by its simple name among the loaded assemblies, without the assembly name.
            Assert.Equal("W-2#1", ViewManager.StartForm(typeof(ReportForm).FullName, "Open", "W-2", 1));
            // An unresolvable type name throws ArgumentException.
            Assert.Throws<ArgumentException>(() => ViewManager.ShowForm("Nowhere.NoForm, Nowhere"));
            // CreateControl throws for a type that is not a control, while CreateForm returns null
            // for the same type.
            Assert.Throws<ArgumentException>(() => ViewManager.CreateControl(NameOf<ViewManagerTests>()));
            Assert.Null(ViewManager.CreateForm(NameOf<ViewManagerTests>()));
        }
    }
}
