// Stand-in for SpreadsheetLight's SLDocument (the library is not served by any registry): only the
// members that Pay Consolidate calls. Worksheets are kept in memory and written as an .xlsx
// workbook with DocumentFormat.OpenXml on SaveAs.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace SpreadsheetLight
{
    /// <summary>
    /// Keeps each worksheet in memory as rows of text cells keyed by row and column number,
    /// matching sheet names without regard to case, and writes nothing to disk until SaveAs. SaveAs
    /// writes every sheet in the order it was added, one inline-string cell per non-null value,
    /// with the column letters built from the column number. Adding a sheet also selects it, and
    /// SetCellValue writes to whichever sheet is selected at the time.
    /// </summary>
    public class SLDocument
    {
        private readonly List<KeyValuePair<string, SortedDictionary<int, SortedDictionary<int, string>>>> sheets =
            new List<KeyValuePair<string, SortedDictionary<int, SortedDictionary<int, string>>>>();
        private string selected;

        /// <summary>
        /// A new document holds one empty worksheet, Sheet1, which is selected.
        /// </summary>
        public SLDocument()
        {
            AddWorksheet("Sheet1");
            selected = "Sheet1";
        }

        private int IndexOf(string name)
        {
            return sheets.FindIndex(s => string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase));
        }

        public bool AddWorksheet(string worksheetName)
        {
            if (string.IsNullOrEmpty(worksheetName) || IndexOf(worksheetName) != -1) return false;
            sheets.Add(new KeyValuePair<string, SortedDictionary<int, SortedDictionary<int, string>>>(
                worksheetName, new SortedDictionary<int, SortedDictionary<int, string>>()));
            selected = worksheetName;
            return true;
        }

        public bool SelectWorksheet(string worksheetName)
        {
            int i = IndexOf(worksheetName);
            if (i == -1) return false;
            selected = sheets[i].Key;
            return true;
        }

        /// <summary>
        /// The selected worksheet cannot be deleted, nor the last one.
        /// </summary>
        public bool DeleteWorksheet(string worksheetName)
        {
            int i = IndexOf(worksheetName);
            if (i == -1 || sheets.Count == 1 || string.Equals(sheets[i].Key, selected, StringComparison.OrdinalIgnoreCase)) return false;
            sheets.RemoveAt(i);
            return true;
        }

        /// <summary>
        /// Sets a text cell of the selected worksheet; rows and columns count from 1.
        /// </summary>
        public bool SetCellValue(int rowIndex, int columnIndex, string data)
        {
            if (rowIndex < 1 || columnIndex < 1) return false;
            var rows = sheets[IndexOf(selected)].Value;
            SortedDictionary<int, string> row;
            if (!rows.TryGetValue(rowIndex, out row))
            {
                rows[rowIndex] = row = new SortedDictionary<int, string>();
            }
            row[columnIndex] = data;
            return true;
        }

        public void SaveAs(string fileName)
        {
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wbPart = doc.AddWorkbookPart();
                wbPart.Workbook = new Workbook();
                Sheets sheetList = wbPart.Workbook.AppendChild(new Sheets());
                uint id = 1;
                foreach (var sheet in sheets)
                {
                    WorksheetPart wsPart = wbPart.AddNewPart<WorksheetPart>();
                    SheetData data = new SheetData();
                    foreach (var row in sheet.Value)
                    {
                        Row r = new Row { RowIndex = (uint)row.Key };
                        foreach (var cell in row.Value.Where(c => c.Value != null))
                        {
                            r.Append(new Cell
                            {
                                CellReference = ColumnName(cell.Key) + row.Key,
                                DataType = CellValues.InlineString,
                                InlineString = new InlineString(new Text(cell.Value) { Space = SpaceProcessingModeValues.Preserve })
                            });
                        }
                        data.Append(r);
                    }
                    wsPart.Worksheet = new Worksheet(data);
                    sheetList.Append(new Sheet { Id = wbPart.GetIdOfPart(wsPart), SheetId = id++, Name = sheet.Key });
                }
                wbPart.Workbook.Save();
            }
        }

        private static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                name = (char)('A' + (column - 1) % 26) + name;
            }
            return name;
        }
    }
}
