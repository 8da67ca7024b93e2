/*
 * Checks readers of well files written into a temporary folder. An LAS log is read into header
 * values and curves, and a deviation survey is read from fixed-width, tab-delimited and LAS
 * layouts. A color bar is saved and read back. The tests pin down how null samples, bad numbers,
 * short lines and a decimal-comma culture are handled.
 */
using System.IO;
using System.Linq;
using Callemex.IO;
using Callemex.IO.DeviationSurvey;
using Callemex.IO.LAS;
using Xunit;

namespace Callemex.Tests
{
    public class FileReaderTests : TempFolder
    {
        /// <summary>
        /// An LAS 2.0 file with three depth steps and no wrapping. The INCL value at 1001.0 equals
        /// the NULL value -999.25, and UWI carries the well ID that the survey reader also picks
        /// up.
        /// </summary>
        private const string Las =
            "~Version Information\n" +
            " VERS.                 2.0 : CWLS LOG ASCII STANDARD - VERSION 2.0\n" +
            " WRAP.                  NO : ONE LINE PER DEPTH STEP\n" +
            "~Well Information\n" +
            " STRT.M             1000.0 : START DEPTH\n" +
            " STOP.M             1002.0 : STOP DEPTH\n" +
            " STEP.M                1.0 : STEP\n" +
            " NULL.             -999.25 : NULL VALUE\n" +
            " WELL.              WELL-7 : WELL\n" +
            " UWI .              42-001 : UNIQUE WELL ID\n" +
            "~Curve Information\n" +
            " DEPT.M                    : DEPTH\n" +
            " INCL.DEG                  : INCLINATION\n" +
            " AZM .DEG                  : AZIMUTH\n" +
            "~A  DEPT     INCL     AZM\n" +
            "1000.0   10.5   120.0\n" +
            "1001.0   -999.25   121.0\n" +
            "1002.0   11.0   122.0\n";

        [Fact]
        public void LasLogReadsItsSectionsAndCurvesWithNullsMarked()
        {
            var log = new WellLog(Write("well.las", Las));

            Assert.Equal("2.0", log.VersionNumber);
            Assert.Equal("42-001", log.UWI);
            Assert.Equal(1000.0, log.StartDepth);
            Assert.Equal(-999.25, log.Null);
            Assert.Equal(new[] { "DEPT", "INCL", "AZM" }, log.Curves.Select(c => c.Name));
            // The null sample comes back as the float -1e35 widened to double, not as -999.25, so
            // it stays in the curve as a marker.
            Assert.Equal(new[] { 10.5, -1e35f, 11.0 }, log.Curves[1].Points.Select(p => p.Y));
            Assert.Equal(new[] { 1000.0, 1001.0, 1002.0 }, log.Curves[2].Points.Select(p => p.X));

            // With true as the second argument the INCL curve keeps only 2 of its 3 points,
            // leaving out the null one.
            Assert.Equal(2, new WellLog(log.FilePath, true).Curves[1].Points.Count);
        }

        [Fact]
        public void DeviationSurveyParserFollowsTheFileLayout()
        {
            // A title line comes first, then header names in fixed-width columns of 12 and 10
            // characters, then two rows for the same UWI.
            var standard = new WellDeviationSurvey(Write("standard.dev",
                "Deviation survey of well 7\n" +
                "UWI".PadRight(12) + "MD".PadLeft(10) + "Inc".PadLeft(10) + "Azm".PadLeft(10) + "\n" +
                "42-001".PadRight(12) + "1000.0".PadLeft(10) + "10.5".PadLeft(10) + "120.0".PadLeft(10) + "\n" +
                "42-001".PadRight(12) + "1100.0".PadLeft(10) + "12.0".PadLeft(10) + "125.0".PadLeft(10) + "\n"));
            // The TVD column of the tab layout is expected on the TVDRE property.
            var tabs = new WellDeviationSurvey(Write("tabs.dev", "MD\tInc\tAzm\tTVD\n1000\t10.5\t120\t990\n"));
            var las = new WellDeviationSurvey(Write("survey.las", Las));

            Assert.Equal(new[] { "UWI", "MD", "Inc", "Azm" }, standard.Headers.Select(h => h.ColumnName));
            Assert.Equal(new[] { "42-001", "42-001" }, standard.Rows.Select(r => r.UWI));
            Assert.Equal(new[] { 1100.0, 12.0, 125.0 }, new[] { standard.Rows[1].MD, standard.Rows[1].Inclination, standard.Rows[1].Azimuth });

            Assert.Equal(new[] { 1000, 10.5, 120, 990 }, new[] { tabs.Rows[0].MD, tabs.Rows[0].Inclination, tabs.Rows[0].Azimuth, tabs.Rows[0].TVDRE });

            // Read as a survey, the LAS file gets an MD header ahead of its own curve names. Each
            // depth step becomes a row, the null step included, so Rows[2] is depth 1002.
            Assert.Equal(new[] { "MD", "DEPT", "INCL", "AZM" }, las.Headers.Select(h => h.ColumnName));
            Assert.Equal(new[] { 1002.0, 11.0, 122.0 }, new[] { las.Rows[2].MD, las.Rows[2].Inclination, las.Rows[2].Azimuth });
            Assert.Equal("42-001", las.Rows[0].UWI);
        }

        [Fact]
        public void DeviationSurveyDropsAllRowsAtABadNumberAfterGoodOnes()
        {
            // The first data row fails on x and the third on bad. Even the good middle row is not
            // kept, so the survey ends up empty.
            var survey = new WellDeviationSurvey(Write("bad.dev", "MD\tInc\tAzm\nx\t1\t2\n1000\t10.5\t120\n1100\tbad\t125\n"));

            Assert.Empty(survey.Rows);
        }

        [Fact]
        public void LasLogReadsItsCurvesOnAMachineWithADecimalComma()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // fr-FR uses a comma as its decimal separator, so the reader has to parse the file's
            // dots whatever the thread culture is. The finally block restores the culture for
            // later tests on this thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            try
            {
                var log = new WellLog(Write("well.las", Las));

                Assert.Equal(new[] { 1000.0, 1001.0, 1002.0 }, log.Curves[2].Points.Select(p => p.X));
                Assert.Equal(new[] { 10.5, -1e35f, 11.0 }, log.Curves[1].Points.Select(p => p.Y));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DeviationSurveyReadsShortLinesAndATextColumnAtTheLineEnd()
        {
            // UWI is the last column here, and the second row stops after Inc, so its UWI reads as
            // null while MD and Inc still parse.
            var standard = new WellDeviationSurvey(Write("standard.dev",
                "MD".PadLeft(10) + "Inc".PadLeft(10) + "Azm".PadLeft(10) + "  UWI\n" +
                "1000.0".PadLeft(10) + "10.5".PadLeft(10) + "120.0".PadLeft(10) + "  42-001\n" +
                "1100.0".PadLeft(10) + "12.0".PadLeft(10) + "\n"));
            var tabs = new WellDeviationSurvey(Write("tabs.dev", "MD\tInc\tAzm\tTVD\n1000\t10.5\t120\t990\n1100\t12.0\n"));

            Assert.Equal(new[] { "42-001", null }, standard.Rows.Select(r => r.UWI));
            Assert.Equal(new[] { 1100.0, 12.0 }, new[] { standard.Rows[1].MD, standard.Rows[1].Inclination });
            Assert.Equal(new[] { 1000.0, 1100.0 }, tabs.Rows.Select(r => r.MD));
            Assert.Equal(12.0, tabs.Rows[1].Inclination);
        }

        [WindowsFact]
        public void ColorBarFileSavesAndReadsItsColors()
        {
            var path = Path.Combine(Folder, "bar.clr");
            var bar = new ColorBarFile(path, true);
            bar.Colors.Add(new ColorRgba(1, 2, 3, 255));
            bar.Colors.Add(new ColorRgba(200, 100, 50, 255));
            bar.SaveColorBar();

            // A second object opened with false reads the saved file, and its colors must match in
            // the same order.
            Assert.Equal(bar.Colors, new ColorBarFile(path, false).Colors);
        }
    }
}
