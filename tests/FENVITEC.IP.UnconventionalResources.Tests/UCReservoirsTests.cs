/*
 * Drives the UC Reservoirs windows as a user would, over one Gas, Oil, Water and Rock set per
 * test. It checks the values the windows write back into those objects against direct calls to the
 * same correlations and unit conversions. Enter types text, marks the box as modified, and invokes
 * the window's private Leave handler through reflection, because setting Text in code does not
 * raise Leave. Buttons are pressed with PerformClick, and Dispose closes every form still open so
 * the next test starts with none. The tests also exercise the graph windows, parameter-file round
 * trips and the ModulesMenu host.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENVITEC.IP.LowPermTools;
using FENVITEC.IP.UnconventionalResources.UCReservoirs;
using Xunit;

namespace FENVITEC.IP.UnconventionalResources.Tests
{
    /// <summary>
    /// The UC Reservoirs windows as the host opens them, on shared Gas, Oil, Water and Rock objects.
    /// </summary>
    public class UCReservoirsTests : IDisposable
    {
        readonly Gas g = new Gas();
        readonly Oil o = new Oil();
        readonly Water w = new Water();
        readonly Rock r = new Rock();
        readonly ReadForm rf = new ReadForm();
        /// <summary>
        /// This converter is used only to compute expected values in the same units the windows
        /// convert to.
        /// </summary>
        readonly FENVITEC.IP.LowPermTools.Units un = new FENVITEC.IP.LowPermTools.Units();

        public void Dispose()
        {
            // The open forms are copied first, because closing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Close();
            }
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws when the name is missing or matches more than one control, so a
            // renamed control fails the test immediately.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Types into a box and leaves it, as the user does.</summary>
        static void Enter(Form form, string box, string text, string handler)
        {
            TextBox t = Find<TextBox>(form, box);
            t.Text = text;
            // Setting Text in code leaves Modified false, so it is set by hand, as typing would
            // set it.
            t.Modified = true;
            MethodInfo m = null;
            // Starts at the form's own type and walks up through its base types, because GetMethod
            // with NonPublic does not return private methods declared on a base class.
            for (Type type = form.GetType(); m == null; type = type.BaseType)
                m = type.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(form, new object[] { t, EventArgs.Empty });
        }

        [Fact]
        public void GasStorageCapacityFormComputesInFieldUnits()
        {
            frmStorCap form = new frmStorCap(g, o, w, r, rf);
            form.Show();
            // Selecting field units makes 2000 read as psia. g.Pres holds the value in kPa
            // absolute, so the expected value is converted the same way.
            Find<RadioButton>(form, "rbOFUnit").Checked = true;
            Enter(form, "txtP", "2000", "txtP_Leave");
            Assert.Equal(un.UconvertNU(2000, "psia", "kpaa"), g.Pres, 6);

            Find<Button>(form, "btUpdate").PerformClick();
            Assert.True(r.Gst > 0);
            // The text box shows the Rock's total storage, converted from cm3/g to scf/ton with
            // three decimals. The total equals the sum of its three parts.
            Assert.Equal(un.UconvertNU(r.Gst, "cm3/g", "scf/ton").ToString("F3"), Find<TextBox>(form, "txtTG").Text);
            Assert.Equal(r.Gsa + r.Gsf + r.Gsd, r.Gst, 12);
        }

        [Fact]
        public void ModulesMenuOpensEachWindowAndGasStorageCapacityTakesTypedInput()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "067m-" + Guid.NewGuid().ToString("N"))).FullName;
            using (ModulesMenu menu = new ModulesMenu(folder))
            {
                // Every UC Reservoirs entry in the menu must open a visible window. The storage
                // capacity window is then found among the open forms.
                foreach (string caption in menu.Captions.Where(c => c.StartsWith("UC Reservoirs: ")))
                    Assert.True(menu.Open(caption).Visible, caption);
                Form form = Application.OpenForms.OfType<frmStorCap>().Single();
                Find<Button>(form, "btUpdate").PerformClick();
                double atStart = double.Parse(Find<TextBox>(form, "txtTG").Text);
                Enter(form, "txtP", "30000", "txtP_Leave");
                Find<Button>(form, "btUpdate").PerformClick();
                // Raising the pressure from the starting value to 30000 must increase the total
                // storage shown.
                Assert.True(double.Parse(Find<TextBox>(form, "txtTG").Text) > atStart);

                // An empty field is refused with a message, and the box shows the pressure kept.
                menu.Answer(new[] { "Improper Conversion", null, "OK" });
                Enter(form, "txtP", "", "txtP_Leave");
                Assert.Equal("30000.0", Find<TextBox>(form, "txtP").Text);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void StorageAndRecoveryGraphsPlotThreeCurves()
        {
            frmStorCap form = new frmStorCap(g, o, w, r, rf);
            form.Show();
            // The pressure is recorded so the test can confirm that drawing both graphs leaves
            // g.Pres unchanged.
            double pres = g.Pres;
            Find<Button>(form, "btStGraph").PerformClick();
            Find<Button>(form, "btRecoveryGraph").PerformClick();
            Assert.Equal(pres, g.Pres);

            Chart2D storage = Application.OpenForms.OfType<frmGStGraph>().Single().Controls.OfType<Chart2D>().Single();
            Chart2D recovery = Application.OpenForms.OfType<frmGRecGraph>().Single().Controls.OfType<Chart2D>().Single();
            Assert.Equal(new[] { "Total Storage Cap", "Free Gas Storage Cap", "Adsorbed Gas Storage Cap" },
                storage.C2DataCollection.DataSeriesList.Cast<DataSeries>().Select(s => s.SeriesName));
            Assert.Equal(3, recovery.C2DataCollection.DataSeriesList.Count);
            // The storage x axis must reach at least the reservoir pressure. The recovery y axis
            // tops out at 1, so recovery is plotted as a fraction.
            Assert.True(storage.C2XAxis.XLimMax >= pres);
            Assert.Equal(1f, recovery.C2YAxis.YLimMax);

            // The total curve is drawn in blue on the white plot.
            using (Bitmap bmp = new Bitmap(storage.Width, storage.Height))
            {
                // DrawToBitmap renders the chart off screen. The scan stops at the first strongly
                // blue pixel, one with blue above 200 and red and green below 60.
                storage.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bool blue = false;
                for (int x = 0; x < bmp.Width && !blue; x++)
                    for (int y = 0; y < bmp.Height && !blue; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        blue = c.B > 200 && c.R < 60 && c.G < 60;
                    }
                Assert.True(blue);
            }
        }

        [Fact]
        public void OilStorageCapacityFormComputesOilGasAndWaterInPlace()
        {
            // The oil and water saturations sum to 1.
            r.So = 0.6;
            r.Sw = 0.4;
            frmOilStoreCap form = new frmOilStoreCap(g, o, w, r);
            form.Show();
            Find<Button>(form, "btUpdate").PerformClick();
            // Oil volume per unit rock is Phi·So/Bo, oil in place is 1E6·Area·Thick times that,
            // and gas is the dissolved gas of the oil plus that of the water.
            Assert.Equal(r.Phi * r.So / o.Bopt, r.Gsvo, 12);
            Assert.Equal(1E6 * r.Area * r.Thick * r.Gsvo, r.Oip, 6);
            Assert.Equal(r.Gsvo * o.RsTot + r.Gsvw * w.Rspt, r.Gsvg, 12);
            Assert.Equal(r.Gsvo.ToString("F4"), Find<TextBox>(form, "txtGO").Text);
        }

        [Fact]
        public void FluidFormShowsGasOilAndWaterProperties()
        {
            frmFluid form = new frmFluid(g, o, w);
            form.Show();
            Find<Button>(form, "btUpdate").PerformClick();
            // The window's results must match the water and gas correlations called directly at
            // the reservoir temperature and pressure.
            Assert.Equal(w.BW(g.Tres, g.Pres, w.Wsal), w.Bwpt, 12);
            Assert.Equal(w.Bwpt.ToString("F4"), Find<TextBox>(form, "txtWfvf").Text);
            Assert.Equal(g.ZG(g.Tres, g.Pres, g.GwsGrav, g.YH2S, g.YCO2, g.YN2), g.Zpt, 12);
        }

        [Fact]
        public void FluidFormHandsThePickedCorrelationsToTheGasAndOil()
        {
            frmFluid form = new frmFluid(g, o, w);
            form.Show();
            // Changing either combo box sets the method name on the Gas or Oil object straight
            // away, without Update being pressed.
            Find<ComboBox>(form, "listBoxGZ").SelectedIndex = 1;
            Find<ComboBox>(form, "listBoxOUSVis").SelectedIndex = 1;
            Assert.Equal("ERCB", g.ZMethod);
            Assert.Equal("AM", o.UsOilVisMethod);
        }

        [Fact]
        public void UnitsFormConvertsTheNumberTypedBeforeEnter()
        {
            frmUnits form = new frmUnits();
            form.Show();
            Find<TextBox>(form, "txtUnit1").Text = "m";
            Find<TextBox>(form, "txtUnit2").Text = "ft";
            Find<TextBox>(form, "txtVal1").Text = "2";
            // Enter presses the accept button while the number box keeps the focus.
            ((Button)form.AcceptButton).PerformClick();
            // 2 m converts to about 6.562 ft, and the result is compared to six decimals.
            Assert.Equal(un.UconvertNU(2, "m", "ft"), double.Parse(Find<TextBox>(form, "txtVal2").Text), 6);
        }

        [Fact]
        public void ParameterFileSavedByTheToolLoadsBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "067f-" + Guid.NewGuid().ToString("N") + ".txt");
            r.Gr = 123.25;
            r.Phi = 0.0625;
            // The values are saved from one set of objects and loaded into fresh objects, so the
            // checked values can only have come from the file.
            FileIO.SaveFileContents(g, o, r, w, file);
            Rock loaded = new Rock();

            // A file that cannot be read is reported in a message box, which is closed.
            Timer close = new Timer { Interval = 50 };
            close.Tick += (s, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close(); };
            close.Start();
            FileIO.LoadFileContents(new Gas(), new Oil(), loaded, new Water(), File.ReadAllLines(file));
            close.Stop();
            File.Delete(file);

            Assert.Equal(123.25, loaded.Gr);
            Assert.Equal(0.0625, loaded.Phi);
        }

        [Fact]
        public void ResistivityFormLinksSalinityAndResistivity()
        {
            frmResist form = new frmResist();
            form.Show();
            // Typing a salinity computes Rw through Water.Rw with 25 as its first argument. Typing
            // a resistivity of 0.5 then back-solves the salinity so that Rw(25, Sal) returns 0.5.
            Enter(form, "txtSal", "50000", "txtSal_Leave");
            Assert.Equal(new Water().Rw(25, 50000), form.Rw, 9);
            Enter(form, "txtRes", "0.5", "txtRes_Leave");
            Assert.Equal(0.5, new Water().Rw(25, form.Sal), 9);
        }
    }
}
