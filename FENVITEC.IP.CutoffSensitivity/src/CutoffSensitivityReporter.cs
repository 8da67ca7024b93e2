/*
 * Builds a cutoff sensitivity report from an ICutoffSensitivity and sends it to an RTF file, to
 * the clipboard as RTF or tab-separated text, to a plain text file, or to the printer. The
 * constructor checks its inputs and fixes the format. GenerateReport then opens the matching
 * output, writes the sections in a fixed order through the internal line generators, and releases
 * the output in a finally block. Every line passes through WriteLine, which picks the RTF object
 * or the text writer by format. Every cell passes through PadString and FormatValue, and PadString
 * switches to tab separation for the Excel clipboard format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;
using FENVITEC.IP.Services.Interfaces.DateTimeConversion;
using FENVITEC.IP.Services.Interfaces.Printing;
using FENVITEC.IP.Utils.DelphiCompatibility;
using Misc.Units;
using AppConstants;
using FENVITEC.IP.Services.Interfaces.MessageBox;

namespace FENVITEC.IP.CutoffSensitivity
{
    public class CutoffSensitivityReporter
    {
        /// <summary>
        /// Column widths passed to PadString: titles in the settings block, the parameter and zone
        /// name columns, and each numeric column. They are ignored in the Excel clipboard format,
        /// where cells are tab-separated instead.
        /// </summary>
        private const int TitlePadding = 25;
        private const int TextPadding = 13;
        private const int NumberPadding = 8;

        /// <summary>
        /// Number of cutoff columns in each results block for every format except the Excel
        /// clipboard one; also sets the width of the text-file underline under each block header.
        /// </summary>
        private const int MaxResultsPerLine = 6;

        private const string FontName = "Courier New";

        /// <summary>
        /// Digits after the decimal point given to RealToStr for every numeric cell.
        /// </summary>
        private const int DecimalPlaces = 3;

        private readonly ICutoffSensitivity cutoffSensitivity;
        private readonly Cutoff.CutoffSensitivityReportFormat format;
        private readonly string filename;
        private readonly IPrinterService printerService;

        /// <summary>
        /// Four spaces put in front of each report line when printing, and empty for every other
        /// format.
        /// </summary>
        private readonly string padding;

        /// <summary>
        /// Only one of these is opened per report: rtfFile for the RTF and both clipboard formats,
        /// writer for the text file and printer formats.
        /// </summary>
        private TextWriter writer;
        private IRtfFile rtfFile;

        /// <summary>
        /// Fails at once on a null source. A file name is required, and trimmed, only for the two
        /// file formats; for the clipboard and printer formats the field stays null.
        /// </summary>
        public CutoffSensitivityReporter(ICutoffSensitivity cutoffSensitivity, Cutoff.CutoffSensitivityReportFormat format, string filename)
        {
            if (cutoffSensitivity == null)
            {
                throw new ArgumentNullException(nameof(cutoffSensitivity));
            }
            this.cutoffSensitivity = cutoffSensitivity;

            if (format == Cutoff.CutoffSensitivityReportFormat.IpRtf ||
                format == Cutoff.CutoffSensitivityReportFormat.IpTextFile)
            {
                if (String.IsNullOrWhiteSpace(filename))
                {
                    throw new ArgumentException("File formats require a valid file name.", nameof(filename));
                }
                this.filename = filename.Trim();
            }

            this.format = format;

            this.padding = format == Cutoff.CutoffSensitivityReportFormat.IpPrinter ? "    " : string.Empty;
            // The printer service is fetched for every format because SetFont and the RTF font
            // copy in WriteLine both go through it.
            printerService = ServiceContainer.Instance.GetService<IPrinterService>();
        }

        /// <summary>
        /// Opens the output, then writes the header, date, wells, parameter settings, results
        /// blocks and percentile table in that order. The finally block closes or publishes the
        /// output even if a section throws. Each SetFont call sets the style for the lines after
        /// it.
        /// </summary>
        public void GenerateReport()
        {
            switch (format)
            {
                case Cutoff.CutoffSensitivityReportFormat.IpRtf:
                case Cutoff.CutoffSensitivityReportFormat.IpClipboard:
                case Cutoff.CutoffSensitivityReportFormat.IpClpboardExcel:
                    {
                        rtfFile = ServiceContainer.Instance.GetService<IRtfFileFactory>().CreateRtfFile();
                        rtfFile.SetFontName(FontName);
                        break;
                    }

                case Cutoff.CutoffSensitivityReportFormat.IpTextFile:
                    {
                        writer = DelphiFileRoutines.AssignAndRewriteFile(filename);
                        break;
                    }

                case Cutoff.CutoffSensitivityReportFormat.IpPrinter:
                    {
                        writer = printerService.CreatePrinterWriter(string.Empty, false);
                        break;
                    }
                default:
                    {
                        throw new Exception("Unsupported format");
                    }
            }

            // IOResult is read after whichever branch ran, so an open failure reported by the
            // legacy file routine shows an error box and the report stops before any line is
            // written.
            if (DelphiFileRoutines.IOResult != 0)
            {
                IMessageBoxService messageBoxService = ServiceContainer.Instance.GetService<IMessageBoxService>();
                messageBoxService.Show(
                    "Cannot output the Cutoff Sensitivity report file: " + filename,
                    MessageBox.IPMessageBoxIcon.Error,
                    MessageBox.IPMessageBoxButtons.OK);
                return;
            }

            try
            {
                SetFont(14, Gdi.FontStyles.Bold);
                foreach (string line in GetHeader())
                {
                    WriteLine(line);
                }

                SetFont(10, Gdi.FontStyles.Bold);
                foreach (string line in GetDate())
                {
                    WriteLine(line);
                }

                foreach (string line in GetWells())
                {
                    WriteLine(line);
                }

                foreach (string line in GetParameterSettingsHeader())
                {
                    WriteLine(line);
                }

                SetFont(10, Gdi.FontStyles.Regular);
                foreach (string line in GetParameterSettings())
                {
                    WriteLine(line);
                }

                SetFont(10, Gdi.FontStyles.Bold);
                foreach (string line in GetResultsHeader())
                {
                    WriteLine(line);
                }

                // In the Excel clipboard format this is the whole value count, so the loop below
                // runs once and puts every cutoff in one row.
                int maxResultsPerLine = GetMaxResultsPerLine();

                int resultsWritten = 0;

                // Each pass writes one block: a header of up to maxResultsPerLine cutoff values,
                // then one row per output parameter. GetOutputParameterHeader moves cutoffValue
                // past the values it printed, which is what ends the loop. resultsWritten moves by
                // the same amount so the value columns line up. Example: start 0, stop 1.3 and
                // step 0.1 give 14 cutoffs in blocks of 6, 6 and 2, with values read at indexes
                // 0–5, 6–11 and 12–13.
                float cutoffValue = cutoffSensitivity.CutoffStartValue;
                while (cutoffValue <= cutoffSensitivity.CutoffStopValue)
                {
                    SetFont(10, Gdi.FontStyles.Italic | Gdi.FontStyles.Bold);

                    WriteLine(padding + GetOutputParameterHeader(maxResultsPerLine, ref cutoffValue));
                    if (format == Cutoff.CutoffSensitivityReportFormat.IpTextFile)
                    {
                        // Underline width is 2*13 + 8*6 = 74 characters whatever the number of
                        // cutoffs in the block.
                        WriteLine(new string('-', 2 * TextPadding + NumberPadding * MaxResultsPerLine));
                    }

                    SetFont(10, Gdi.FontStyles.Regular);
                    foreach (string line in GetOutputParameterValues(resultsWritten, maxResultsPerLine))
                    {
                        WriteLine(line);
                    }

                    resultsWritten += maxResultsPerLine;
                }

                SetFont(10, Gdi.FontStyles.Bold);
                foreach (string line in GetPercentilesHeader())
                {
                    WriteLine(line);
                }

                SetFont(10, Gdi.FontStyles.Italic | Gdi.FontStyles.Bold);
                foreach (string line in GetPercentilesSubHeader())
                {
                    WriteLine(line);
                }

                SetFont(10, Gdi.FontStyles.Regular);
                foreach (string line in GetOutputParameters())
                {
                    WriteLine(line);
                }
            }
            finally
            {
                // RTF content goes to the clipboard for both clipboard formats and to the named
                // file for IpRtf, and the RTF object is freed afterwards. Otherwise the text
                // writer is closed, with an explicit flush first except for the printer writer.
                if (rtfFile != null)
                {
                    if (format == Cutoff.CutoffSensitivityReportFormat.IpClipboard ||
                        format == Cutoff.CutoffSensitivityReportFormat.IpClpboardExcel)
                    {
                        rtfFile.OutClipboard();
                    }
                    else
                    {
                        rtfFile.Writefile(filename);
                    }
                    rtfFile.Free();
                }
                else
                {
                    if (format != Cutoff.CutoffSensitivityReportFormat.IpPrinter)
                    {
                        writer.Flush();
                    }
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The printer version starts with a blank line before the title.
        /// </summary>
        internal IEnumerable<string> GetHeader()
        {
            if (format == Cutoff.CutoffSensitivityReportFormat.IpPrinter)
            {
                yield return string.Empty;
            }

            yield return padding + "CUTOFF SENSITIVITY REPORT";
        }

        internal IEnumerable<string> GetDate()
        {
            ILegacyDateTimeConversionService dateTimeHelper = ServiceContainer.Instance.GetService<ILegacyDateTimeConversionService>();

            yield return string.Empty;

            string result = string.Empty;
            // The date stamp is the moment of generation, formatted by the legacy conversion
            // service.
            result = padding + PadString(@"Date : ", NumberPadding) + dateTimeHelper.DateTimeToString(DateTime.Now);

            yield return result;
        }

        internal IEnumerable<string> GetWells()
        {
            // Wells are listed as comma-separated values through ExtendedPwisToCsv.
            yield return padding + PadString(@"Well(s) : ", NumberPadding) + cutoffSensitivity.Wells.ExtendedPwisToCsv();

            yield return string.Empty;

            yield return string.Empty;
        }

        internal IEnumerable<string> GetParameterSettingsHeader()
        {
            yield return string.Empty;
            yield return padding + @"Cutoff Parameter Settings";
            yield return string.Empty;
        }

        internal IEnumerable<string> GetParameterSettings()
        {
            // Settings are indented four spaces more than the section title.
            yield return padding + "    " + PadString(@"Cutoff Parameter : ", TitlePadding) + cutoffSensitivity.CutoffParameter.Name;
            yield return padding + "    " + PadString("Cutoff Start Value : ", TitlePadding) + FormatValue(cutoffSensitivity.CutoffStartValue);
            yield return padding + "    " + PadString("Cutoff Stop Value : ", TitlePadding) + FormatValue(cutoffSensitivity.CutoffStopValue);
            yield return padding + "    " + PadString("Cutoff Step : ", TitlePadding) + FormatValue(cutoffSensitivity.CutoffStep);

            yield return string.Empty;

            yield return string.Empty;
        }

        internal IEnumerable<string> GetResultsHeader()
        {
            yield return string.Empty;
            yield return padding + "Cutoff Sensitivity Results";
            yield return string.Empty;
            yield return string.Empty;
        }

        internal IEnumerable<string> GetPercentilesHeader()
        {
            yield return string.Empty;
            yield return padding + "Cutoff Sensitivity Percentiles";
            yield return string.Empty;
            yield return string.Empty;
        }

        /// <summary>
        /// Builds the column header for the percentile table: two name columns, then one
        /// Perc./Cutoff/Value triple per percentile. The triple count is the largest PercentileList
        /// among all output parameters, or 0 when there are none, so parameters with fewer
        /// percentiles give shorter rows in GetOutputParameters.
        /// </summary>
        internal IEnumerable<string> GetPercentilesSubHeader()
        {
            string result = PadString("Parameter", TextPadding) + PadString("Zone", TextPadding);

            int maxValueCount = 0;
            if (cutoffSensitivity.CutoffOutputParameters.Count() > 0)
            {
                maxValueCount = cutoffSensitivity.CutoffOutputParameters.Max(p => p.PercentileList.Count());
            }
            for (int j = 1; j <= maxValueCount; j++)
            {
                result += PadString("Perc.", NumberPadding);
                result += PadString("Cutoff", NumberPadding);
                result += PadString("Value", NumberPadding);
            }

            string line = padding + result;
            yield return line;

            if (format == Cutoff.CutoffSensitivityReportFormat.IpTextFile)
            {
                // In the text file the underline matches the header line's length exactly, padding
                // included.
                yield return new string('-', line.Length);
            }
        }

        /// <summary>
        /// One row per output parameter, with three cells per percentile in list order, matching
        /// the triples of the sub-header.
        /// </summary>
        internal IEnumerable<string> GetOutputParameters()
        {
            foreach (ICutoffOutputParameter outputParameter in cutoffSensitivity.CutoffOutputParameters)
            {
                string result = PadString(outputParameter.ShortName, TextPadding);
                result += PadString(outputParameter.ZoneName, TextPadding);

                foreach (ICutoffOutputParameterPercentile outputParameterPercentile in outputParameter.PercentileList)
                {
                    result += PadString(FormatValue(outputParameterPercentile.Percentile), NumberPadding);
                    result += PadString(FormatValue(outputParameterPercentile.CutoffValue), NumberPadding);
                    result += PadString(FormatValue(outputParameterPercentile.ParameterValue), NumberPadding);
                }

                yield return padding + result;
            }
        }

        /// <summary>
        /// Returns the block header and, through the ref parameter, the first cutoff not yet
        /// printed. Stepping is done in decimal: the float start, stop and step convert to decimals
        /// of at most seven significant digits, and repeated additions stay exact, so with step 0.1
        /// from 0 the sum reaches exactly 1.3.
        /// </summary>
        internal string GetOutputParameterHeader(int maxResultsPerLine, ref float cutoffValue)
        {
            decimal value = (decimal)cutoffValue;
            decimal stop = (decimal)cutoffSensitivity.CutoffStopValue;
            decimal step = (decimal)cutoffSensitivity.CutoffStep;

            string result = PadString("Parameter", TextPadding) + PadString("Zone", TextPadding);
            for (int i = 0; (value <= stop) && i < maxResultsPerLine; ++i)
            {
                result += PadString(FormatValue((float)value), NumberPadding);

                value += step;
            }

            // Written back even when fewer than maxResultsPerLine values fit, so the caller's loop
            // sees a value beyond the stop and ends.
            cutoffValue = (float)value;

            return result;
        }

        /// <summary>
        /// Rows for one results block, read from indexes resultsWritten through resultsWritten +
        /// resultsPerLine − 1 of each parameter's Values. Indexes past a parameter's Values count
        /// are skipped, so a short list gives a shorter row instead of an exception. A blank line
        /// closes the block.
        /// </summary>
        internal IEnumerable<string> GetOutputParameterValues(int resultsWritten, int resultsPerLine)
        {
            foreach (ICutoffOutputParameter outputParameter in cutoffSensitivity.CutoffOutputParameters)
            {
                string result = PadString(outputParameter.ShortName, TextPadding) + PadString(outputParameter.ZoneName, TextPadding);

                for (int i = resultsWritten; i <= resultsWritten + resultsPerLine - 1; i++)
                {
                    if (i < outputParameter.Values.Count)
                    {
                        result += PadString(FormatValue(outputParameter.Values[i].Value), NumberPadding);
                    }
                }

                yield return padding + result;
            }

            yield return string.Empty;
        }

        /// <summary>
        /// The Excel clipboard format uses the Values count of the first output parameter as the
        /// block width. It is at least 1, so the results loop still advances when that list is
        /// empty, and it is 1 when there are no parameters.
        /// </summary>
        internal int GetMaxResultsPerLine()
        {
            if (format == Cutoff.CutoffSensitivityReportFormat.IpClpboardExcel)
            {
                return cutoffSensitivity.CutoffOutputParameters.Any() ? Math.Max(1, cutoffSensitivity.CutoffOutputParameters.First().Values.Count) : 1;
            }

            return MaxResultsPerLine;
        }

        /// <summary>
        /// Sets the shared printer-service font; for the RTF formats WriteLine copies it into the
        /// RTF before each line.
        /// </summary>
        private void SetFont(int size, Gdi.FontStyles style)
        {
            printerService.Font.Name = FontName;
            printerService.Font.Size = size;
            printerService.Font.Style = style;
        }

        /// <summary>
        /// In the Excel clipboard format each cell ends with a tab (character 9) instead of being
        /// padded, so the clipboard text is column-separated. Other formats pad to the given width
        /// through PadStr.
        /// </summary>
        private string PadString(string text, int length)
        {
            if (format == Cutoff.CutoffSensitivityReportFormat.IpClpboardExcel)
            {
                return text + Convert.ToChar(9);
            }
            else
            {
                return Misc.Units.Misc.PadStr(text, length);
            }
        }

        private string FormatValue(double value)
        {
            // NaN and exactly -999 both print as "---".
            if (double.IsNaN(value) || (value == -999d))
            {
                return "---";
            }
            return Misc.Units.Misc.RealToStr(value, DecimalPlaces, false, true, true);
        }

        /// <summary>
        /// RTF formats take the current printer-service font and add the line to the RTF object.
        /// The text file and printer formats write the line and then a line break to the writer.
        /// </summary>
        private void WriteLine(string text)
        {
            if (format == Cutoff.CutoffSensitivityReportFormat.IpRtf ||
                format == Cutoff.CutoffSensitivityReportFormat.IpClipboard ||
                format == Cutoff.CutoffSensitivityReportFormat.IpClpboardExcel)
            {
                printerService.SetRtfFont(rtfFile);
                rtfFile.PutLine(text);
            }
            else
            {
                writer.Write(text);
                writer.WriteLine();
            }
        }
    }
}
