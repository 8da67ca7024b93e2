/*
 * Builds a one-sheet workbook through the export service and reads the written file back with the
 * Open XML SDK. It checks the sheet name and the cell texts, then the Excel serial number for a
 * date.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Callemex.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace Callemex.Tests
{
    public class ExportServiceTests : TempFolder
    {
        [Fact]
        public void ExportWritesAWorkbookWithTheSheetsAndCells()
        {
            var path = Path.Combine(Folder, "export.xlsx");
            var export = new ExportService();
            export.SetFileName(path);
            export.AddStyleSheet(ExportService.CreateEconomicsStyleSheet());
            var row = new Row { RowIndex = 1 };
            row.Append(ExportService.AddCell("A1", CellValues.String, 0u, "Depth"));
            row.Append(ExportService.AddCell("B1", CellValues.Number, 0u, "1234.5"));
            var worksheet = new Worksheet();
            worksheet.Append(ExportService.SetColumnWidths(new Collection<Column> { ExportService.ColumnWidth(1, 2, 20.0) }));
            worksheet.Append(ExportService.AddRows(new Collection<Row> { row }));
            export.AddWorksheet(worksheet, "Wells");
            export.AddSheetsAndExport();

            using (var document = SpreadsheetDocument.Open(path, false))
            {
                var sheet = document.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Single();
                Assert.Equal("Wells", sheet.Name.Value);
                var cells = ((WorksheetPart)document.WorkbookPart.GetPartById(sheet.Id)).Worksheet.Descendants<Cell>().ToList();
                // Both cells give their literal text, so the string cell holds its value itself
                // rather than a shared-string index.
                Assert.Equal(new[] { "Depth", "1234.5" }, cells.Select(c => c.InnerText));
            }

            // Excel serial days start at 1 on 1 January 1900 and also count a 29 February 1900
            // that never existed, so 1 March is 31 + 29 + 1 = 61.
            Assert.Equal(61, ExportService.GetExcelDateTime(new DateTime(1900, 3, 1)));
        }
    }
}
