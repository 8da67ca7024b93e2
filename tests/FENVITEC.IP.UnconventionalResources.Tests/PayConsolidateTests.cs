/*
 * Checks pay consolidation by writing two small tab-separated report files into a fresh temporary
 * folder and loading them through PayUtil into one shared PayData. The tests then check the zone
 * summaries, exports, parameter lists, load errors and the well deletion window. The constructor
 * fixes the call order: each file is parsed and added as a well; then the zone and well lists are
 * copied from what AddWell collected; CreateParmList builds ParmList; only then is
 * ParmListSelected filled from it. Dialogs raised during a call are answered or closed by Windows
 * Forms timers, which tick on the same message loop that the dialog runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using FENVITEC.IP.UnconventionalResources.PayConsolidate;
using Xunit;
using Timer = System.Windows.Forms.Timer;

// The windows of these tests share one message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENVITEC.IP.UnconventionalResources.Tests
{
    /// <summary>
    /// Pay Consolidate over two wells' report files: one in SI, one in field units, the second
    /// without the Grafton zone.
    /// </summary>
    public class PayConsolidateTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the folder name gives each test instance its own folder. Dispose deletes
        /// that folder together with everything written into it.
        /// </summary>
        readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "067p-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly PayUtil pu = new PayUtil();
        /// <summary>
        /// xUnit makes a new class instance for every test, so each test starts from freshly loaded
        /// wells and unchanged lists.
        /// </summary>
        readonly PayData data = new PayData();

        public PayConsolidateTests()
        {
            // Each row holds a parameter name, a unit, and then one value per zone in the order of
            // the Parameters line. Well B lists only Bedford, so it has no Grafton values at all.
            Load("A.txt", "30-001-1", "Well A", "si", "\tBedford\tGrafton",
                "Top Measured Depth\tm\t1000\t1200", "Gross Measured Thickness\tm\t100\t50");
            Load("B.txt", "30-001-2", "Well B", "field", "\tBedford",
                "Top Measured Depth\tft\t3000", "Gross Measured Thickness\tfeet\t328.084");
            // These copies depend on ZoneListOriginal and WellNameList, which the two AddWell
            // calls fill, so they must come after both Load calls.
            data.ZoneListDesired.AddRange(data.ZoneListOriginal);
            data.WellListSelected.AddRange(data.WellNameList);
            data.ZoneListSelected.AddRange(data.ZoneListOriginal);
            pu.CreateParmList(data);
            // ParmList exists only after CreateParmList, so this copy must follow it.
            data.ParmListSelected.AddRange(data.ParmList);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Builds a report with the header lines in a fixed order, a blank line, and the Parameters
        /// line. The zones argument begins with a tab so that zone names fall under the value
        /// columns that follow the unit column. It then parses the written file and adds the well.
        /// </summary>
        void Load(string name, string uwi, string well, string units, string zones, params string[] rows)
        {
            string[] lines = new[] { "UWI/API\t" + uwi, "Operator\tAcme", "Well\t" + well, "Program\tGasStorageCap",
                "Units\t" + units, "Date Time\t09/12/2010 10:15 AM", "", "Parameters\t" + zones }.Concat(rows).ToArray();
            string file = Path.Combine(root, name);
            File.WriteAllLines(file, lines);
            int error;
            // Both the path and the file's lines are passed. An error of 0 means the holder is
            // usable, and AddWell receives it as the well's data.
            object[] holder = pu.ExtractPayFile(file, File.ReadAllLines(file), out error);
            Assert.Equal(0, error);
            pu.AddWell(data, uwi, well, holder);
        }

        [Fact]
        public void SummaryPerZoneAndTotalOverWells()
        {
            pu.CreateZoneSummary(data, true);
            Assert.Equal(new[] { "Bedford", "Grafton", "Total" }, data.ZoneNames);

            // Each ZoneSummary entry is a grid for one zone. Row 0 holds the parameter names, row
            // 1 the units, and each row from 2 holds one well in selection order. Column 3 is the
            // well name and the parameters start at column 4.
            string[,] bedford = data.ZoneSummary[0];
            Assert.Equal("Top Measured Depth", bedford[0, 4]);
            Assert.Equal("m", bedford[1, 4]);
            Assert.Equal("1000.000", bedford[2, 4]);
            // Well B's field units were turned into SI on loading.
            Assert.Equal("914.400", bedford[3, 4]);
            // 3000 ft × 0.3048 = 914.400 m, and 328.084 ft × 0.3048 ≈ 100.000 m, which shows the
            // field values were stored in metres.
            Assert.Equal("100.000", bedford[3, 5]);
            // Well B has no Grafton zone, so its cell in that zone's grid is an empty string, not
            // zero.
            Assert.Equal("", data.ZoneSummary[1][3, 4]);

            // Over all zones a top takes the minimum and a thickness the sum.
            string[,] total = data.ZoneSummary[2];
            // For Well A, top = min(1000, 1200) = 1000 and thickness = 100 + 50 = 150. Well B has
            // only Bedford, so its total thickness is 100.
            Assert.Equal("1000.000", total[2, 4]);
            Assert.Equal("150.000", total[2, 5]);
            Assert.Equal("100.000", total[3, 5]);
            Assert.Equal("Well B", total[3, 3]);

            // Imperial output converts the stored SI values.
            data.UnitSys = 1;
            // With UnitSys set to 1 the stored 914.4 m is shown as 3000 ft, and the unit heading
            // changes from m to ft.
            pu.CreateZoneSummary(data, false);
            Assert.Equal("ft", data.ZoneSummary[0][1, 4]);
            Assert.Equal("3000.000", data.ZoneSummary[0][3, 4]);
        }

        [Fact]
        public void AFirstSelectedWellMissingFromTheJobLeavesTheHeadersAndTheExport()
        {
            // The unknown name takes row 2, so Well A moves to row 3. Its total thickness is still
            // 150, and the headers still come from the wells that do exist.
            data.WellListSelected.Insert(0, "Well Gone");
            pu.CreateZoneSummary(data, true);
            Assert.Equal("Top Measured Depth", data.ZoneSummary[0][0, 4]);
            Assert.Equal("150.000", data.ZoneSummary[2][3, 5]);

            // A failed export is reported in a message box, which is closed.
            Timer close = new Timer { Interval = 50 };
            // ToList copies the open forms first, because closing a form removes it from
            // Application.OpenForms while the loop runs.
            close.Tick += (s, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close(); };
            close.Start();
            pu.ExcelFile = Path.Combine(root, "pay.csv");
            bool written = pu.WriteZoneSummary(data);
            // The timer is stopped so that it cannot close windows belonging to later tests.
            close.Stop();
            Assert.True(written);
            // The missing well is still exported, as a row of empty quoted fields.
            Assert.Contains("\"\",\"\",\"\",\"\",\"\",\"\",", File.ReadAllText(pu.ExcelFile));
        }

        [Fact]
        public void PickingTheParametersAgainKeepsEachUnitBesideItsParameter()
        {
            // This second CreateParmList call follows the one in the constructor. ParmUnitList
            // must stay the same length as ParmList so each unit stays paired with its parameter.
            pu.CreateParmList(data);
            Assert.Equal(data.ParmList.Count, data.ParmUnitList.Count);
        }

        [Fact]
        public void OnlyStorageCapacityAndShaleLimitsReportsLoad()
        {
            int error;
            // A Program value other than GasStorageCap returns null with error 1. Text without the
            // header lines also returns null with error 1.
            Assert.Null(pu.ExtractPayFile("x.txt", new[] { "UWI/API\t1", "Operator\tA", "Well\tW", "Program\tOther",
                "Units\tsi", "Date Time\tnow", "Parameters\t\tZ", "Top Measured Depth\tm\t1" }, out error));
            Assert.Equal(1, error);
            Assert.Null(pu.ExtractPayFile("x.txt", new[] { "not a report" }, out error));
            Assert.Equal(1, error);
        }

        [Fact]
        public void DeletingWellsFromTheWindow()
        {
            // The window edits the shared PayData directly, so the assertions below read the
            // effect straight from data.
            frmDeleteWells form = new frmDeleteWells(data);
            form.Show();
            CheckedListBox list = (CheckedListBox)form.Controls.Find("checkedListBox1", true).Single();
            Assert.Equal(2, list.Items.Count);
            list.SetItemChecked(list.Items.IndexOf("Well A"), true);

            // The confirmation is answered Yes.
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Ampersands are removed because they mark keyboard mnemonics in button
                    // captions. Whatever open form has a Yes button gets it clicked.
                    Button yes = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (yes != null) yes.PerformClick();
                }
            };
            answer.Start();
            ((Button)form.Controls.Find("btnDelete", true).Single()).PerformClick();
            answer.Stop();

            // Deleting Well A removes it from the name list, the UWI list and the well object list
            // together, so the three lists stay parallel. Index 2 of a well object holds the well
            // name. DataSaved turns false to mark unsaved changes.
            Assert.Equal(new[] { "Well B" }, data.WellNameList);
            Assert.Equal(new[] { "30-001-2" }, data.UwiList);
            Assert.Equal("Well B", (string)data.WellObjList.Single()[2]);
            Assert.False(data.DataSaved);
        }

        [Fact]
        public void ModulesMenuLoadsTwoReportFilesAndExportsThemToAWorkbook()
        {
            string xlsx = Path.Combine(root, "entry.xlsx");
            using (ModulesMenu menu = new ModulesMenu(root))
            {
                // Each array pairs a dialog caption with the text to type (null for none) and the
                // button to press. The open dialog takes both report paths as one string of quoted
                // names.
                menu.Answer(new[] { "Select one or more text files", "\"" + Path.Combine(root, "A.txt") + "\" \"" + Path.Combine(root, "B.txt") + "\"", "Open" },
                    new[] { "Pay Consolidation", null, "OK" }, new[] { "Save File", xlsx, "Save" }, new[] { "Export to Spreadsheet", null, "No" });
                Form form = menu.Open("Pay Consolidate");
                ModulesMenu.Find<Button>(form, b => b.Name == "btExport").PerformClick();
            }
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(xlsx, false))
            {
                List<Sheet> sheets = doc.WorkbookPart.Workbook.Descendants<Sheet>().ToList();
                Assert.Equal(new[] { "Bedford", "Grafton", "Total" }, sheets.Select(s => s.Name.Value));
                Worksheet total = ((WorksheetPart)doc.WorkbookPart.GetPartById(sheets[2].Id)).Worksheet;
                // After the first two column-D cells come the well names, one per row in selection
                // order.
                Assert.Equal(new[] { "Well A", "Well B" }, total.Descendants<Cell>().Where(c => c.CellReference.Value.StartsWith("D")).Skip(2).Select(c => c.InnerText));
            }
        }

        [Fact]
        public void ExportToExcelWorkbookAndCsv()
        {
            pu.CreateZoneSummary(data, true);

            // The same WriteZoneSummary call writes either a workbook or comma-separated text; in
            // these tests the format follows the ExcelFile extension.
            pu.ExcelFile = Path.Combine(root, "pay.xlsx");
            Assert.True(pu.WriteZoneSummary(data));
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(pu.ExcelFile, false))
            {
                WorkbookPart wb = doc.WorkbookPart;
                List<Sheet> sheets = wb.Workbook.Descendants<Sheet>().ToList();
                Assert.Equal(new[] { "Bedford", "Grafton", "Total" }, sheets.Select(s => s.Name.Value));
                Worksheet total = ((WorksheetPart)wb.GetPartById(sheets[2].Id)).Worksheet;
                // Column F is the sixth column, after Count, API/UWI, Operator, Well and the top.
                // Row 3 is the first well, so this cell holds Well A's total thickness of 150.
                Cell cell = total.Descendants<Cell>().Single(c => c.CellReference == "F3");
                Assert.Equal("150.000", cell.InnerText);
            }

            pu.ExcelFile = Path.Combine(root, "pay.csv");
            Assert.True(pu.WriteZoneSummary(data));
            string csv = File.ReadAllText(pu.ExcelFile);
            // Each zone section starts with a zone label line, a blank line and a heading row.
            // Every field is quoted and followed by a comma, and lines end with \n.
            Assert.StartsWith("\"Zone\":,\"Bedford\",\n\n\"Count\",\"API/UWI\",\"Operator\",\"Well\",\"Top Measured Depth\",", csv);
            Assert.Contains("\"Zone\":,\"Total\",", csv);
            Assert.Contains("\"1\",\"30-001-1\",\"Acme\",\"Well A\",\"1000.000\",\"150.000\",", csv);
        }
    }
}
