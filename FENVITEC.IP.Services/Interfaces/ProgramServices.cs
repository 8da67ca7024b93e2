// Service interfaces of the program that the parts find in the service container by these types.
using System;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.API.AuditLogging;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Services.Interfaces
{
    /// <summary>A parameter set made of sections (subsections) that are set up, run and saved apart.</summary>
    public interface ISupportSubSections
    {
    }

    /// <summary>Writes values of a well's index curve (depths or times) as the user has chosen to see them.</summary>
    public interface IIndexCurveValueConverter
    {
        string ToString(IWell well, double value, int decimalPlaces, bool showUnits, bool showReference, bool padded);
    }
}

namespace FENVITEC.IP.Services.Interfaces.Project
{
    /// <summary>Payload of the events about the project database.</summary>
    public class DatabaseEventArgs
    {
        public DatabaseEventArgs(string databasePath)
        {
            DatabasePath = databasePath;
        }

        public string DatabasePath { get; private set; }
    }

    /// <summary>The open database was closed: what belongs to it is let go.</summary>
    public class DatabaseClosedEvent : QueuedEvent<DatabaseEventArgs> { }
}

namespace FENVITEC.IP.Services.Interfaces.AuditLogging
{
    /// <summary>Adds entries to the audit log of a well.</summary>
    public interface IWellAuditLoggerService
    {
        void AddEvent(IWell well, IAuditEventArgs args);

        /// <summary>Records that a curve was written by an operation of that kind.</summary>
        void AddEvent(ICurve curve, AuditEventType eventType);
    }
}

namespace FENVITEC.IP.Services.Interfaces.MessageBox
{
    using AppConstants;

    public interface IMessageBoxService
    {
        MessageBox.IPDialogResult Show(string message, MessageBox.IPMessageBoxIcon icon, MessageBox.IPMessageBoxButtons buttons);

        MessageBox.IPDialogResult Show(string message, string caption, MessageBox.IPMessageBoxButtons buttons, MessageBox.IPMessageBoxIcon icon);
    }

    /// <summary>A message window with a part for details that the user may open.</summary>
    public interface IMessageBoxWithShowDetails
    {
        bool Visible { get; }

        void Show(string message, string details, string caption);

        void UpdateMessages(string message, string details);

        void Close();
    }
}

namespace FENVITEC.IP.Services.Interfaces.Printing
{
    public interface IPrinterFont
    {
        string Name { get; set; }

        int Size { get; set; }

        AppConstants.Gdi.FontStyles Style { get; set; }
    }

    /// <summary>The printer: text written to a printer writer is printed when the writer closes, in the current font.</summary>
    public interface IPrinterService
    {
        IPrinterFont Font { get; }

        TextWriter CreatePrinterWriter(string title, bool landscape);

        /// <summary>Gives an RTF document the printer's current font for the lines that follow.</summary>
        void SetRtfFont(IRtfFile rtfFile);
    }

    /// <summary>A rich text document built line by line, then written to a file or the clipboard.</summary>
    public interface IRtfFile
    {
        void SetFontName(string fontName);

        void SetFont(string fontName, int size, AppConstants.Gdi.FontStyles style);

        void PutLine(string text);

        void Writefile(string fileName);

        void OutClipboard();

        void Free();
    }

    public interface IRtfFileFactory
    {
        IRtfFile CreateRtfFile();
    }
}

namespace FENVITEC.IP.Services.Interfaces.DateTimeConversion
{
    /// <summary>Dates and times written as the program has always shown them.</summary>
    public interface ILegacyDateTimeConversionService
    {
        string DateTimeToString(DateTime dateTime);
    }
}

namespace FENVITEC.IP.Services.Interfaces.ProgressMessageBox
{
    public interface IProgressMessageBoxCreationOptions
    {
        bool ShowCancelButton { get; set; }

        string Description { get; set; }

        bool ShowProgressBar { get; set; }
    }

    /// <summary>A window showing the progress of a long operation; Progress -1 shows it as under way.</summary>
    public interface IProgressMessageBox
    {
        int Progress { get; set; }

        string Description { get; set; }

        bool IsCancelled { get; }

        void ShowAsync();

        void Close();
    }

    public interface IProgressMessageBoxService
    {
        IProgressMessageBoxCreationOptions CreateProgressMessageBoxCreationOptions();

        IProgressMessageBox GetOrCreateProgressMessageBox(IProgressMessageBoxCreationOptions options);
    }
}

namespace FENVITEC.IP.Services.Interfaces.FocusedWell
{
    /// <summary>The well the user works on now.</summary>
    public interface IFocusedWell
    {
        IWell FocusedWell { get; }
    }
}

namespace FENVITEC.IP.Services.Interfaces.IpMenu
{
    /// <summary>A menu item as the program's menus describe it.</summary>
    public interface IMenuItemDescription
    {
        string Caption { get; }

        bool Enabled { get; }

        object Tag { get; }
    }
}

namespace FENVITEC.IP.Services.Interfaces.UserApps
{
    /// <summary>A user application (a user program) as the program lists it.</summary>
    public interface IUserAppInfo
    {
        string Path { get; set; }

        string Name { get; set; }

        /// <summary>A module of the program rather than a user's own program.</summary>
        bool IsModule { get; set; }

        /// <summary>The program runs as soon as it is set up.</summary>
        bool AutoRun { get; set; }

        int HelpID { get; set; }
    }
}

namespace FENVITEC.IP.Services.Interfaces.GraphicalWorkflow
{
    /// <summary>A point of the workflow designer's canvas.</summary>
    public interface IIpPoint
    {
        int X { get; set; }

        int Y { get; set; }

        void Offset(int dx, int dy);
    }

    /// <summary>A step of a saved workflow layout.</summary>
    public interface IWorkflowLayoutItem
    {
        Guid Id { get; set; }

        string Identifier { get; set; }

        IIpPoint Location { get; set; }

        bool IsSingleSelect { get; set; }
    }
}
