/*
 * Declares a contract for building a spreadsheet export from Open XML stylesheet and named
 * worksheet objects, then exporting them in one call.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Callemex.Excel
{
    public interface IExportService
    {
        void SetFileName(string fileName);
        void AddStyleSheet(DocumentFormat.OpenXml.Spreadsheet.Stylesheet style);
        void AddWorksheet(DocumentFormat.OpenXml.Spreadsheet.Worksheet sheet, string sheetName);
        void AddSheetsAndExport();
    }
}
