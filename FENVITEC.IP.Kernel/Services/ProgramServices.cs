/*
 * Connects the kernel's service interfaces to the open project, to WinForms and to System.Drawing
 * printing. Audit entries go to whatever logger ProjectManager.Instance returns for the well's
 * database. PrinterService owns one mutable font. Its writers copy that font each time a line
 * ends, and SetRtfFont copies it into an RtfFile, so a change to the font affects only later
 * lines. RtfFile collects formatted lines and adds the header and font table only when Text is
 * read.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.AuditLogging;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services.Interfaces.AuditLogging;
using FENVITEC.IP.Services.Interfaces.DateTimeConversion;
using FENVITEC.IP.Services.Interfaces.MessageBox;
using FENVITEC.IP.Services.Interfaces.Printing;
using Gdi = AppConstants.Gdi;
using IPMessageBox = AppConstants.MessageBox;

namespace FENVITEC.IP.Kernel.Services
{
    /// <summary>Sends audit entries to the audit log of the open database for the well; a database without one keeps none.</summary>
    public class WellAuditLoggerService : IWellAuditLoggerService
    {
        public void AddEvent(IWell well, IAuditEventArgs args)
        {
            var logger = ProjectManager.Instance.GetAuditLoggerForWell(well.DatabaseNumber);
            // When no logger comes back for the well's database, the event is dropped without
            // error.
            if (logger != null)
                logger.LogEvent(well, args);
        }

        /// <summary>
        /// The event is logged against the well of the curve's set, and its text is the decoded
        /// event name, a space, then the curve's full name.
        /// </summary>
        public void AddEvent(ICurve curve, AuditEventType eventType)
        {
            AddEvent(curve.CurveSet.Well, new AuditEventArgs(curve, curve.FullName, eventType, AuditingDecode.AuditEvent(eventType) + " " + curve.FullName));
        }
    }

    /// <summary>Dates as the program's reports write them: day, month name, year and the time.</summary>
    public class LegacyDateTimeConversionService : ILegacyDateTimeConversionService
    {
        /// <summary>
        /// The invariant culture keeps the month a three-letter English abbreviation whatever the
        /// user's locale; the time uses a 24-hour clock with seconds.
        /// </summary>
        public string DateTimeToString(DateTime dateTime)
        {
            return dateTime.ToString("dd-MMM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Message boxes of WinForms.</summary>
    public class MessageBoxService : IMessageBoxService
    {
        public IPMessageBox.IPDialogResult Show(string message, IPMessageBox.IPMessageBoxIcon icon, IPMessageBox.IPMessageBoxButtons buttons)
        {
            return Show(message, IpResources.ApplicationLongName, buttons, icon);
        }

        public IPMessageBox.IPDialogResult Show(string message, string caption, IPMessageBox.IPMessageBoxButtons buttons, IPMessageBox.IPMessageBoxIcon icon)
        {
            // The flags are tested with masks rather than compared: any set containing Yes gives
            // YesNo, or YesNoCancel when Cancel is also set; without Yes, Cancel gives OKCancel
            // and anything else a single OK button, so Yes|No|Cancel maps to YesNoCancel.
            var winFormsButtons = (buttons & IPMessageBox.IPMessageBoxButtons.Yes) != 0
                ? ((buttons & IPMessageBox.IPMessageBoxButtons.Cancel) != 0 ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo)
                : (buttons & IPMessageBox.IPMessageBoxButtons.Cancel) != 0 ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            var winFormsIcon = icon == IPMessageBox.IPMessageBoxIcon.Error ? MessageBoxIcon.Error
                : icon == IPMessageBox.IPMessageBoxIcon.Warning ? MessageBoxIcon.Warning
                : icon == IPMessageBox.IPMessageBoxIcon.Question ? MessageBoxIcon.Question
                : icon == IPMessageBox.IPMessageBoxIcon.Information ? MessageBoxIcon.Information : MessageBoxIcon.None;
            switch (MessageBox.Show(message, caption, winFormsButtons, winFormsIcon))
            {
                case DialogResult.Yes: return IPMessageBox.IPDialogResult.Yes;
                case DialogResult.No: return IPMessageBox.IPDialogResult.No;
                case DialogResult.Cancel: return IPMessageBox.IPDialogResult.Cancel;
                // Any result other than Yes, No or Cancel comes back as OK.
                default: return IPMessageBox.IPDialogResult.OK;
            }
        }
    }

    public class PrinterFont : IPrinterFont
    {
        public string Name { get; set; }

        public int Size { get; set; }

        public Gdi.FontStyles Style { get; set; }
    }

    /// <summary>
    /// The default printer: a printer writer keeps its lines with the font current when each
    /// was written, and prints them as one document when it closes.
    /// </summary>
    public class PrinterService : IPrinterService
    {
        /// <summary>
        /// The one shared font starts at Courier New, 10 points, with the style enum's default
        /// value, and callers change it in place through Font.
        /// </summary>
        private readonly PrinterFont font = new PrinterFont { Name = "Courier New", Size = 10 };

        public IPrinterFont Font
        {
            get { return font; }
        }

        public TextWriter CreatePrinterWriter(string title, bool landscape)
        {
            return new PrinterWriter(this, title, landscape);
        }

        public void SetRtfFont(IRtfFile rtfFile)
        {
            rtfFile.SetFont(font.Name, font.Size, font.Style);
        }

        private static FontStyle ToFontStyle(Gdi.FontStyles style)
        {
            return (FontStyle)(int)style;
        }

        private class PrinterWriter : StringWriter
        {
            private readonly PrinterService printer;
            private readonly string title;
            private readonly bool landscape;
            private readonly System.Collections.Generic.List<Tuple<string, Font>> lines = new System.Collections.Generic.List<Tuple<string, Font>>();
            private readonly StringBuilder line = new StringBuilder();

            public PrinterWriter(PrinterService printer, string title, bool landscape)
            {
                this.printer = printer;
                this.title = title;
                this.landscape = landscape;
            }

            /// <summary>
            /// A newline ends the current line, and a trailing carriage return is trimmed so that
            /// "\r\n" ends one line, not two. Because the Font is built here, later changes to the
            /// shared font leave lines that have already ended unchanged.
            /// </summary>
            public override void Write(char value)
            {
                if (value == '\n')
                {
                    lines.Add(Tuple.Create(line.ToString().TrimEnd('\r'), new Font(printer.font.Name, printer.font.Size, ToFontStyle(printer.font.Style))));
                    line.Clear();
                }
                else
                    line.Append(value);
            }

            public override void Close()
            {
                // An unfinished last line is ended here so that it still prints.
                if (line.Length > 0)
                    Write('\n');
                // The index is declared outside the handler so it survives between pages, and each
                // PrintPage call resumes at the first line not yet drawn.
                int next = 0;
                using (var document = new PrintDocument { DocumentName = title })
                {
                    document.DefaultPageSettings.Landscape = landscape;
                    document.PrintPage += (sender, e) =>
                    {
                        float y = e.MarginBounds.Top;
                        while (next < lines.Count && y + lines[next].Item2.GetHeight(e.Graphics) <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next].Item1, lines[next].Item2, Brushes.Black, e.MarginBounds.Left, y);
                            y += lines[next].Item2.GetHeight(e.Graphics);
                            next++;
                        }
                        e.HasMorePages = next < lines.Count;
                    };
                    document.Print();
                }
                base.Close();
            }
        }
    }

    public class RtfFileFactory : IRtfFileFactory
    {
        public IRtfFile CreateRtfFile()
        {
            return new RtfFile();
        }
    }

    /// <summary>A rich text document: each line in the font set before it.</summary>
    public class RtfFile : IRtfFile
    {
        private readonly StringBuilder body = new StringBuilder();
        private string fontName = "Courier New";
        private int size = 10;
        private Gdi.FontStyles style;

        /// <summary>
        /// Changes only the name, which Text applies to every line already written, whereas PutLine
        /// fixes size and style into each line.
        /// </summary>
        public void SetFontName(string fontName)
        {
            this.fontName = fontName;
        }

        public void SetFont(string fontName, int size, Gdi.FontStyles style)
        {
            this.fontName = fontName;
            this.size = size;
            this.style = style;
        }

        /// <summary>
        /// \plain resets the previous line's formatting, \f0 picks the single font in the table,
        /// and \fs takes half-points, so size 10 writes \fs20. The space ends the control words so
        /// that text starting with a letter is not read as part of them.
        /// </summary>
        public void PutLine(string text)
        {
            body.Append(@"\plain\f0\fs").Append(size * 2);
            if ((style & Gdi.FontStyles.Bold) != 0) body.Append(@"\b");
            if ((style & Gdi.FontStyles.Italic) != 0) body.Append(@"\i");
            if ((style & Gdi.FontStyles.Underline) != 0) body.Append(@"\ul");
            body.Append(' ');
            foreach (char c in text ?? "")
            {
                if (c == '\\' || c == '{' || c == '}') body.Append('\\').Append(c);
                else if (c == '\t') body.Append(@"\tab ");
                else if (c > 127) body.Append(@"\u").Append((int)c).Append('?');
                else body.Append(c);
            }
            body.Append(@"\par").AppendLine();
        }

        /// <summary>The document's text: one font, fontName, for all lines.</summary>
        public string Text
        {
            // The header is built on every read from the current fontName, so a name set after the
            // lines were written still applies to them.
            get { return @"{\rtf1\ansi\deff0{\fonttbl{\f0\fmodern " + fontName + ";}}" + Environment.NewLine + body + "}"; }
        }

        public void Writefile(string fileName)
        {
            // ASCII loses nothing from the body, because PutLine has already escaped every
            // character above 127.
            File.WriteAllText(fileName, Text, Encoding.ASCII);
        }

        /// <summary>Puts the document on the clipboard as rich text.</summary>
        public void OutClipboard()
        {
            string rtf = Text;
            var thread = new Thread(() =>
            {
                var data = new DataObject();
                data.SetData(DataFormats.Rtf, rtf);
                Clipboard.SetDataObject(data, true);
            });
            // The clipboard needs a single-threaded apartment, so a new STA thread does the work
            // whatever the caller's apartment is. Join makes the call wait until the data is set,
            // and passing true keeps the data on the clipboard after that thread ends.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
        }

        public void Free()
        {
            // Only the lines are cleared; the font name, size and style stay for the next lines.
            body.Clear();
        }
    }
}
