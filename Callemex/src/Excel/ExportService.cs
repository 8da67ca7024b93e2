/*
 * Builds an .xlsx workbook on disk with the Open XML SDK, creating the document, the workbook part
 * and the sheet bookkeeping lazily on first use. Callers set the file name, optionally add a
 * stylesheet, add each worksheet with its tab name, then call AddSheetsAndExport, which writes the
 * sheet list into the workbook and closes the file. The static helpers assemble worksheet pieces
 * (cells, column widths, row data) and a fixed stylesheet. The positions of that stylesheet's cell
 * formats are the style indexes passed to AddCell. The date helpers turn a DateTime into the
 * serial number Excel stores for dates.
 */
#region

using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;



#endregion

namespace Callemex.Excel
{
    #region

    #endregion

    public class ExportService : IExportService
    {
        /// <summary>
        /// Created on the first read of Package, using whatever FileName holds at that moment.
        /// </summary>
        private SpreadsheetDocument package = null;
        private WorkbookPart workBookPart;
        /// <summary>
        /// Path the document is created at; a change only takes effect if it happens before
        /// anything reads Package, since creation happens once.
        /// </summary>
        private string FileName = "ExcelExport.xlsx";

        /// <summary>
        /// Worksheet parts in the order they were added; that order becomes the tab order and the
        /// SheetId sequence at export.
        /// </summary>
        private Collection<WorksheetPart> workSheetParts;
        /// <summary>
        /// Maps each worksheet part to the tab name given in AddWorksheet; it is read back when the
        /// Sheet entries are built.
        /// </summary>
        private Dictionary<WorksheetPart, string> sheetNames;

        public ExportService()
            : base()
        {
            ;
        }

        #region Properties

        internal SpreadsheetDocument Package
        {
            get
            {
                // Because of this lazy creation, the file is created by the first call to
                // AddStyleSheet or AddWorksheet, not by the constructor.
                if (package == null)
                {
                    package = SpreadsheetDocument.Create(FileName,
                        SpreadsheetDocumentType.Workbook);
                }
                return package;
            }
        }


        internal WorkbookPart WorkBookPart
        {
            get
            {
                // Only one workbook part is added per package; later reads reuse it.
                if (workBookPart == null)
                {
                    workBookPart = Package.AddWorkbookPart();
                }
                return workBookPart;
            }
        }


        internal Collection<WorksheetPart> WorkSheetParts
        {
            get
            {
                if (workSheetParts == null)
                {
                    workSheetParts = new Collection<WorksheetPart>();
                }
                return workSheetParts;
            }
        }


        internal Dictionary<WorksheetPart, string> SheetNames
        {
            get
            {
                if (sheetNames == null)
                {
                    sheetNames = new Dictionary<WorksheetPart, string>();
                }
                return sheetNames;
            }
        }

        #endregion

        /// <summary>
        /// Has to run before AddStyleSheet or AddWorksheet, because either of them creates the
        /// package under the current name.
        /// </summary>
        public void SetFileName(string fileName)
        {
            this.FileName = fileName;
        }

        /// <summary>
        /// Reuses an existing styles part when there is one, so a second call replaces the
        /// stylesheet instead of adding another part. StyleIndex values on cells refer to positions
        /// in this stylesheet's CellFormats list.
        /// </summary>
        public void AddStyleSheet(Stylesheet style)
        {
            WorkbookStylesPart workbookStylesPart =
                WorkBookPart.WorkbookStylesPart;
            if (workbookStylesPart == null)
            {
                workbookStylesPart =
                    WorkBookPart.AddNewPart<WorkbookStylesPart>();
            }
            workbookStylesPart.Stylesheet = style;
            workbookStylesPart.Stylesheet.Save();

        }

        /// <summary>
        /// Each call adds a new worksheet part, so the dictionary key is always fresh. The name is
        /// kept aside because the Sheet element that carries it is only built at export, once all
        /// parts exist.
        /// </summary>
        public void AddWorksheet(Worksheet sheet, string sheetName)
        {
            WorksheetPart worksheetPart =
                WorkBookPart.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = sheet;
            worksheetPart.Worksheet.Save();
            WorkSheetParts.Add(worksheetPart);
            SheetNames.Add(worksheetPart, sheetName);
        }

        /// <summary>
        /// Meant as the last call: it closes the package, after which no more parts can be written
        /// to it.
        /// </summary>
        public void AddSheetsAndExport()
        {
            Sheets sheets = new Sheets();
            // Outputs Worksheets
            UInt32Value id = 1;
            // SheetIds start at 1 and rise by one per part, so three added worksheets get ids 1, 2
            // and 3 in insertion order.
            foreach (WorksheetPart sheetPart in WorkSheetParts)
            {
                Sheet sheet = new Sheet();
                sheet.Name = SheetNames[sheetPart];
                sheet.SheetId = id;
                // The relationship id ties the Sheet entry to its worksheet part; the sheet
                // content is found through it.
                sheet.Id = WorkBookPart.GetIdOfPart(sheetPart);
                sheets.Append(sheet);
                id++;
            }

            // A new Workbook element replaces any earlier one, so the whole sheet list is written
            // here in one piece.
            Workbook workbook = new Workbook();
            workbook.Append(sheets);

            Package.WorkbookPart.Workbook = workbook;
            Package.WorkbookPart.Workbook.Save();

            // Closing writes all parts out to the file named by FileName.
            Package.Close();
            // FileName is cleared after the close.
            this.FileName = "";
        }

        /// <summary>
        /// Counts days from 31 Dec 1899, so 1 Jan 1900 gives 1, and the time of day becomes the
        /// fraction (noon adds 0.5). Excel treats 1900 as a leap year, so every moment after 28 Feb
        /// 1900 23:59:59 is moved one day forward. For example, 1 Mar 1900 becomes 2 Mar 1900
        /// before the subtraction and yields 61, the serial Excel uses for that date.
        /// </summary>
        public static double GetExcelDateTime(DateTime dateTime)
        {
            var excelBaseDate = new DateTime(1900, 01, 01, 00, 00, 00).AddDays(-1);
            var leapYearDate = new DateTime(1900, 02, 28, 23, 59, 59);

            int offset = (dateTime > leapYearDate) ? 1 : 0;

            return dateTime.AddDays(offset) .Subtract(excelBaseDate).TotalDays;
        }

        /// <summary>
        /// Floors the serial to drop the time of day, e.g. 1 Mar 1900 18:00 gives 61.75 and then
        /// 61; Math.Floor moves values below zero further down, not toward zero.
        /// </summary>
        public static int GetExcelDate(DateTime date)
        {
            double val = GetExcelDateTime(date);

            return (int)Math.Floor(val);
        }

        /// <summary>
        /// styleIndex is a position in the CellFormats list of the workbook's stylesheet; with
        /// CreateEconomicsStyleSheet, 3 gives two decimals and 4 gives text. The value is stored as
        /// the given string, and cellType decides how it is read.
        /// </summary>
        [CLSCompliant(false)]
        public static Cell AddCell(StringValue location, CellValues cellType, uint styleIndex, string value)
        {
            Cell cell = new Cell();
            cell.DataType = cellType;
            cell.StyleIndex = styleIndex;
            cell.CellReference = location;
            cell.CellValue = new CellValue(value);
            return cell;
        }

        /// <summary>
        /// A null collection yields an empty Columns element rather than null, unlike AddRows.
        /// </summary>
        public static Columns SetColumnWidths(Collection<Column> myColumns)
        {
            Columns columns = new Columns();
            if (myColumns != null)
            {
                foreach (var column in myColumns)
                {
                    columns.Append(column);
                }
            }
            return columns;
        }

        /// <summary>
        /// Min and Max are 1-based inclusive column numbers, so (1, 3, 20) sets columns A to C to
        /// width 20; CustomWidth marks the width as set explicitly.
        /// </summary>
        [CLSCompliant(false)]
        public static Column ColumnWidth(uint startColumnIndex, uint endColumnIndex, double width)
        {
            return new Column
            {
                Min = startColumnIndex,
                Max = endColumnIndex,
                Width = width,
                CustomWidth = true
            };
        }

        /// <summary>
        /// Returns null for a null collection, so callers need to check before placing the result
        /// in a Worksheet; rows keep the given order.
        /// </summary>
        public static SheetData AddRows(Collection<Row> rows)
        {
            if (rows == null)
            {
                return null;
            }

            SheetData sheetData = new SheetData();

            foreach (var row in rows)
            {
                sheetData.Append(row);
            }

            return sheetData;
        }

        /// <summary>
        /// Every FontId, FillId, BorderId and NumberFormatId below is a position in a list built
        /// earlier in this method. Reordering or inserting entries would change the meaning of
        /// every style index that callers pass.
        /// </summary>
        public static Stylesheet CreateEconomicsStyleSheet()
        {
            //  Font index 0.
            Fonts fonts = new Fonts();

            //Normal Font
            Font normalFont = new Font();
            FontName fn = new FontName();
            fn.Val = StringValue.FromString("Calibri");
            FontSize fs = new FontSize();
            fs.Val = DoubleValue.FromDouble(10.0);
            normalFont.FontName = fn;
            normalFont.FontSize = fs;
            fonts.Append(normalFont);

            //Bold header font.
            Font headerFont = new Font();
            headerFont.Bold = new DocumentFormat.OpenXml.Spreadsheet.Bold();
            fn = new FontName();
            fn.Val = StringValue.FromString("Palatino Linotype");
            fs = new FontSize();
            fs.Val = DoubleValue.FromDouble(18.0);
            headerFont.FontName = fn;
            headerFont.FontSize = fs;
            fonts.Append(headerFont);

            //Bold Column Header Font
            Font boldColumnHeaderFont = new Font();
            boldColumnHeaderFont.Bold = new DocumentFormat.OpenXml.Spreadsheet.Bold();
            fn = new FontName();
            fn.Val = StringValue.FromString("Calibri");
            fs = new FontSize();
            fs.Val = DoubleValue.FromDouble(10.0);
            boldColumnHeaderFont.FontName = fn;
            boldColumnHeaderFont.FontSize = fs;
            fonts.Append(boldColumnHeaderFont);

            // Fonts by position are 0 normal 10-point Calibri, 1 bold 18-point header and 2 bold
            // 10-point column header; each Count is set after the last append so it matches the
            // children.
            fonts.Count = (UInt32Value)(uint)fonts.ChildElements.Count;

            // Fills.

            Fills fills = new Fills();

            // Fill 0.
            // The first two fills are reserved by Excel for MS internal stuff.
            Fill fill0 = new Fill();
            var patternFill0 = new PatternFill();
            patternFill0.PatternType = PatternValues.None;
            fill0.PatternFill = patternFill0;
            fills.Append(fill0);

            // Fill 1.
            Fill fill1 = new Fill();
            var patternFill1 = new PatternFill();
            patternFill1.PatternType = PatternValues.Gray125;
            fill1.PatternFill = patternFill1;
            fills.Append(fill1);

            // Fill 2.
            Fill fill2 = new Fill();
            var patternFill2 = new PatternFill();
            patternFill2.PatternType = PatternValues.Solid;
            patternFill2.ForegroundColor = new ForegroundColor { Rgb = HexBinaryValue.FromString("00ff9728"), };
            patternFill2.BackgroundColor = new BackgroundColor { Rgb = patternFill2.ForegroundColor.Rgb, };
            fill2.PatternFill = patternFill2;
            fills.Append(fill2);

            fills.Count = (UInt32Value)(uint)fills.ChildElements.Count;

            //	Border index 0.
            Borders borders = new Borders();

            // Border 0 has empty sides and draws no lines; border 1 draws thin lines on all four
            // sides.
            Border border0 = new Border();
            border0.LeftBorder = new LeftBorder();
            border0.RightBorder = new RightBorder();
            border0.TopBorder = new TopBorder();
            border0.BottomBorder = new BottomBorder();
            border0.DiagonalBorder = new DiagonalBorder();
            borders.Append(border0);

            Border border1 = new Border();
            border1.LeftBorder = new LeftBorder();
            border1.LeftBorder.Style = BorderStyleValues.Thin;
            border1.RightBorder = new RightBorder();
            border1.RightBorder.Style = BorderStyleValues.Thin;
            border1.TopBorder = new TopBorder();
            border1.TopBorder.Style = BorderStyleValues.Thin;
            border1.BottomBorder = new BottomBorder();
            border1.BottomBorder.Style = BorderStyleValues.Thin;
            border1.DiagonalBorder = new DiagonalBorder();
            borders.Append(border1);

            borders.Count = (UInt32Value)(uint)borders.ChildElements.Count;

            // The single cell style format is the base that every cell format names through
            // FormatId 0, and the Normal cell style below points to it too.
            CellStyleFormats cellStyleFormats = new CellStyleFormats();
            CellFormat cellStyleFormat0 = new CellFormat();
            cellStyleFormat0.NumberFormatId = 0;
            cellStyleFormat0.FontId = 0;
            cellStyleFormat0.FillId = 0;
            cellStyleFormat0.BorderId = 0;
            cellStyleFormats.Append(cellStyleFormat0);

            cellStyleFormats.Count = (UInt32Value)(uint)cellStyleFormats.ChildElements.Count;

            CellFormats cellFormats = new CellFormats();

            // Cell format 0 is the default StyleIndex: normal font, no fill or border, general
            // number format, right-aligned.
            CellFormat cellFormat0 = new CellFormat();
            cellFormat0.NumberFormatId = 0;
            cellFormat0.FontId = 0;
            cellFormat0.FillId = 0;
            cellFormat0.BorderId = 0;
            cellFormat0.FormatId = 0;
            DocumentFormat.OpenXml.Spreadsheet.Alignment rightAlign = new DocumentFormat.OpenXml.Spreadsheet.Alignment() { Horizontal = HorizontalAlignmentValues.Right };
            cellFormat0.Alignment = rightAlign;
            cellFormats.Append(cellFormat0);

            // Custom number format ids begin at 164 because lower ids are reserved for built-in
            // formats; the five formats below get 164 to 168 in order.
            uint iExcelIndex = 164;

            // Number Formats
            NumberingFormats numberingFormats1 = new NumberingFormats();
            NumberingFormat numberingFormat1 = new NumberingFormat() { NumberFormatId = UInt32Value.FromUInt32(iExcelIndex++), FormatCode = StringValue.FromString("mm/yyyy") };
            numberingFormats1.Append(numberingFormat1);

            NumberingFormat numberingFormat2 = new NumberingFormat() { NumberFormatId = UInt32Value.FromUInt32(iExcelIndex++), 
                FormatCode = StringValue.FromString("mm/dd/yyyy:hh:mm:ss") };
            numberingFormats1.Append(numberingFormat2);

            NumberingFormat numberingFormat3 = new NumberingFormat() { NumberFormatId = UInt32Value.FromUInt32(iExcelIndex++), FormatCode = StringValue.FromString("#,##0.0000") };
            numberingFormats1.Append(numberingFormat3);

            NumberingFormat numberingFormat4 = new NumberingFormat()
            {
                NumberFormatId = UInt32Value.FromUInt32(iExcelIndex++),
                FormatCode = StringValue.FromString("#,##0.00")
            };
            numberingFormats1.Append(numberingFormat4);

            NumberingFormat numberingFormat5 = new NumberingFormat()
            {
                NumberFormatId = UInt32Value.FromUInt32(iExcelIndex++),
                FormatCode = StringValue.FromString("@")
            };
            numberingFormats1.Append(numberingFormat5);

            // month_year_date_format
            cellFormat0 = new CellFormat();
            // Cell format 1 uses id 164, month and year.
            cellFormat0.NumberFormatId = numberingFormat1.NumberFormatId;
            cellFormat0.FontId = 0;
            cellFormat0.FillId = 0;
            cellFormat0.BorderId = 0;
            cellFormat0.FormatId = 0;
            cellFormat0.ApplyNumberFormat = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);
            cellFormats.Append(cellFormat0);

            // 4 decimal place
            cellFormat0 = new CellFormat();
            // Cell format 2 uses id 166, four decimals with thousands separators.
            cellFormat0.NumberFormatId = numberingFormat3.NumberFormatId;
            cellFormat0.FontId = 0;
            cellFormat0.FillId = 0;
            cellFormat0.BorderId = 0;
            cellFormat0.FormatId = 0;
            cellFormat0.ApplyNumberFormat = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);
            cellFormats.Append(cellFormat0);

            // 2 decimal place
            cellFormat0 = new CellFormat();
            // Cell format 3 uses id 167, two decimals with thousands separators.
            cellFormat0.NumberFormatId = numberingFormat4.NumberFormatId;
            cellFormat0.FontId = 0;
            cellFormat0.FillId = 0;
            cellFormat0.BorderId = 0;
            cellFormat0.FormatId = 0;
            cellFormat0.ApplyNumberFormat = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);
            cellFormats.Append(cellFormat0);

            // Text Format
            cellFormat0 = new CellFormat();
            // Cell format 4 uses id 168, the text format, so the content is shown as typed.
            cellFormat0.NumberFormatId = numberingFormat5.NumberFormatId;
            cellFormat0.FontId = 0;
            cellFormat0.FillId = 0;
            cellFormat0.BorderId = 0;
            cellFormat0.FormatId = 0;
            cellFormat0.ApplyNumberFormat = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);

            cellFormats.Append(cellFormat0);

            // Cell format 5 has the bold 18-point header font and the general number format, since
            // no NumberFormatId is set.
            cellFormat0 = new CellFormat()
            {
                FontId = 1,
                FillId = 0,
                BorderId = 0,
                FormatId = 0,
                ApplyNumberFormat = BooleanValue.FromBoolean(true)
            };
            cellFormats.Append(cellFormat0);

            // Cell format 6 is bold column-header text with thin borders, centered.
            cellFormat0 = new CellFormat()
            {
                NumberFormatId = numberingFormat5.NumberFormatId,
                FontId = 2,
                FillId = 0,
                BorderId = 1,
                FormatId = 0,
                ApplyNumberFormat = BooleanValue.FromBoolean(true),
                Alignment = new DocumentFormat.OpenXml.Spreadsheet.Alignment()
                { Horizontal = HorizontalAlignmentValues.Center }
            };
            cellFormats.Append(cellFormat0);
            
            // Cell format 7 has two decimals on solid fill 2.
            cellFormat0 = new CellFormat()
            {
                NumberFormatId = numberingFormat4.NumberFormatId,
                FontId = 0,
                FillId = 2,
                BorderId = 0,
                FormatId = 0,
                ApplyNumberFormat = BooleanValue.FromBoolean(true)
            };
            cellFormats.Append(cellFormat0);

            // Cell format 8 is bold bordered text on fill 2, with default alignment.
            cellFormat0 = new CellFormat()
            {
                NumberFormatId = numberingFormat5.NumberFormatId,
                FontId = 2,
                FillId = 2,
                BorderId = 1,
                FormatId = 0,
                ApplyNumberFormat = BooleanValue.FromBoolean(true)
            };
            cellFormats.Append(cellFormat0);

            // Cell format 9 is the only one using id 165, date with time. It is appended last, so
            // the indexes of earlier formats stay the same.
            cellFormat0 = new CellFormat()
            {
                NumberFormatId = numberingFormat2.NumberFormatId,
                FontId = 0,
                FillId = 0,
                BorderId = 0,
                FormatId = 0,
                ApplyNumberFormat = BooleanValue.FromBoolean(true)
            };
            cellFormats.Append(cellFormat0);

            // Finalize Styles
            numberingFormats1.Count = (UInt32Value)(uint)numberingFormats1.ChildElements.Count;
            cellFormats.Count = (UInt32Value)(uint)cellFormats.ChildElements.Count;

            // Final stylesheet will look like this
            var s = new Stylesheet();
            // The Stylesheet schema fixes the order of its children: number formats, fonts, fills,
            // borders, cell style formats, cell formats, cell styles, differential formats, then
            // table styles. Appending them in another order produces markup that does not validate
            // against the schema.
            s.Append(numberingFormats1);
            s.Append(fonts);
            s.Append(fills);
            s.Append(borders);
            s.Append(cellStyleFormats);
            s.Append(cellFormats);

            // The single Normal style uses BuiltinId 0, the built-in Normal style, and FormatId 0
            // from cellStyleFormats.
            CellStyles cellStyles = new CellStyles();
            CellStyle cellStyle = new CellStyle();
            cellStyle.Name = StringValue.FromString("Normal");
            cellStyle.FormatId = 0;
            cellStyle.BuiltinId = 0;
            cellStyles.Append(cellStyle);
            cellStyles.Count = (UInt32Value)(uint)cellStyles.ChildElements.Count;
            s.Append(cellStyles);

            // The differential and table style lists are empty with Count 0; the two table style
            // names only set the defaults that new tables and pivot tables take.
            DifferentialFormats differentialFormats = new DifferentialFormats();
            differentialFormats.Count = 0;
            s.Append(differentialFormats);

            TableStyles tableStyles = new TableStyles();
            tableStyles.Count = 0;
            tableStyles.DefaultTableStyle = StringValue.FromString("TableStyleMedium9");
            tableStyles.DefaultPivotStyle = StringValue.FromString("PivotStyleLight16");
            s.Append(tableStyles);

            return s;
        }

    }
}
